/*
 * Shows a read-only header in a form. It inflates the Header layout and sets the text from the
 * row's placeHolder on bind and on every dependent refresh. It holds no selection logic:
 * SelectedValue and SelectedKey are plain properties, and SetPreviousState does nothing.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    public class Header : RelativeLayout, IFormView, IFormRefreshDependentView
    {
        private TextView txtField;
        public bool isVisible { get; set; }

        public Header(Context ctx) : base(ctx)
        {
            var inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.Header, this, true);
            // The TextView is looked up after inflating into this view so that BindData can set
            // its text.
            txtField = base.FindViewById<TextView>(Resource.Id.txtHeader);
        }

        public object SelectedValue { get; set; }
        public object SelectedKey { get; set; }

        public Row asociatedRow { get; set; }

        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }

        public void BindData(JsonForm form)
        {
            txtField.Text = asociatedRow.data.placeHolder;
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

    }
}
