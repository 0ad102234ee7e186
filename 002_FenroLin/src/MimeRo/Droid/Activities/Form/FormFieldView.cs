using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using FenroLin.ViewControllers.Form;
using Newtonsoft.Json.Linq;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// What the form's input controls share: the row they show, their visibility in the form,
    /// rebuilding when a sibling changes, and the row's content keys.
    /// </summary>
    public abstract class FormFieldView : LinearLayout, IFormView, IFormRefreshDependentView
    {
        protected FormFieldView(Context ctx) : base(ctx)
        {
            Orientation = Orientation.Vertical;
        }

        public Row asociatedRow { get; set; }
        public bool isVisible { get; set; }
        public abstract object SelectedValue { get; set; }
        public abstract object SelectedKey { get; set; }

        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }

        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }

        public abstract void BindData(JsonForm form);

        public virtual void SetPreviousState(JsonData data)
        {
            if (asociatedRow.SelectedValue != null && !string.IsNullOrWhiteSpace(asociatedRow.SelectedValue.ToString()))
                SelectedValue = asociatedRow.SelectedValue;
        }

        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            BindData(form);
        }

        protected bool HasLocalContent => asociatedRow.data.family == Family.Parent.ToString() && asociatedRow.data.dataSource == DataSource.Local.ToString() && asociatedRow.data.content != null;

        protected string Content(string key) => asociatedRow.data.content?.GetValueOrDefault(key)?.ToString();

        /// <summary>
        /// The choices of a picker or radio group: content "options", a list of {key, value}.
        /// </summary>
        protected List<KeyValuePair<string, string>> Options()
        {
            return (asociatedRow.data.content?.GetValueOrDefault("options") as JArray)?
                .Select(o => new KeyValuePair<string, string>(o["key"]?.ToString(), o["value"]?.ToString())).ToList()
                ?? new List<KeyValuePair<string, string>>();
        }
    }
}
