/*
 * Renders one form row as a tappable link, either a button or blue underlined text depending on
 * the row's content, and decides on tap which screen or browser to open. BindData keeps the form
 * in formRef and attaches buttonHandler. The handler then checks the row's content keys in a fixed
 * order and takes the first match. A matching key can start a self-serve form, a shield page, an
 * in-app web view, a one-time-token request or a plain external browser. The token request runs on
 * the thread pool, and OttStatusListener reports its progress, errors and redirect back through
 * the same formRef.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Provider;
using Android.Views;
using Android.Widget;

using FenroLin.Exceptions;
using FenroLin.Models;
using FenroLin.Tasks;
using FenroLin.Tasks.SelfServe;
using FenroLin.Utils;
using FenroLin.ViewControllers.Form;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Models;

using Newtonsoft.Json;

using static Android.Content.ClipData;

using Debug = FenroLin.Exceptions.Debug;

namespace MimeRo.Droid.Activities.Form
{
    public class HyperLink : RelativeLayout, IFormView, IFormRefreshDependentView
    {
        Android.Widget.Button btn;
        /// <summary>
        /// Form captured in BindData; the click handler reads its data and Context, and
        /// OttStatusListener uses it for alerts and the activity indicator.
        /// </summary>
        JsonForm formRef;
        #region IFormView implementation

        /// <summary>
        /// Set by AssignSizeandPostion and cleared by DeAssignSizeandPostion; nothing else in this
        /// class reads it.
        /// </summary>
        public bool isVisible { get; set; }
        public HyperLink(Context ctx) : base(ctx) { }

        /// <summary>
        /// SelectedValue and SelectedKey are plain storage; this view never writes them, since a
        /// link carries no selection.
        /// </summary>
        public object SelectedValue
        {
            get; set;
        }
        public object SelectedKey
        {
            get; set;
        }
        public Row asociatedRow
        {
            get; set;
        }
        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }
        public void BindData(JsonForm form)
        {
            formRef = form;
            // Clears the previous layout so that BindData, called again through
            // RefreshDependentView, replaces the link instead of stacking a second one.
            RemoveAllViews();
            // Only local parent rows with content get a link; for any other row the layout stays
            // empty after the clear above.
            if (asociatedRow.data.family == Family.Parent.ToString() &&
                                    asociatedRow.data.dataSource == DataSource.Local.ToString() &&
                                    asociatedRow.data.content != null)
            {
                // ShowLinkAsButton must be present and an integer, or binding throws; 1 gives a
                // button, any other number gives link-styled text.
                if (int.Parse(asociatedRow.data.content.GetValueOrDefault("ShowLinkAsButton").ToString()) == 1)
                {
                    LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
                    inflater.Inflate(Resource.Layout.HyperLinkFieldButton, this);
                    btn = FindViewById<Android.Widget.Button>(Resource.Id.btn);
                    btn.Text = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                    // Both layouts route taps to the same buttonHandler, so the display style
                    // never changes what a tap does.
                    btn.Click += buttonHandler;
                }
                else
                {
                    LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
                    inflater.Inflate(Resource.Layout.HyperLinkField, this);
                    TextView txtField = FindViewById<TextView>(Resource.Id.txtField);
                    // Blue text with the underline flag OR-ed into the existing paint flags makes
                    // a plain TextView look like a web link.
                    txtField.SetTextColor(Color.Blue);
                    txtField.Click += buttonHandler;
                    var st = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                    txtField.Text = st;
                    txtField.PaintFlags |= PaintFlags.UnderlineText;
                }
            }
        }
        /// <summary>
        /// Branches are tried top to bottom and the first match wins, so hasChildLinks outranks
        /// shieldScript, which outranks the openInExternalbrowser cases; a row with none of these
        /// falls through to the favourite web URI view.
        /// </summary>
        private void buttonHandler(System.Object s, EventArgs e)
        {
            // hasChildLinks is parsed on every tap, so it must exist and be an integer; if it does
            // not, the tap throws before any later branch is tried.
            if (int.Parse(asociatedRow.data.content.GetValueOrDefault("hasChildLinks").ToString()) == 1)
            {
                var ssModel = new FenroLin.SQLiteTables.SelfServe();
                ssModel.SSName = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                // Only when the form has a positive formID is the childJSONForm content
                // deserialized and stamped with this form's InstanceId; otherwise SSFormContent
                // stays unset and the child screen gets just the name and post ids.
                if (formRef.data.formID > 0)
                {
                    JsonData convertToJson = JsonConvert.DeserializeObject<JsonData>(asociatedRow.data.content.GetValueOrDefault("childJSONForm").ToString());
                    convertToJson.InstanceId = formRef.data.InstanceId;
                    ssModel.SSFormContent = JsonConvert.SerializeObject(convertToJson);
                }
                
                // PostAppId and PostActId must be integers here, unlike ssId below, which falls
                // back to 0.
                ssModel.PostAppId = int.Parse(asociatedRow.data.content.GetValueOrDefault("PostAppId").ToString());
                ssModel.PostActId = int.Parse(asociatedRow.data.content.GetValueOrDefault("PostActId").ToString());
                var nextScreen = new Intent(Context, typeof(SSJSONViewController));
                var input = JsonConvert.SerializeObject(ssModel);
                nextScreen.PutExtra("SSModel", input);
                Context.StartActivity(nextScreen);
            }
            else if (asociatedRow.data.content.GetValueOrDefault("scriptOnPageLoad")?.ToString() == "shieldScript")
            {
                var ssModel = new FenroLin.SQLiteTables.SelfServe();
                ssModel.SSName = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                ssModel.SSFormContent = asociatedRow.data.content.GetValueOrDefault("uri").ToString();
                var input = JsonConvert.SerializeObject(ssModel);
                var nextScreen = new Intent(Context, typeof(MimeRo.Droid.Activities.Selfserve.ShieldViewController));
                nextScreen.PutExtra("SSModel", input);
                Context.StartActivity(nextScreen);
            }
            else if (asociatedRow.data.content.GetValueOrDefault("openInExternalbrowser")?.ToString() == "0" && !string.IsNullOrWhiteSpace(asociatedRow.data.content.GetValueOrDefault("requestType")?.ToString()))
            {
                var ssModel = new FenroLin.SQLiteTables.SelfServe();
                ssModel.SSRequestType = asociatedRow.data.content.GetValueOrDefault("requestType")?.ToString();
                int.TryParse(asociatedRow.data.content.GetValueOrDefault("ssId")?.ToString(), out int ssId);
                ssModel.SSId = ssId;
                ssModel.SSName = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                var nextScreen = new Intent(Context, typeof(WebViewController));
                var input = JsonConvert.SerializeObject(ssModel);
                nextScreen.PutExtra("SSModel", input);
                Context.StartActivity(nextScreen);
            }
            else if (asociatedRow.data.content.GetValueOrDefault("openInExternalbrowser")?.ToString() == "1" && !string.IsNullOrWhiteSpace(asociatedRow.data.content.GetValueOrDefault("requestType")?.ToString()))
            {
                GetOTTTask sSTask = new GetOTTTask();
                sSTask.StatusListener += OttStatusListener;
                var input = new GetOTTInput();
                int.TryParse(asociatedRow.data.content.GetValueOrDefault("ssId")?.ToString(), out int ssId);
                input.SSId = ssId;
                input.FenroLinId = EmployeeData.GetInstance().FenroLinId;
                // Only the AuthAndGetOTT request type sends the stored NT domain and password;
                // other request types send just ssId and the user id.
                if (asociatedRow.data.content.GetValueOrDefault("requestType")?.ToString() == "AuthAndGetOTT")
                {
                    input.NTDomain = EmployeeData.GetInstance().Domain;
                    input.NTPwd = EmployeeData.GetInstance().EmpPwd;
                }
                // Returns at once; all feedback, including the redirect, arrives through the
                // StatusListener subscribed above.
                sSTask.ExecuteinThreadPool(input);
            }
            else if (asociatedRow.data.content.GetValueOrDefault("openInExternalbrowser")?.ToString() == "1")
            {
                try
                {
                    var intent = new Intent(Intent.ActionView);
                    intent.SetData(Android.Net.Uri.Parse(asociatedRow.data.content.GetValueOrDefault("uri").ToString()));
                    (formRef.Context as AndroidX.AppCompat.App.AppCompatActivity).StartActivity(intent);
                }
                catch (Exception ex)
                {
                    // Any failure parsing the uri or starting the intent is reported to the server
                    // and the tap then does nothing visible.
                    Debug.SendToServer(ex);
                }
            }
            else
            {
                // Fallback for everything else, including a missing openInExternalbrowser key: the
                // uri opens in the in-app web view under the GetWebURIFav request type.
                var ssModel = new FenroLin.SQLiteTables.SelfServe();
                ssModel.SSRequestType = "GetWebURIFav";
                ssModel.SSFormContent = asociatedRow.data.content.GetValueOrDefault("uri").ToString();
                ssModel.SSName = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                var nextScreen = new Intent(Context, typeof(WebViewController));
                var input = JsonConvert.SerializeObject(ssModel);
                nextScreen.PutExtra("SSModel", input);
                Context.StartActivity(nextScreen);
            }
        }
        /// <summary>
        /// Maps task status to UI: Started shows the indicator; Exception, NoConectivity and Failed
        /// show an alert and hide it; Success hides it and opens the redirect; Ended and Running
        /// change nothing.
        /// </summary>
        void OttStatusListener(CustomTask<GetOTTInput, GetOTTOutput> arg1, CustomTaskStatus arg2)
        {
            try
            {
                switch (arg2)
                {

                    case CustomTaskStatus.Started:
                        {
                            formRef.UpdateActivityIndicatorStatus(true);
                            break;
                        }
                    case CustomTaskStatus.Ended:
                        {

                            break;
                        }
                    case CustomTaskStatus.Exception:
                        {

                            CustomAlert.ShowSimpleAlert(formRef.Context, Constants.Text.ServerConnectivityIssue);
                            formRef.UpdateActivityIndicatorStatus(false);
                            break;
                        }
                    case CustomTaskStatus.NoConectivity:
                        {

                            CustomAlert.ShowSimpleAlert(formRef.Context, Constants.Text.NoNetwork);
                            formRef.UpdateActivityIndicatorStatus(false);
                            break;
                        }
                    case CustomTaskStatus.Failed:
                        {

                            CustomAlert.ShowSimpleAlert(formRef.Context, Constants.Text.ServerReturnedFailedIssue);
                            formRef.UpdateActivityIndicatorStatus(false);
                            break;
                        }
                    case CustomTaskStatus.Running:
                        {

                            break;
                        }
                    case CustomTaskStatus.Success:
                        {
                            formRef.UpdateActivityIndicatorStatus(false);
                            //Get the OTT and redirect to the browser
                            if (!string.IsNullOrWhiteSpace(arg1.Result.Data.RedirectURL))
                            {
                                (formRef.Context as AndroidX.AppCompat.App.AppCompatActivity).RunOnUiThread(() =>
                                {
                                    try
                                    {
                                        var intent = new Intent(Intent.ActionView);
                                        intent.SetData(Android.Net.Uri.Parse(arg1.Result.Data.RedirectURL));
                                        (formRef.Context as AndroidX.AppCompat.App.AppCompatActivity).StartActivity(intent);
                                    }
                                    catch (Exception ex)
                                    {
                                        Debug.SendToServer(ex);
                                    }
                                });
                            }

                            break;
                        }
                }
            }
            catch (Exception objEx)
            {
                Debug.SendToServer(objEx);
            }
        }

        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }

        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            BindData(form);
        }

        public void SetPreviousState(JsonData data)
        {
        }

        #endregion

    }
}
