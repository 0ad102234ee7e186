/*
 * Form field that lets the user pick a date by tapping a label, which then shows the date as text.
 * BindData sets the separator and placeholder and, for local parent rows, the min and max dates as
 * millisecond counts. The click opens DatePickerFragment with those bounds and writes the chosen
 * date, converted to local time, into the label. The label text is the field's value:
 * SelectedValue and SelectedKey both read and write it, and SetPreviousState parses a saved date
 * into the same format and switches the frame to the selected border.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using FenroLin.Utils;
using FenroLin.ViewControllers.Form;
using System;

namespace MimeRo.Droid.Activities.Form
{
    public class DatePicker : RelativeLayout, IFormView, IFormRefreshDependentView
    {
        private TextView txtField;
        private LinearLayout linearLayout;

        public bool isVisible { get; set; } = false;
        /// <summary>
        /// Milliseconds since 1970-01-01, computed in BindData. Both stay 0 until a local parent
        /// row has been bound and are passed to the picker fragment.
        /// </summary>
        long minDate;
        long maxDate;

        RelativeLayout dateLayout;

        public DatePicker(Context ctx) : base(ctx)
        {
            var inflater = (LayoutInflater)ctx.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.DatePicker, this, true);

            txtField = FindViewById<TextView>(Resource.Id.txtTopLabel);
            dateLayout = FindViewById<RelativeLayout>(Resource.Id.date);
            this.txtField.Click += DFDatePicker_Click;
            linearLayout = FindViewById<LinearLayout>(Resource.Id.line);
        }
        //date
        private void DFDatePicker_Click(Object sender, System.EventArgs e)
        {
            // The picker opens at the current time, and its callback only updates the label text.
            DatePickerFragment frag = DatePickerFragment.NewInstance(
                delegate (DateTime time)
                {
                    DateTime sampleTime = TimeConversions.CovertToLocalTimezone(time);
                    // "MMMMM" has more than four M's, which .NET formats as the full month name,
                    // so the label shows a two-digit day, the full month name and a four-digit
                    // year.
                    txtField.Text = sampleTime.ToString("dd MMMMM yyyy");
                }, DateTime.Now.ToLocalTime(), minDate, maxDate);
            // The Context is cast to CustomAppCompactActivity to reach its FragmentManager, so
            // this view must be hosted in that activity type.
            frag.Show(((CustomAppCompactActivity)this.Context).FragmentManager, "DATETIMEPICKER");
        }
        public object SelectedValue
        {
            get => txtField.Text;
            // Setting either property overwrites the label text, and a null value throws from
            // ToString.
            set => txtField.Text = value.ToString();
        }
        public object SelectedKey
        {
            get => txtField.Text;
            set => txtField.Text = value.ToString();
        }

        public void SetPreviousState(JsonData data)
        {
            if (this.asociatedRow.SelectedValue != null && !string.IsNullOrWhiteSpace(this.asociatedRow.SelectedValue.ToString()))
            {
                // The saved value must be text that DateTime.Parse accepts under the current
                // culture, or the parse throws. The result is converted to local time before
                // formatting.
                DateTime sampleTime = TimeConversions.CovertToLocalTimezone(DateTime.Parse(this.asociatedRow.SelectedValue.ToString()));
                txtField.Text = sampleTime.ToString("dd MMMMM yyyy");
                dateLayout.SetBackgroundResource(Resource.Drawable.border_date_picker_selected);
            }
        }
        public Row asociatedRow { get; set; }

        public void AssignSizeandPostion(JsonForm form)
        {
            isVisible = true;
        }

        public void BindData(JsonForm form)
        {
            if (this.asociatedRow.lineSeperatorVisibile == 1)
            {
                this.linearLayout.Visibility = ViewStates.Visible;
            }
            else
            {
                this.linearLayout.Visibility = ViewStates.Invisible;
            }
            // The placeholder is set for every row, before the local-content check.
            txtField.Hint = asociatedRow.data.placeHolder;
            if (asociatedRow.data.family == Family.Parent.ToString() && asociatedRow.data.dataSource == DataSource.Local.ToString() && asociatedRow.data.content != null)
            {
                // Each bound is the time since midnight 1970-01-01 in milliseconds; a date one day
                // after that point gives 86,400,000. Both keys must exist, because a missing one
                // makes ToString throw.
                minDate = (long)(DateTime.Parse(asociatedRow.data.content.GetValueOrDefault("minAllowedDate").ToString()) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
                maxDate = (long)(DateTime.Parse(asociatedRow.data.content.GetValueOrDefault("maxAllowedDate").ToString()) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
            }
        }

        public void DeAssignSizeandPostion(JsonForm form)
        {
            isVisible = false;
        }

        public void RefreshDependentView(IFormView sender, JsonForm form)
        {
            // A refresh only re-reads the row's settings and leaves the label text as it was.
            BindData(form);
        }
    }
}
