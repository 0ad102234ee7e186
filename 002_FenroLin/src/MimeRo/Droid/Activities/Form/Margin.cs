/*
 * Blank spacer row in a form, optionally tinted by a colour from the row's content. The
 * constructor inflates the layout and caches its container. BindData applies the colour. There is
 * no refresh hook, so the colour is set only when BindData is called directly.
 */
using Android.Content;
using Android.Graphics.Drawables;

using Android.Views;
using Android.Widget;
using FenroLin.ViewControllers.Form;
using FenroLin.Utils;

namespace MimeRo.Droid.Activities.Form
{
    public class Margin : RelativeLayout, IFormView
    {
        RelativeLayout layoutcontainer;
        public Margin(Context ctx) : base(ctx)
        {
            LayoutInflater inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.margin, this);

            layoutcontainer = FindViewById<RelativeLayout>(Resource.Id.layoutcontainer);

        }
        #region IFormView implementation

        public bool isVisible
        {
            get; set;
        }
        public object SelectedValue
        {
            get;
            set;
        }
        public object SelectedKey
        {
            get;
            set;
        }
        public Row asociatedRow
        {
            get;
            set;
        }
        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }
        public void BindData(JsonForm form)
        {
            // Also checks that data is non-null before reading it, so a row without data leaves
            // the spacer uncoloured instead of throwing.
            if (asociatedRow.data != null && asociatedRow.data.family == Family.Parent.ToString() &&
                                    asociatedRow.data.dataSource == DataSource.Local.ToString() &&
                                    asociatedRow.data.content != null)
            {
                if (asociatedRow.data.content.ContainsKey("bgColor"))
                {
                    object val;
                    asociatedRow.data.content.TryGetValue("bgColor", out val);
                    // A missing, null or blank bgColor keeps the layout's default background;
                    // otherwise the string is turned into a colour by the ToColor extension.
                    if (val != null && !string.IsNullOrWhiteSpace(val.ToString()))
                    {
                        layoutcontainer.SetBackgroundColor(val.ToString().ToColor());
                    }
                }
            }
        }
        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }
        public void SetPreviousState(JsonData data)
        {
        }
        #endregion
        /// <summary>
        /// Adds nothing beyond the base disposal; the cached container needs no separate release
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }
    }

}
