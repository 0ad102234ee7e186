/*
 * Read-only form row showing a label pair on the left and right with an optional divider. The
 * constructor inflates the layout and caches the two labels and the divider. BindData fills both
 * labels from the row's content, and RefreshDependentView simply rebinds.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using FenroLin.ViewControllers.Form;

using Java.Util;

namespace MimeRo.Droid.Activities.Form
{
    public class LeftRightLabel : RelativeLayout, IFormView, IFormRefreshDependentView
    {
        TextView lblPlaceHolder;

        TextView lblValue;

        LinearLayout linearLayout;

        public bool isVisible { get; set; }

        public void SetPreviousState(JsonData data)
        {
        }

        public LeftRightLabel(Context ctx) : base(ctx)
        {
            LayoutInflater inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.LeftRightLabel, this);
            lblPlaceHolder = FindViewById<TextView>(Resource.Id.lblPlaceHolder);
            lblValue = FindViewById<TextView>(Resource.Id.lblValue);
            linearLayout = FindViewById<LinearLayout>(Resource.Id.view_divider);
        }

        #region IFormView implementation

        /// <summary>
        /// SelectedValue and SelectedKey are plain storage that this view never sets, since it
        /// takes no input.
        /// </summary>
        public object SelectedValue
        {
            get; set;
        }
        public object SelectedKey
        {
            get; set;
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
            // Divider shows only for the value 1; any other value hides it but keeps its space in
            // the layout.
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
                // The labels show lblLeftValue and lblRightValue from content; both keys must be
                // present, or ToString throws during binding.
                lblPlaceHolder.Text = asociatedRow.data.placeHolder;
                lblPlaceHolder.Text = asociatedRow.data.content.GetValueOrDefault("lblLeftValue").ToString();
                lblValue.Text = asociatedRow.data.content.GetValueOrDefault("lblRightValue").ToString();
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
