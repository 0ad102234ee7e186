/*
 * Builds and runs an Android form from a JSON description. BindJson deserializes the JSON into
 * data, initializeAllViews turns each row into a form view stored in views by row id, and
 * LayoutFormViews inserts those views into this LinearLayout in the order given by
 * childsLayoutOrder and wires their events. Child views call back to re-lay out the views below
 * them, refresh dependents or request a submit. A submit validates visible fields, applies the
 * leave-date checks, copies each view's selection into its row and raises PostDataToServer with
 * the serialized data. Because views and data are shared by all of these, BindJson must run before
 * initializeAllViews, which must run before any layout or UpdateData call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.Widget;
using Android.Content;
using Newtonsoft.Json;
using Android.Graphics;
using Android.Util;
using Android.Views;
using MimeRo.Models;
using Android.Runtime;
using FenroLin.ViewControllers.Form.FormValidations;
using DateValidation = FenroLin.ViewControllers.Form.FormValidations.DateValidation;

namespace FenroLin.ViewControllers.Form
{
    /// <summary>
    /// The disabled state is enforced by intercepting touches at this layout, not by disabling each
    /// child view.
    /// </summary>
    public class JsonForm : LinearLayout, IJsonForm
    {
        /// <summary>
        /// Context given to the constructor; used for alerts and cast to the app's activity for
        /// UI-thread work.
        /// </summary>
        Context ctx;
        /// <summary>
        /// Parsed form set by BindJson. It is changed in place by the RatingBar rewrite, the
        /// InstanceId lookup and submit, so the posted JSON carries those changes.
        /// </summary>
        public JsonData data;
        /// <summary>
        /// Only the exact value "Apply Leave" turns on the date checks in isDateOld.
        /// </summary>
        string title;

        /// <summary>
        /// Every built view keyed by row id, whether or not it is currently a child of the layout.
        /// Lookups by id go here; lookups by position go to the layout children.
        /// </summary>
        Dictionary<int, IFormView> views = new Dictionary<int, IFormView>();

        /// <summary>
        /// DatePicker views that passed a Mandatory rule, kept across submits and read by
        /// isDateOld; entries are overwritten by key and never removed.
        /// </summary>
        Dictionary<int, IFormView> datePickerList = new Dictionary<int, IFormView>();

        List<Validation> formValidations = new List<Validation>();
        /// <summary>
        /// Set by isDateOld from the FromDate and ToDate pickers and reset to null at the start of
        /// each check.
        /// </summary>
        DateTime? fromDate;
        DateTime? endDate;

       
        public delegate void LayoutOrderEventArgs(IFormView sender, int[] newDecendentChildsOrder);
        public delegate void RefreshDependentChildsEventArgs(IFormView sender, int[] dataDependentChilds);
       
        /// <summary>
        /// Receives the serialized JsonData when a submit goes through; nothing is sent if no
        /// handler is attached.
        /// </summary>
        public event Action<string> PostDataToServer;
        public event Action<bool> ActivityIndicatorStatusChanged;
                
        /// <summary>
        /// Only stores the context and the indicator handler; data stays null until BindJson runs.
        /// </summary>
        public JsonForm(Context cx, Action<bool> activityIndicatorHandler) : base(cx)
        {
            ctx = cx;
            ActivityIndicatorStatusChanged += activityIndicatorHandler;

        }
                   
        /// <summary>
        /// Children keep their own enabled state; OnInterceptTouchEvent is what blocks input once
        /// Enabled is false.
        /// </summary>
        public void DisableForm()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Returning true while disabled makes this layout take each touch before any child sees
        /// it, so a disabled form ignores touches on its fields.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return !this.Enabled;
        }

        /// <summary>
        /// This method is used to clear view source from which to create view from
        /// converts views from json to FormView's
        /// it will clear the existing views from the form and create new views and layout them accordingly
        /// </summary>
        public void initializeAllViews()
        {
            // clear view source, prepare to init views.
            views.Clear();

            // convert json views into FormViews and Add to view source
            bool isSlider = false;

            // Counts the MultiUpload rows seen so far. For example, the third MultiUpload row in
            // the list gets 2 as its FilesUpload slot.
            int multiUploadCount = 0;
            int multiUploadNumber = 0;
            
            // Without rows nothing is built, and views stays empty from the Clear above.
            if (data.rows == null) return;

            // Holds the row count, used as the loop bound.
            multiUploadNumber = data.rows.Count;

            for(int index = 0; index < multiUploadNumber; index++)
            {
                Row row = data.rows[index];

                // Reset for each row so a slider setting from an earlier RatingBar row does not
                // carry over.
                isSlider = false;

                FileCollectionModelList.FileCollection = new FileCollectionModels[multiUploadCount];

                if (row.viewType == "MultiUpload")
                {                    
                    multiUploadCount++;
                    FileCollectionModelList.FileCollection = new FileCollectionModels[multiUploadCount];
                }

                // RatingBar rows are rewritten before dispatch. An isSlider of 1 turns the row
                // into a Slider (SeekBar); otherwise a noOfStars from 6 to 10 keeps RatingBar but
                // builds it with isSlider true. For example, 8 stars gives a slider-mode rating
                // bar, while 5 or 12 gives a plain one. The rewritten viewType stays in data and
                // is posted back.
                if (row.viewType == "RatingBar")
                {
                    object noOfstars = "";
                    object isSlid = "";

                    try
                    {
                        
                        row.data.content.TryGetValue("noOfStars", out noOfstars);
                    }
                    catch (Exception)
                    {

                        noOfstars = 5;
                    }

                    // TryGetValue leaves isSlid null when the key is absent, and
                    // Convert.ToInt32(null) returns 0, so a missing flag means not a slider.
                    row.data.content.TryGetValue("isSlider", out isSlid);
                    if (Convert.ToInt32(isSlid) == 1)
                    {
                        row.viewType = "Slider";                         
                    }
                    else
                    { 
                        row.data.content.TryGetValue("noOfStars", out noOfstars);

                        if ((Convert.ToInt32(noOfstars) > 5) && (!(Convert.ToInt32(noOfstars) > 10)))
                        {
                                
                                isSlider = true;
                        }
                        else {
                                row.viewType = "RatingBar";
                        }                       
                    }
                }

                // Each case builds its view with this form's context, ties it to its row and adds
                // it under the row id. Dictionary.Add throws if two rows share an id.
                IFormView view;
                switch (row.viewType)
                {
                    case "Header":
                        view = new MimeRo.Droid.Activities.Form.Header(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                        
                        break;
                    case "Margin":
                        view = new MimeRo.Droid.Activities.Form.Margin(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "ButtonGroup":
                        view = new MimeRo.Droid.Activities.Form.ButtonGroup(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "Button":
                        view = new MimeRo.Droid.Activities.Form.Button(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "DatePicker":
                        view = new MimeRo.Droid.Activities.Form.DatePicker(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "LeftRightLabel":
                        view = new MimeRo.Droid.Activities.Form.LeftRightLabel(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "Picker":
                        view = new MimeRo.Droid.Activities.Form.Picker(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;
                    case "RadioGroup":
                        view = new MimeRo.Droid.Activities.Form.RadioGroup(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;
                    case "TextArea":
                        view = new MimeRo.Droid.Activities.Form.TextArea(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "TextField":
                        view = new MimeRo.Droid.Activities.Form.TextField(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                        
                        break;
                    case "TimePicker":
                        view = new MimeRo.Droid.Activities.Form.TimePicker(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                        
                        break;
                    case "LeftLabelRightTextField":
                        view = new MimeRo.Droid.Activities.Form.LeftLabelRightTextField(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;
                    case "Image":
                        view = new MimeRo.Droid.Activities.Form.Image(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                       
                        break;

                    case "Video":
                        view = new MimeRo.Droid.Activities.Form.Video(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);                        
                        break;

                    case "HyperLink":
                        // Creates HyperLink
                        view = new MimeRo.Droid.Activities.Form.HyperLink(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;

                    case "PDF":
                        // Creates PDF Block
                        view = new MimeRo.Droid.Activities.Form.PDF(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;
                    // isSlider comes from the noOfStars check above.
                    case "RatingBar":
                        view = new MimeRo.Droid.Activities.Form.RatingBar(this.Context, isSlider);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;
                    // Reached by rows sent as Slider and by RatingBar rows rewritten above because
                    // their isSlider flag is 1.
                    case "Slider":
                        view = new MimeRo.Droid.Activities.Form.SeekBar(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;
                    case "CheckBox":
                        view = new MimeRo.Droid.Activities.Form.CheckBox(this.Context);
                        view.asociatedRow = data.rows[index];
                        views.Add(view.asociatedRow.id, view);
                        break;
                    case "MultiUpload":                        
                        // Need to decrease the value of MultiUpload because we are increasing the value before the start of processing
                        view = new MimeRo.Droid.Activities.Form.FilesUpload(this.Context, multiUploadCount - 1, row.controlName);
                        view.asociatedRow = data.rows[index];                        
                        views.Add(view.asociatedRow.id, view);
                        break;
                    // Rows with an unlisted viewType get no view, so a later lookup by that row id
                    // yields null.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// This method will just layout all the child views according to the order
        /// based on the views order given it will just layout. A view should be initialized
        /// before it is laid out in the layout
        /// </summary>
        /// <param name="viewsOrder"></param>
        void LayoutFormViews(int[] viewsOrder)
        {
            // Starts inserting at the top of the layout.
            LayoutFormViews(0, viewsOrder);
        }
        /// <summary>
        /// Lays out the form's top-level order and does nothing when childsLayoutOrder is absent;
        /// the views must already be built by initializeAllViews.
        /// </summary>
        public void LayoutFormViews()
        {

            if (data.childsLayoutOrder == null) return;

            LayoutFormViews(data.childsLayoutOrder);
        }

        /// <summary>
        /// Layout Views at the order based. It will first set layout params with height and width
        /// Then it assigns view margins
        /// Finally it will add the EventHandlers to the layedout view to listen to respected events
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="viewsOrder"></param>
        void LayoutFormViews(int startIndex, int[] viewsOrder)
        {
            // Inserts at consecutive positions and pushes later children down. For example,
            // startIndex 3 with order [7, 9] puts view 7 at index 3 and view 9 at index 4.
            foreach (var viewOrderId in viewsOrder)
            {
                AddViewAt(startIndex++, viewOrderId);
            }
        }

        /// <summary>
        /// Add an initialized view to the form layout based on ID
        /// the view must be already initiallzed in the views source.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="viewId"></param>
        public void AddViewAt(int index, int viewId)
        {
            try
            {
                // GetValueOrDefault yields null for an id that was never built, and that failure
                // ends in the catch below.
                var view = this.views.GetValueOrDefault(viewId);
                this.AddView((View)view, index);
                // Sizing runs after the view is attached, with this form passed as the parent.
                view.AssignSizeandPostion(this);
                // This subscription pairs with RemoveEventHandlers in RemoveViewAtIndex; a view
                // attached by any other route gets no form callbacks.
                AddEventHandlers(view);
            }
            catch (Exception)
            {
                // An exception while adding one view shows the load-failure alert, and
                // LayoutFormViews then goes on with the next id.
                MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(this.Context, Constants.Text.FormLoadFailed);
            }
            

        }

        /// <summary>
        /// Subscribes the form to whichever callback interfaces the view implements; a single view
        /// may implement several of them. Keep this list in step with RemoveEventHandlers.
        /// </summary>
        private void AddEventHandlers(IFormView view)
        {
            if (view is IDecendentsChildsLayoutReOrder)
            {
                ((IDecendentsChildsLayoutReOrder)view).UpdateDecendentsChildsLayoutOrder += UpdateDecendentsChildsLayoutOrderHandler;
            }

            if (view is ISubmitFormState)
            {
                ((ISubmitFormState)view).FormValidateAndSubmit += FormValidateAndSubmitHandler;
            }

            if (view is IRefreshDependentChilds)
            {
                ((IRefreshDependentChilds)view).RefreshDecendentChilds += RefreshDependentChildsHandler;
            }
            if(view is INotifyAlert)
            {
                ((INotifyAlert)view).WrongFileTypeSelected += JsonForm_WrongFileTypeSelected;
            }

        }

        private void JsonForm_WrongFileTypeSelected(string obj)
        {
            (ctx as MimeRo.Droid.Activities.CustomAppCompactActivity).RunOnUiThread(() => {
            });
        }

        /// <summary>
        /// Mirror of AddEventHandlers: each subscription added there is removed here, so removed
        /// views stop calling into the form.
        /// </summary>
        private void RemoveEventHandlers(IFormView view)
        {
            if (view is IDecendentsChildsLayoutReOrder)
            {
                ((IDecendentsChildsLayoutReOrder)view).UpdateDecendentsChildsLayoutOrder -= UpdateDecendentsChildsLayoutOrderHandler;
            }

            if (view is ISubmitFormState)
            {
                ((ISubmitFormState)view).FormValidateAndSubmit -= FormValidateAndSubmitHandler;
            }

            if (view is IRefreshDependentChilds)
            {
                ((IRefreshDependentChilds)view).RefreshDecendentChilds -= RefreshDependentChildsHandler;
            }
            if (view is INotifyAlert)
            {
                ((INotifyAlert)view).WrongFileTypeSelected -=JsonForm_WrongFileTypeSelected;
            }
        }

        /// <summary>
        /// Looks each dependent id up in views, so dependents are refreshed even when they are not
        /// laid out. Ids with no view, or whose view lacks IFormRefreshDependentView, are skipped.
        /// </summary>
        private void RefreshDependentChildsHandler(IFormView sender, int[] dependentChilds)
        {
            foreach (var childId in dependentChilds)
            {
                var child = this.views.GetValueOrDefault(childId);
                if (child is IFormRefreshDependentView)
                {
                    ((IFormRefreshDependentView)child).RefreshDependentView(sender,this);
                }
            }
        }
        
        /// <summary>
        /// Scans the layout children for the row id and returns -1 if the view is not attached;
        /// each child is read as an IFormView.
        /// </summary>
        private int GetViewIndex(int viewId)
        {
            int indexChildCount = this.ChildCount;
            for (int i = 0; i < indexChildCount; i++)
            {
                var _view = this.GetChildAt(i) as IFormView;
                if (_view.asociatedRow.id == viewId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// This Method will remove all the decendents childs of the current view
        ///  1. Remove all decendent childs of the current view
        ///  2. call Layout 
        /// </summary>
        /// <param name="view"></param>
        /// <param name="newOrder"></param>
        private void UpdateDecendentsChildsLayoutOrderHandler(IFormView view, int[] newOrder)
        {
            // If the sender is not attached, index is -1, every child is removed and newOrder is
            // laid out from position 0.
            int index = GetViewIndex(view.asociatedRow.id);            
            int count = this.ChildCount;
            // Removes from the end down to just after the sender, so the lower indices stay valid.
            // Every later child goes, not only the sender's descendants. For example, a sender at
            // index 2 with 6 children removes children 5, 4 and 3, then newOrder starts at index
            // 3.
            for (int i = count - 1; i > index; --i)
            {
                RemoveViewAtIndex(i);
            }
            LayoutFormViews(index + 1, newOrder);
        }

        /// <summary>
        /// Detaches the view only: unlike RemoveViewAtIndex, it keeps the view's event handlers and
        /// does not call DeAssignSizeandPostion.
        /// </summary>
        public void RemoveViewAtViewId(int viewId)
        {
            this.RemoveView((View)this.views.GetValueOrDefault(viewId));
        }

        /// <summary>
        /// Unsubscribes before detaching so the view cannot raise form events once it is gone, then
        /// undoes its sizing.
        /// </summary>
        public void RemoveViewAtIndex(int index)
        {
            var view = this.GetChildAt(index) as IFormView;
            RemoveEventHandlers(view);
            this.RemoveViewAt(index);
            view.DeAssignSizeandPostion(this);
        }

        /// <summary>
        /// This function will remove all the child views of the json form
        /// </summary>
        public void RemoveAllChilds()
        {
            // Walks backward so each removal leaves the lower indices unchanged; views still holds
            // the built views, so they can be laid out again.
            int count = this.ChildCount;
            for (int i = count - 1; i >= 0; --i)
            {
                RemoveViewAtIndex(i);
            }
        }
        /// <summary>
        /// Binds to json string. Just converts the json string to JsonData Model.
        /// </summary>
        /// <param name="json"></param>
        public void BindJson(string json, string title = null)
        {
            // Replaces data entirely; views built from an earlier bind stay in views until
            // initializeAllViews clears them.
            data = JsonConvert.DeserializeObject<JsonData>(json);
            this.title = title;

            // A missing rows list shows the server-failure alert but keeps data, and
            // initializeAllViews then builds nothing.
            if (data.rows == null)
            {
                MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(ctx, Constants.Text.ServerReturnedFailedIssue);
            }
            // Find stops at the first row whose content holds "instance_Type_Id" as a value, not a
            // key, and copies that row's lblRightValue into InstanceId; a non-numeric value parses
            // to 0.
            data.rows?.Find(x =>
            {
                if (x.data?.content != null && x.data.content.ContainsValue("instance_Type_Id"))
                {
                    x.data.content.TryGetValue("lblRightValue", out object value);
                    int.TryParse(value.ToString(), out int id);
                    data.InstanceId = id;
                    return true;
                }
                else

                    return false;

            });
        }

        /// <summary>
        /// Forwards to ActivityIndicatorStatusChanged, whose first subscriber is the handler passed
        /// to the constructor.
        /// </summary>
        public void UpdateActivityIndicatorStatus(bool flag)
        {

            ActivityIndicatorStatusChanged?.Invoke(flag);
        }
        /// <summary>
        /// Copies each view's current selection into its row, looked up by row id, and returns data
        /// itself, so the form model is changed in place.
        /// </summary>
        private JsonData GetUpdatedJsonData()
        {
            foreach (var row in data.rows)
            {
                var formView = this.views.GetValueOrDefault(row.id);
                row.SelectedKey = formView.SelectedKey;
                row.SelectedValue = formView.SelectedValue;
            }
            return data;
        }

        /// <summary>
        /// FormSubmitted is set on the shared data, so a later UpdateData sees it and disables the
        /// form when AllowReSubmit is 0.
        /// </summary>
        private void SubmitHandler(int actionId)
        {
            var updatedData = GetUpdatedJsonData();
            updatedData.formSubmitedActionID = actionId;
            updatedData.FormSubmitted = 1;
            PostDataToServer?.Invoke(JsonConvert.SerializeObject(updatedData));          

        }

       

        /// <summary>
        /// Pauses every built video view, whether or not it is laid out.
        /// </summary>
        public void FormDisappeared()
        {
            int counter = this.views.Count;
            for (int index = 0; index < counter; index++)
            {
                IFormView itemValue = this.views.ElementAt(index).Value;

                if(itemValue is IFormVideoView)
                {
                    ((IFormVideoView)itemValue).PauseVideo();
                }
            }            
        }

        /// <summary>
        /// This method will refresh the data from the json form. It is like refreshing a page.
        /// </summary>
        /// <param name="viewsOrder"></param>
        public void UpdateData(int[] viewsOrder)
        {
            // A null order does nothing; otherwise each id in it must have a built view.
            if (viewsOrder == null) return;

            int length = viewsOrder.Length;

            for (int index = 0; index < length; index++)
            {
                var view = this.views.GetValueOrDefault(viewsOrder[index]);
                // Binds the view's content first, then reapplies the saved selections from data.
                view.BindData(this);                
                view.SetPreviousState(data);
            }

            // For example, FormSubmitted 1 with AllowReSubmit 0 disables the form, while
            // AllowReSubmit 1 leaves it editable.
            if (data.FormSubmitted == 1 && data.AllowReSubmit == 0)
            {
                DisableForm();
            }
        }

        /// <summary>
        /// Reapplies saved state to all built views without rebinding their content.
        /// </summary>
        public void ReloadPreviousState()
        {
            foreach (var view in views)
            {
                view.Value.SetPreviousState(data);
            }
        }

        /// <summary>
        /// e must be a SubmitFormEventArgs; its actionID becomes formSubmitedActionID when the form
        /// is posted.
        /// </summary>
        private void FormValidateAndSubmitHandler(object s, EventArgs e)
        {

            
            // With skipValidations set to 1, the form is posted at once, skipping both the field
            // rules and isDateOld.
            if (data.skipValidations == 1)
            {
                SubmitFormEventArgs eventArgs = (SubmitFormEventArgs)e;
                SubmitHandler(eventArgs.actionID);
            }
            else
            {
                // Holds the most recent rule result across all views and is not reset per view.
                // The decision after the loop therefore reflects the last rule evaluated, and null
                // means no rule was checked.
                Tuple<bool, Validation, string> validationResult = null;
                foreach (KeyValuePair<int, IFormView> item in views)
                {
                    // Hidden fields and fields without rules are not checked.
                    if (item.Value.isVisible && item.Value.asociatedRow.validations != null)
                    {
                        foreach (var validation in item.Value.asociatedRow.validations)
                        {
                            // A passing rule continues to this field's next rule. A failing one
                            // breaks out of the switch, then out of the rule loop and then out of
                            // the view loop, so the first failure found is the one reported.
                            switch (validation.type)
                            {


                                case "NotNullOrSpace":
                                    var notNullOrSpaceValidation = new FenroLin.ViewControllers.Form.FormValidations.NotNullOrSpaceValidation(item.Value, validation);
                                    // The condition path needs notRequiredCondition present and
                                    // not exempting, plus a non-empty requiredConditions. Only the
                                    // first required condition is consulted, and if it does not
                                    // hold the field fails outright.
                                    if (validation.notRequiredCondition != null && !validation.isValidationNotRequired(validation.notRequiredCondition, views, item.Value) && validation.requiredConditions != null ? validation.requiredConditions.Count > 0 : false)
                                    {
                                        foreach (var requiedConditionsOfValidationType in validation.requiredConditions)
                                        {
                                            if (validation.isConditionValid(requiedConditionsOfValidationType, views, item.Value))
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(notNullOrSpaceValidation.isValid(), validation, notNullOrSpaceValidation.aletMessage);
                                                break;
                                            }
                                            else
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(false, validation, notNullOrSpaceValidation.aletMessage);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Here the rule applies unconditionally, whatever
                                        // requiredConditions holds.
                                        validationResult = new Tuple<bool, Validation, string>(notNullOrSpaceValidation.isValid(), validation, notNullOrSpaceValidation.aletMessage);
                                    }
                                    if (validationResult.Item1 == true)
                                        continue;
                                    else
                                        break;


                                case "Mandatory":
                                    var mandatoryValidation = new FenroLin.ViewControllers.Form.FormValidations.MandatoryValidation(item.Value, validation);
                                    // Unlike the other types, the condition path here runs
                                    // whenever the field is not exempted and requiredConditions is
                                    // non-empty. It fails only if no condition holds.
                                    if ((validation.notRequiredCondition != null ? validation.isValidationNotRequired(validation.notRequiredCondition, views, item.Value) : false) == false && validation.requiredConditions != null && validation.requiredConditions.Count > 0)
                                    {
                                        // A condition that holds stops the loop and the field's
                                        // own check decides; for example, conditions that evaluate
                                        // to [false, true] give the result of isValid().
                                        foreach (var requiedConditionsOfValidationType in validation.requiredConditions)
                                        {
                                            if (validation.isConditionValid(requiedConditionsOfValidationType, views, item.Value))
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(mandatoryValidation.isValid(), validation, mandatoryValidation.aletMessage);
                                                break;
                                            }
                                            else
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(false, validation, mandatoryValidation.aletMessage);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Outside the condition path, an exempting
                                        // notRequiredCondition makes the rule pass even when
                                        // isValid() returns false.
                                        validationResult = new Tuple<bool, Validation, string>((validation.notRequiredCondition != null ? validation.isValidationNotRequired(validation.notRequiredCondition, views, item.Value) : false) || mandatoryValidation.isValid(), validation, mandatoryValidation.aletMessage);
                                    }
                                    if (validationResult.Item1 == true)
                                    {
                                        // Passing DatePickers are recorded for the leave-date
                                        // checks in isDateOld.
                                        if (item.Value.asociatedRow.viewType == "DatePicker")
                                        {
                                            if (this.datePickerList.ContainsKey(item.Key))
                                                this.datePickerList[item.Key] = item.Value;
                                            else
                                                this.datePickerList.Add(item.Key, item.Value);
                                        }
                                        continue;

                                    }
                                    else
                                        break;

                                case "Range":
                                    var rangeValidation = new FormValidations.RangeValidation(item.Value, validation);
                                    // Same gating as NotNullOrSpace: only the first required
                                    // condition is consulted.
                                    if (validation.notRequiredCondition != null && !validation.isValidationNotRequired(validation.notRequiredCondition, views, item.Value) && validation.requiredConditions != null ? validation.requiredConditions.Count > 0 : false)
                                    {
                                        foreach (var requiedConditionsOfValidationType in validation.requiredConditions)
                                        {
                                            if (validation.isConditionValid(requiedConditionsOfValidationType, views, item.Value))
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(rangeValidation.isValid(), validation, rangeValidation.aletMessage);
                                                break;
                                            }
                                            else
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(false, validation, rangeValidation.aletMessage);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        validationResult = new Tuple<bool, Validation, string>(rangeValidation.isValid(), validation, rangeValidation.aletMessage);
                                    }
                                    if (validationResult.Item1 == true)
                                        continue;
                                    else
                                        break;

                                case "DateValidation":
                                    // Unlike the other rule types, this one also receives the
                                    // whole view map.
                                    var dateValidation = new DateValidation(item.Value, validation, views);
                                    if (validation.notRequiredCondition != null && !validation.isValidationNotRequired(validation.notRequiredCondition, views, item.Value) && validation.requiredConditions != null ? validation.requiredConditions.Count > 0 : false)
                                    {
                                        foreach (var requiedConditionsOfValidationType in validation.requiredConditions)
                                        {
                                            if (validation.isConditionValid(requiedConditionsOfValidationType, views, item.Value))
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(dateValidation.isValid(), validation, dateValidation.aletMessage);
                                                break;
                                            }
                                            else
                                            {
                                                validationResult = new Tuple<bool, Validation, string>(false, validation, dateValidation.aletMessage);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        validationResult = new Tuple<bool, Validation, string>(dateValidation.isValid(), validation, dateValidation.aletMessage);
                                    }
                                    if (validationResult.Item1 == true)
                                        continue;
                                    else
                                        break;


                                // Unknown rule types count as passing and leave validationResult
                                // unchanged.
                                default:
                                    continue;
                            }
                            // Reached only after a case breaks, that is after a failed rule, and
                            // stops checking this field's remaining rules.
                            break;
                        }
                    }
                    // A failure ends the scan of further views.
                    if (validationResult != null && !validationResult.Item1)
                    {
                        break;
                    }
                }
                #region Alert Popup
                // Posts when the last result passed and isDateOld finds nothing. isDateOld shows
                // its own alert when it returns true, so only one message appears.
                if (validationResult != null && validationResult.Item1 == true && !isDateOld())
                {
                    SubmitFormEventArgs eventArgs = (SubmitFormEventArgs)e;
                    SubmitHandler(eventArgs.actionID);
                }
                else if (validationResult != null && !validationResult.Item1)
                {
                    // Shows the failing rule's message, and nothing is posted.
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(ctx, validationResult.Item3);
                }
                else if (validationResult == null && !isDateOld())
                {
                    // No rule was evaluated at all, so only the leave-date checks gate the submit.
                    SubmitFormEventArgs eventArgs = (SubmitFormEventArgs)e;
                    SubmitHandler(eventArgs.actionID);
                }
                #endregion
            }

        }

        /// <summary>
        /// Returns true after showing an alert when a leave date is rejected; any other title
        /// returns false.
        /// </summary>
        private bool isDateOld()
        {

            if (!string.IsNullOrEmpty(title))
            {
                // Exact, case-sensitive match on the title passed to BindJson.
                if (title.Equals("Apply Leave"))
                {
                    // Cleared on each call so dates from an earlier submit do not linger.
                    fromDate = null;
                    endDate = null;
                    if (datePickerList != null)
                    {
                        // Only DatePickers recorded by a passing Mandatory rule are checked.
                        foreach (var date in datePickerList)
                        {
                            var leaveDate = date.Value.SelectedValue;
                            if (leaveDate != null && !string.IsNullOrWhiteSpace(leaveDate.ToString()))
                            {
                                if (date.Value.asociatedRow.controlName.Equals("FromDate"))
                                {
                                    // DateTime.Parse uses the current culture and throws on text
                                    // it cannot read.
                                    fromDate = DateTime.Parse(date.Value.SelectedValue.ToString());
                                }
                                if (date.Value.asociatedRow.controlName.Equals("ToDate"))
                                {
                                    endDate = DateTime.Parse(date.Value.SelectedValue.ToString());
                                }
                                var selectedDate = DateTime.Parse(leaveDate.ToString());
                                var Diff = DateTime.Now - selectedDate;
                                // A date 31 days back gives more than 30 total days and is
                                // rejected, while a date 29 days back or any future date passes.
                                // The first rejected date returns at once, before the end-date
                                // check.
                                if (Diff.TotalDays > 30)
                                {
                                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(ctx, Constants.Text.BackdatedLeavesValidation);
                                    return true;
                                }
                            }
                        }
                    }
                    // An end date before the start date is rejected, for example a ToDate one day
                    // before FromDate; the check needs both pickers to hold a date.
                    if (fromDate != null && endDate != null ? endDate < fromDate : false)
                    {
                        MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(ctx, Constants.Text.EndDateValidation);
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Carries the id of the chosen action; FormValidateAndSubmitHandler casts its EventArgs to
    /// this type.
    /// </summary>
    public class SubmitFormEventArgs : EventArgs
    {
        public SubmitFormEventArgs(int id)
        {
            actionID = id;
        }

        public int actionID { get; }


    }
}
