/*
 * Three tasks that make one server call each for non-employee sign-in: checking a stored password,
 * reading an id's current state, and logging a sign-in attempt. Each Job builds an
 * HttpClientRequestTask against CloudURI with its own action and runs it inside the job. It copies
 * that request's Data and Status into Result, then notifies the observer with a narrowed status.
 * Only the state check builds its request body itself, by encrypting the JSON of its input.
 */
using System.Collections.Generic;
using FenroLin.Models;
using Newtonsoft.Json;

namespace FenroLin.Tasks
{
    /// <summary>
    /// Checks a non-employee's stored password with the server; NonEmployeeState 1 in the reply
    /// means the account can no longer sign in.
    /// </summary>
    public class NonEmployeeValidatePasswordUserTask : CustomTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NonEmployeeLoginInputEncrypted input, Dictionary<string, object> extras)
        {
            // The input is already the encrypted wrapper, so it is sent as it is.
            var task = new HttpClientRequestTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput>(this, Constants.URLS.CloudURI, Constants.URLS.NonEmployeeValidatePassword);
            task.Execute(input);
            // Result keeps the raw status of the request, even when the observer is told something
            // else below.
            Result.Data = task.Result.Data;
            Result.Status = task.Result.Status;
            // Success, NoConectivity and Exception reach the observer unchanged, and any other
            // status is reported as Failed. For example, a reply of SuccessFailed leaves
            // Result.Status as SuccessFailed, but the listener receives Failed. A listener that
            // needs the exact outcome has to read Result.Status.
            NotifyTaskStatusToObserver(task.Result.Status == CustomTaskStatus.Success || task.Result.Status == CustomTaskStatus.NoConectivity || task.Result.Status == CustomTaskStatus.Exception ? task.Result.Status : CustomTaskStatus.Failed);
        }
    }

    /// <summary>
    /// Asks the server for the current state of a non-employee login id (sent encrypted).
    /// </summary>
    public class CheckNonEmployeeStateUserTask : CustomTask<NonEmployeeLoginInput, NonEmployeeLoginOutput>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(NonEmployeeLoginInput input, Dictionary<string, object> extras)
        {
            var encrypted = new NonEmployeeLoginInputEncrypted();
            // The whole input is serialized to JSON and encrypted into EncInput, so the server
            // receives only the wrapper and no plain login fields.
            encrypted.EncInput = MimeRo.Utils.Crypto.SimpleEncryptWithPassword(JsonConvert.SerializeObject(input), null);
            var task = new HttpClientRequestTask<NonEmployeeLoginInputEncrypted, NonEmployeeLoginOutput>(null, Constants.URLS.CloudURI, Constants.URLS.NonEmployeeGetCurrentState);
            task.Execute(encrypted);
            Result.Data = task.Result.Data;
            Result.Status = task.Result.Status;
            // Same narrowing as in the password check: only Success, NoConectivity and Exception
            // pass through, and everything else becomes Failed.
            NotifyTaskStatusToObserver(task.Result.Status == CustomTaskStatus.Success || task.Result.Status == CustomTaskStatus.NoConectivity || task.Result.Status == CustomTaskStatus.Exception ? task.Result.Status : CustomTaskStatus.Failed);
        }
    }

    /// <summary>
    /// Records a sign-in attempt on the server; the reply carries the domain last used by the id.
    /// </summary>
    internal class AddLoginAttemptsLog : CustomTask<LoginUserAttempInfo, LoginUserAttempInfoOut>
    {
        protected override string GetGAAction()
        {
            return GetClassName();
        }

        protected override void Job(LoginUserAttempInfo input, Dictionary<string, object> extras)
        {
            // Unlike the state check, the attempt info is posted as it is, without encryption.
            var task = new HttpClientRequestTask<LoginUserAttempInfo, LoginUserAttempInfoOut>(this, Constants.URLS.CloudURI, Constants.URLS.AddLoginAttempLog);
            task.Execute(input);
            Result.Data = task.Result.Data;
            Result.Status = task.Result.Status;
            NotifyTaskStatusToObserver(task.Result.Status == CustomTaskStatus.Success || task.Result.Status == CustomTaskStatus.NoConectivity || task.Result.Status == CustomTaskStatus.Exception ? task.Result.Status : CustomTaskStatus.Failed);
        }
    }
}
