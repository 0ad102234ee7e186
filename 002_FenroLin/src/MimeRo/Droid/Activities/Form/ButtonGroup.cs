/*
 * Form field for a row with two action buttons, a positive one and a negative one, each submitting
 * the form with its own action id. Once asociatedRow is set, BindData reads both titles from the
 * row content, subscribes the click handlers once and tints both buttons by the form's submitted
 * state; RefreshDependentView just rebinds. SetPreviousState gives both buttons the submitted tint
 * when the row already has a non-blank selected value, so a restored answer looks like a closed
 * form. Each click raises FormValidateAndSubmit with the matching action id parsed as an integer.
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
    public class ButtonGroup : RelativeLayout, IFormView, ISubmitFormState, IFormRefreshDependentView
    {
        private Android.Widget.Button btn1;
        private Android.Widget.Button btn2;

        public ButtonGroup(Context ctx) : base(ctx)
        {
            var inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.ButtonGroup, this, true);
            this.btn1 = FindViewById<Android.Widget.Button>(Resource.Id.button1);
            this.btn2 = FindViewById<Android.Widget.Button>(Resource.Id.button2);

        }
        public bool isVisible { get; set; } = false;

        public Row asociatedRow { get; set; }
        public object SelectedValue { get; set; }
        public object SelectedKey { get; set; }

        public event EventHandler FormValidateAndSubmit;

        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }

        public void BindData(JsonForm form)
        {
            // There is no family or source check here. The content must be non-null and contain
            // both title keys, the negative one spelled "negitiveButtonTitle", or ToString on the
            // missing value throws.
            btn1.Text = asociatedRow.data.content.GetValueOrDefault("positiveButtonTitle").ToString();
            btn2.Text = asociatedRow.data.content.GetValueOrDefault("negitiveButtonTitle").ToString();

            // Remove-then-add keeps a single handler per button across the repeated BindData calls
            // made by refreshes.
            this.btn1.Click -= Btn1_Click;
            this.btn1.Click += Btn1_Click;
            this.btn2.Click -= Btn2_Click;
            this.btn2.Click += Btn2_Click;
            // A submitted form with AllowReSubmit 0 gives both buttons the same filter. Otherwise
            // each button gets its own color, so the two only look different while the form can
            // still be submitted.
            if (form.data.FormSubmitted == 1 && form.data.AllowReSubmit == 0)
            {
                Drawable value = btn1.Background;
                value.SetColorFilter(Color.ParseColor("#3d3d3d"), PorterDuff.Mode.SrcAtop);
                btn1.Background = value;
                Drawable value1 = this.btn2.Background;
                value1.SetColorFilter(Color.ParseColor("#3d3d3d"), PorterDuff.Mode.SrcAtop);
                this.btn2.Background = value1;
            }
            else
            {
                Drawable value = btn1.Background;
                value.SetColorFilter(Color.ParseColor("#0D4E95"), PorterDuff.Mode.SrcAtop);
                btn1.Background = value;
                Drawable value1 = this.btn2.Background;
                value1.SetColorFilter(Color.ParseColor("#00C4FF"), PorterDuff.Mode.SrcAtop);
                this.btn2.Background = value1;
            }
        }
        private void Btn1_Click(object s, EventArgs e)
        {
            // Reads "positiveButtonActionId", whose value must parse as an int. For example, "3"
            // gives SubmitFormEventArgs(3).
            FormValidateAndSubmit?.Invoke(s, new SubmitFormEventArgs(int.Parse(asociatedRow.data.content.GetValueOrDefault("positiveButtonActionId").ToString())));
        }
        private void Btn2_Click(object s, EventArgs e)
        {
            // Reads "negitiveButtonActionId", spelled the same way as the key for the negative
            // title.
            FormValidateAndSubmit?.Invoke(s, new SubmitFormEventArgs(int.Parse(asociatedRow.data.content.GetValueOrDefault("negitiveButtonActionId").ToString())));
        }
        /// <summary>
        /// Parameterless overload with the same effect as the JsonForm overload below it.
        /// </summary>
        public void DeAssignSizeandPostion()
        {
            isVisible = false;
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
            // A null or whitespace-only selected value leaves the tint set by BindData unchanged.
            if (this.asociatedRow.SelectedValue != null && !string.IsNullOrWhiteSpace(this.asociatedRow.SelectedValue.ToString()))
            {
                Drawable value = btn1.Background;
                value.SetColorFilter(Color.ParseColor("#3d3d3d"), PorterDuff.Mode.SrcAtop);
                btn1.Background = value;
                Drawable value1 = this.btn2.Background;
                value1.SetColorFilter(Color.ParseColor("#3d3d3d"), PorterDuff.Mode.SrcAtop);
                this.btn2.Background = value1;
            }
        }
    }
}
