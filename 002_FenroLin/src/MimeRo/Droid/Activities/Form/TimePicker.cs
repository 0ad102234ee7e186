/*
 * Shows a time as "HH:mm" text and opens a 24-hour time dialog when tapped. While no time is
 * chosen, the key is null.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// Tap the label to pick a time ("HH:mm").
    /// </summary>
    public class TimePicker : FormFieldView
    {
        TextView txtField;

        public TimePicker(Context ctx) : base(ctx)
        {
            txtField = new TextView(ctx);
            txtField.Click += (s, e) =>
            {
                // Empty or unparsable text leaves now at zero, so the dialog then opens at 00:00.
                TimeSpan.TryParse(txtField.Text, out TimeSpan now);
                // Example: picking 9:05 writes "09:05".
                new TimePickerDialog(Context, (d, t) => txtField.Text = new TimeSpan(t.HourOfDay, t.Minute, 0).ToString(@"hh\:mm"), now.Hours, now.Minutes, true).Show();
            };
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
        }
    }
}
