/*
 * Declares a task over UserActionedInfo with a string result; its Job body is empty, so running it
 * sends nothing and notifies no observer.
 */
using System.Collections.Generic;
using MimeRo.Models;

namespace FenroLin.Tasks.Gallery
{
    public class PostImageLikeStatusTask : CustomTask<UserActionedInfo, string>
    {
        public PostImageLikeStatusTask()
        {
        }
        protected override string GetGAAction()
        {
            return "";
        }
        protected override void Job(UserActionedInfo input, Dictionary<string, object> extras)
        {
        }
    }
}
