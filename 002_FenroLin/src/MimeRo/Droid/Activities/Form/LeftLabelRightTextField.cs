/*
 * Form row with a fixed label on the left and an editable text field on the right, plus a divider
 * line. The constructor inflates the layout and caches the label, field and divider. BindData
 * applies label, hint, keyboard type and an optional preset value from the row. SelectedValue and
 * SelectedKey both read the field's live text, and SetPreviousState restores text saved on the
 * row.
 */
using System;

using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    public class LeftLabelRightTextField : RelativeLayout, IFormView, IFormRefreshDependentView
    {
        TextView lbl;

        EditText txtField;

        LinearLayout linearLayout;
        public bool isVisible { get; set; }

        public LeftLabelRightTextField(Context ctx) : base(ctx)
        {
            LayoutInflater inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.textfieldLayout, this);
            lbl = FindViewById<TextView>(Resource.Id.lbl);
            txtField = FindViewById<EditText>(Resource.Id.txtField);
            linearLayout = FindViewById<LinearLayout>(Resource.Id.view_divider);
        }
        #region IFormView implementation

        /// <summary>
        /// Reads and writes the field text directly; the setter calls ToString, so it needs a
        /// non-null value.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                return txtField.Text;
            }
            set
            {
                txtField.Text = value.ToString();
            }
        }
        public void SetPreviousState(JsonData data)
        {
            // Restores text only when the row holds a non-blank saved value, and adds the border
            // drawable to mark the field as filled.
            if (asociatedRow.SelectedValue != null && !string.IsNullOrWhiteSpace(asociatedRow.SelectedValue.ToString()))
            {
                txtField.Text = asociatedRow.SelectedValue.ToString();
                txtField.SetBackgroundResource(Resource.Drawable.textfield_border);
            }
        }
        /// <summary>
        /// Unlike SelectedValue, an empty field yields null here, e.g. text "" gives SelectedKey
        /// null but SelectedValue "".
        /// </summary>
        public object SelectedKey
        {
            get
            {
                if (txtField.Text == null)
                    return null;
                else if (txtField.Text.Length == 0)
                    return null;
                else
                    return txtField.Text;
            }
            set
            {
                txtField.Text = value.ToString();
            }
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
            // Invisible rather than Gone, so a hidden divider still keeps its space in the layout.
            if (asociatedRow.lineSeperatorVisibile == 1)
            {
                linearLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                linearLayout.Visibility = ViewStates.Invisible;
            }

            if (asociatedRow.data.family == Family.Parent.ToString() &
                 asociatedRow.data.dataSource == DataSource.Local.ToString() &
                 asociatedRow.data.content != null)
            {
                txtField.Hint = asociatedRow.data.placeHolder;
                // lblLeftValue must be present, since ToString on a missing key throws during
                // binding.
                lbl.Text = asociatedRow.data.content.GetValueOrDefault("lblLeftValue").ToString();

                // Only "Text" and "Number" change the input type; any other value leaves the
                // field's previous input type in place.
                if (asociatedRow.data.keyboardType == "Text")
                {
                    txtField.InputType = InputTypes.ClassText;
                }
                else if (asociatedRow.data.keyboardType == "Number")
                {
                    txtField.InputType = InputTypes.ClassNumber;
                }

                // A non-null lblRightValue replaces whatever the field holds, including text
                // restored by SetPreviousState or typed by the user, whenever BindData runs again
                // through RefreshDependentView.
                if (asociatedRow.data.content.ContainsKey("lblRightValue"))
                {
                    Object val = asociatedRow.data.content.GetValueOrDefault("lblRightValue");
                    if (val != null)
                    {
                        txtField.Text = val.ToString();
                    }
                }

            }

        }
        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }
        #region IFormRefreshDependentView implementation
        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            BindData(form);
        }
        #endregion

        #endregion
    }
}
