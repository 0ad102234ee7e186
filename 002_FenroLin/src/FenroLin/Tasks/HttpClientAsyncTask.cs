/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using MimeRo.Models;
using FenroLin.Exceptions;
using Plugin.Connectivity;
using FenroLin.Tasks;
using FenroLin.ViewControllers.Login;
using System.Net.Http;

namespace FenroLin.Tasks
{
    public class HttpClientAsyncTask
    {
        public HttpClientAsyncTask()
        {
        }



    }
}
