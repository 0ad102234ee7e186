/*
 * Registers the device's push token with the cloud service until one send succeeds. The task does
 * nothing when the stored token is null or empty, or when AppSettings.PushTokenSentStatus is
 * already true. Otherwise it writes credentials and the token into input, posts them, and sets the
 * sent flag only on Success, so a failed attempt is tried again on a later run. No status is
 * reported to observers, and exceptions are not caught here.
 */
using System.Collections.Generic;
using MimeRo.Models;

namespace FenroLin.Tasks
{
    public class SendPushNSTokenToServer : CustomTask<PostRequestData, string>
    {
        public SendPushNSTokenToServer()
        {
        }

        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(PostRequestData input, Dictionary<string, object> extras)
        {
            string pushToken = AppSettings.PushToken;

            if (pushToken != null)
            {
                if (pushToken.Length > 0 && !AppSettings.PushTokenSentStatus)
                {
                    EmployeeData eData;
                    // get the data reference
                    eData = EmployeeData.GetInstance();

                    input.DeviceId = eData.DeviceId;
                    input.FenroLinId = eData.FenroLinId;
                    input.FenroLinKey = eData.FenroLinKey;
                    input.UserToken = eData.UserToken;
                    input.PushResgistrationId = pushToken;

                    var httpRequest = new HttpClientRequestTask<PostRequestData, string>(this,
                        Constants.URLS.CloudURI, Constants.URLS.updatePushRegIdURI);
                    // Execute is given the task's Input property, while the fields above were
                    // written to the input parameter.
                    httpRequest.Execute(Input);
                    if (httpRequest.Result.Status == CustomTaskStatus.Success)
                    {
                        AppSettings.PushTokenSentStatus = true;
                    }
                }
            }
        }
    }
}
