using Android.Content;
using Android.Text;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// A one-line text box: hint from placeHolder, keyboard from keyboardType, optional prefill
    /// from content "text"; its key is null while empty.
    /// </summary>
    public class TextField : FormFieldView
    {
        protected EditText txtField;

        public TextField(Context ctx) : base(ctx)
        {
            txtField = new EditText(ctx);
            AddView(txtField);
        }

        public override object SelectedValue
        {
            get => txtField.Text;
            set => txtField.Text = value?.ToString();
        }

        public override object SelectedKey
        {
            get => string.IsNullOrEmpty(txtField.Text) ? null : txtField.Text;
            set => txtField.Text = value?.ToString();
        }

        public override void BindData(JsonForm form)
        {
            txtField.Hint = asociatedRow.data.placeHolder;
            txtField.InputType = asociatedRow.data.keyboardType == "Number" ? InputTypes.ClassNumber : InputTypes.ClassText;
            if (HasLocalContent && Content("text") != null)
                txtField.Text = Content("text");
        }
    }

    /// <summary>
    /// A text box of several lines.
    /// </summary>
    public class TextArea : TextField
    {
        public TextArea(Context ctx) : base(ctx)
        {
            txtField.SetLines(4);
        }
    }
}
