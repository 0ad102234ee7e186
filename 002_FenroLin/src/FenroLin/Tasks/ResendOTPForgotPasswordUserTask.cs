/*
 * Asks the server to resend an OTP or handle a forgot-password request for a non-employee, sending
 * the encrypted login input as the body. The request runs through HttpClientRequestTask with this
 * task as parent. On Success its data and status are copied into Result. Any other status is
 * passed on to the listener, and statuses it does not recognise become Failed. Job has no catch,
 * so an exception thrown during the request leaves Execute before Ended is reported.
 */
using System;
using System.Collections.Generic;
using FenroLin;
using FenroLin.Exceptions;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Utils;

namespace FenroLin.Tasks
{
    public class ResendOTPForgotPasswordUserTask : CustomTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }
        protected override void Job(NonEmployeeLoginInputEncrypted input, Dictionary<string, object> extras)
        {
            HttpClientRequestTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput> task = new HttpClientRequestTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput>(this, Constants.URLS.CloudURI, Constants.URLS.NonEmployeeResendOTPorForgotPassword);
            task.Execute(input, null);
            if (task.Result.Status == CustomTaskStatus.Success)
            {
                Result.Data = task.Result.Data;
                Result.Status = CustomTaskStatus.Success;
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
