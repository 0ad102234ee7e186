/*
 * Form field that shows one submit-style button for a form row. The controller sets asociatedRow
 * and then calls BindData, which takes the title from the row's local content, tints the button by
 * the form's submitted state and hooks the click. A click raises FormValidateAndSubmit with the
 * row's "actionId" as an integer. Visibility is only tracked in isVisible, which the size/position
 * calls flip, and SetPreviousState restores nothing.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using FenroLin.ViewControllers.Form;
using System;

namespace MimeRo.Droid.Activities.Form
{
    public class Button : RelativeLayout, IFormView, ISubmitFormState, IFormRefreshDependentView
    {
        public object SelectedValue { get; set; }
        public object SelectedKey { get; set; }
        /// <summary>
        /// This must be set before BindData or any click, because both dereference it.
        /// </summary>
        public Row asociatedRow { get; set; }

        private Android.Widget.Button btn;
        public void SetPreviousState(JsonData data)
        {
           
        }
        public bool isVisible { get; set; } = false;
        public Button(Context ctx) : base(ctx)
        {
            var inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.Button, this, true);
            btn = FindViewById<Android.Widget.Button>(Resource.Id.button1);

        }
        public event EventHandler FormValidateAndSubmit;

        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }

        public void BindData(JsonForm form)
        {
            // Only rows with family Parent, source Local and non-null content are bound; for any
            // other row the text, handler and tint are left unchanged.
            if (asociatedRow.data.family == Family.Parent.ToString() &&  asociatedRow.data.dataSource == DataSource.Local.ToString()  &&   asociatedRow.data.content != null)
            {
                // GetValueOrDefault gives null for a missing "title", and ToString then throws, so
                // the content must carry a title.
                btn.Text = asociatedRow.data.content.GetValueOrDefault("title").ToString();
                
                // Removing the handler before adding it keeps exactly one subscription, even
                // though BindData runs again on every RefreshDependentView.
                this.btn.Click -= this.EventHandler;
                this.btn.Click += this.EventHandler;
                // A form with FormSubmitted 1 and AllowReSubmit 0 gets the first color filter.
                // Every other combination, including a submitted form that allows resubmission,
                // gets the second. The click handler stays attached in both cases.
                if (form.data.FormSubmitted == 1 && form.data.AllowReSubmit == 0)
                {
                    // The filter is applied to the existing background drawable, which is then
                    // assigned back. SrcAtop tints only the pixels the drawable already paints.
                    Drawable value = btn.Background;
                    value.SetColorFilter(Color.ParseColor("#3d3d3d"), PorterDuff.Mode.SrcAtop);
                    btn.Background = value;
                }
                else
                {
                    Drawable value = btn.Background;
                    value.SetColorFilter(Color.ParseColor("#0D4E95"), PorterDuff.Mode.SrcAtop);
                    btn.Background = value;
                }
            }
        }
        private void EventHandler(object s, EventArgs e)
        {
            // "actionId" must be present and parse as an int. For example, "7" yields
            // SubmitFormEventArgs(7), while a missing or non-numeric value throws.
            FormValidateAndSubmit?.Invoke(s, new SubmitFormEventArgs(int.Parse(asociatedRow.data.content.GetValueOrDefault("actionId").ToString())));
        }
        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }

        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            BindData(form);
        }
    }
}
