/*
 * Shows a blue, tappable title that opens the full-screen PDF activity and passes content "src" as
 * the "source" extra. The title falls back to the row's placeHolder when the content has no
 * "title". It holds no answer, because SelectedValue and SelectedKey are plain stored properties.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// A link titled content "title" that opens the PDF at content "src" full screen.
    /// </summary>
    public class PDF : FormFieldView
    {
        TextView txtField;

        public PDF(Context ctx) : base(ctx)
        {
            txtField = new TextView(ctx);
            txtField.SetTextColor(Color.Blue);
            // The source is read at each click, not at construction, so content bound later is
            // picked up.
            txtField.Click += (s, e) => Context.StartActivity(new Intent(Context, typeof(ActivityPdfFullScreen)).PutExtra("source", Content("src")));
            AddView(txtField);
        }

        public override object SelectedValue { get; set; }
        public override object SelectedKey { get; set; }

        public override void BindData(JsonForm form)
        {
            txtField.Text = Content("title") ?? asociatedRow.data.placeHolder;
        }
    }
}
