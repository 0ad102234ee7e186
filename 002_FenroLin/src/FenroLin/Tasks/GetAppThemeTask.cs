/*
 * Downloads the app theme (banner image URL, colour code and theme name) and hands it to the
 * screen that created the task. Each constructor stores one view. On success, Job calls
 * FetchLatestTheme on the splash view if one was given and otherwise on the login view, before
 * notifying observers.
 */
using System;
using System.Collections.Generic;
using FenroLin.Exceptions;
using FenroLin.ViewControllers.Init;
using FenroLin.ViewControllers.Login;



namespace FenroLin.Tasks
{
    public class GetAppThemeModel
    {
        public string BannerImageUrl { get; set; }
        public string ColorCode { get; set; }
        public string Theme { get; set; }
    }
    public class GetAppThemeTask : CustomTask<AppRequestInputs, GetAppThemeModel>
    {
        SplashView homeViewController;
        LoginViewcontroller loginViewcontroller;

        public GetAppThemeTask(SplashView homeViewController)
        {
            this.homeViewController = homeViewController;
        }
        public GetAppThemeTask(LoginViewcontroller loginViewcontroller)
        {
            this.loginViewcontroller = loginViewcontroller;
        }

        protected override string GetGAAction()
        {
            return "";
        }

        /// <summary>
        /// Job has no catch, so an exception from the request or from the view callback propagates
        /// out of it.
        /// </summary>
        protected override void Job(AppRequestInputs input, Dictionary<string, object> extras)
        {

            var task = new HttpClientRequestTask<AppRequestInputs, GetAppThemeModel>(null ,Constants.URLS.GetAppThemeBaseUrl, Constants.URLS.GetAppTheme);
            // The request is sent with a null input, so the AppRequestInputs passed to Job is not
            // used.
            task.Execute(null, null);
            if (task.Result.Status == CustomTaskStatus.Success)
            {
                // The view callback is a direct call, so it runs on the thread that runs Job.
                Result.Data = task.Result.Data;
                if (homeViewController != null)
                    homeViewController.FetchLatestTheme(Result.Data);
                else
                    loginViewcontroller.FetchLatestTheme(Result.Data);
                NotifyTaskStatusToObserver(CustomTaskStatus.Success);
            }
            else if (task.Result.Status == CustomTaskStatus.NoConectivity)
            {
                NotifyTaskStatusToObserver(CustomTaskStatus.NoConectivity);
            }
            else if (task.Result.Status == CustomTaskStatus.Exception)
            {
                NotifyTaskStatusToObserver(CustomTaskStatus.Exception);
            }
            else
            {
                NotifyTaskStatusToObserver(CustomTaskStatus.Failed);
            }
        }

    }
}
