using System;
using System.Linq;

namespace QRCodeScanner.Services
{
    /// <summary>
    /// Returned object from the services requests
    /// </summary>
    public class ServiceResponseObject<T>
    {
        /// <summary>
        /// Only set when HttpResponseCode is 0; stays default for codes 1, 2 and 3.
        /// </summary>
        public T Data { set; get; }

        /// <summary>
        /// 0- success, 
        /// 1- http fail response code, 
        /// 2- expressions failed at catch block, 
        /// 3 - is no internet connection
        /// </summary>
        public int HttpResponseCode { get; set; } = 0;

        /// <summary>
        /// Only set when HttpResponseCode is 2, holding the caught exception.
        /// </summary>
        public Exception Exception { get; set; }

    }
}
