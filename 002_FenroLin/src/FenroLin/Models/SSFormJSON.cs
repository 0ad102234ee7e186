/*
 * Describes a self-serve form as JSON rows of control attributes, and provides the base class for
 * its runtime controls. A control copies its attributes in SetAttributes, then subclasses supply
 * the view, value and validation through virtual hooks whose defaults do nothing. Controls with a
 * parentView look up visibility, content type and local data in the dependency table by their own
 * name plus the parent's name and current value. Parent controls look up by their own name only.
 * LoadDataFromService sends a request built from the shared employee session and reports back only
 * through the supplied status listener.
 */
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Models;
using System;
using System.Collections.Generic;

namespace FenroLin.Models
{
    public class SSFormJSON
    {
        public SSFormJSON() { }
        /// <summary>
        /// Stored as sent, not derived from Rows.Count.
        /// </summary>
        public int NumberOfRows { get; set; }
        public int FormParserMinimumVersion { get; set; }
        public int FormID { get; set; }
        public List<SSFormROWJSON> Rows { get; set; }

    }

    public class SSFormROWJSON
    {
        public SSFormROWJSON() { }
        public int Visible { get; set; }
        public String Type { get; set; }
        public int LineSeperatorVisibile { get; set; }
        public String RowTitle { get; set; }
        public String BackgroundColor { get; set; }

        public List<FormControlAttributes> Views { get; set; }
    }

    public abstract class AbstractDFView : Java.Lang.Object, IDFView, IDFViewAtributes, IDFVIewValidations
    {
        /// <summary>
        /// Null for a parent control. The child lookups below read parentView.ControlName and
        /// parentView.GetValue(), so they need it set first.
        /// </summary>
        public AbstractDFView parentView;
        private SQLiteTables.SSDependencyControls table = new SQLiteTables.SSDependencyControls();
        public string Type { get; set; }
        public string ControlName { get; set; }
        public string Placeholder { get; set; }
        public string DefaultDisplayData { get; set; }
        public string DefaultHiddenData { get; set; }
        public int Visible { get; set; }
        public string BackgroundColor { get; set; }
        public string ImageSource { get; set; }
        public string IsBold { get; set; }
        public string MaximumTextLength { get; set; }
        public List<string> DependedntControlNames { get; set; }
        /// <summary>
        /// Filled as a side effect of SSChildControlContentLoadType or
        /// IsControlDataAvailableLocally, and read by LoadDataFromService; if neither has run, it
        /// stays 0.
        /// </summary>
        public int ControlId { get; set; }
        public string Regex { get; set; }
        public string isMandatory { get; set; }
        public string MinimumIntegerValue { get; set; }
        public string MaximumIntegerValue { get; set; }
        public string DataType { get; set; }
        public string TextColor { get; set; }
        public string PlaceHolderTextColor { get; set; }
        public List<MandatoryValidations> isMandatoryValidations { get; set; }
        public string ColSpan { get; set; }

        /// <summary>
        /// Defaults for subclasses: no view, a null value and always valid.
        /// </summary>
        public virtual Android.Views.View GetControl()
        {
            return null;
        }

        public virtual string GetValue()
        {
            return null;
        }

        public virtual bool IsValidData()
        {
            return true;
        }

        /// <summary>
        /// Copies attribute values only. ControlId, ColSpan and parentView are left as they were,
        /// and the two lists are shared with attr rather than copied.
        /// </summary>
        public void SetAttributes(FormControlAttributes attr)
        {
            Type = attr.Type;
            ControlName = attr.ControlName;
            Placeholder = attr.Placeholder;
            DefaultDisplayData = attr.DefaultDisplayData;
            DefaultHiddenData = attr.DefaultHiddenData;
            Regex = attr.Regex;
            isMandatory = attr.isMandatory;
            DataType = attr.DataType;
            Visible = attr.Visible;
            IsBold = attr.IsBold;
            BackgroundColor = attr.BackgroundColor;
            TextColor = attr.TextColor;
            PlaceHolderTextColor = attr.PlaceHolderTextColor;
            ImageSource = attr.ImageSource;
            MinimumIntegerValue = attr.MinimumIntegerValue;
            MaximumIntegerValue = attr.MaximumIntegerValue;
            MaximumTextLength = attr.MaximumTextLength;
            DependedntControlNames = attr.DependedntControlNames;
            isMandatoryValidations = attr.isMandatoryValidations;
        }

        public virtual void SetValue()
        {

        }

        public virtual void BindData()
        {

        }

        //For Self Serve Child Controls
        public virtual bool ISChildControlVisibile()
        {
            // The answer depends on the parent's current value, so it can change each time the
            // parent's selection changes.
            return table.ISChildControlVisibile(ControlName, parentView.ControlName, parentView.GetValue());
        }

        public virtual String SSChildControlContentLoadType()
        {
            // Item1 is returned as the load type, and Item2 becomes ControlId for a later service
            // call.
            Tuple<String, int> ischild = table.SSChildControlContentLoadType(ControlName, parentView.ControlName, parentView.GetValue());
            ControlId = ischild.Item2;
            return ischild.Item1;
        }

        public virtual void LoadSSChildDataFromLocal()
        {
            // Replaces both default fields with the stored text and value for this child under the
            // parent's current value.
            var data = table.RetriveSSChildControlDataFromLocal(ControlName, parentView.ControlName, parentView.GetValue());
            DefaultDisplayData = data.ControlText;
            DefaultHiddenData = data.ControlValue;
        }

        public virtual bool IsSSControlExists()
        {
            return table.IsSSControlExists(this.ControlName);
        }
        //For Self Serve Parent Controls
        public virtual bool IsControlDataAvailableLocally()
        {
            // Item1 says whether the data is stored locally, and Item2 is kept as ControlId, as in
            // the child case.
            var control = table.IsControlDataAvailableLocally(ControlName);
            ControlId = control.Item2;
            return control.Item1;
        }

        public virtual void LoadDataFromLocal()
        {
            var data = table.RetriveSSParentControlDataFromLocal(ControlName);
            DefaultDisplayData = data.ControlText;
            DefaultHiddenData = data.ControlValue;
        }

        public virtual void LoadDataFromService(SQLiteTables.SelfServe ssInfo, Dictionary<String, Object> data, Action<FenroLin.Tasks.CustomTask<UserActionedInfo, String>, FenroLin.Tasks.CustomTaskStatus> StatusListener)
        {
            EmployeeData employeeInfo = EmployeeData.GetInstance();
            UserActionedInfo input = new UserActionedInfo();
            input.AppId = ssInfo.PostAppId;
            input.FenroLinId = employeeInfo.FenroLinId;
            input.EmpId = employeeInfo.EmpId;
            input.FenroLinKey = employeeInfo.FenroLinKey;
            input.UserToken = employeeInfo.UserToken;
            input.DeviceId = employeeInfo.DeviceId;
            input.LocalGeoId = employeeInfo.EmpLocalGeoId;
            // Action ids are offset by 200 from the control id: ControlId 7 gives ActId 207.
            input.ActId = 200 + ControlId;
            // A parent control sends its own name as the request parameter, while a child sends
            // its parent's current value.
            if (parentView == null)
                input.RequsetParamInfo = ControlName;
            else
                input.RequsetParamInfo = parentView.GetValue();
            var actionedInfoTask = new FenroLin.Tasks.HttpClientRequestTask<UserActionedInfo, String>(null, Constants.URLS.CloudURI, Constants.URLS.GetUserActionedInfoURI);
            // The result is not returned. It reaches the caller through StatusListener, which is
            // attached before the task starts on the thread pool.
            actionedInfoTask.StatusListener += StatusListener;
            actionedInfoTask.ExecuteinThreadPool(input, data);


        }

        public virtual bool IsAllValidationsMet(SelfServeForm form)
        {
            return true;
        }
    }
}
