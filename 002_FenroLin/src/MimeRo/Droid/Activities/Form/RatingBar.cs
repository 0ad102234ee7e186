/*
 * Wraps Android's rating bar and seek bar as form fields whose value is a number held as a string.
 * BindData reads the row's content and sets the star count, step or slider range, so it has to run
 * before SelectedValue is set or read. SelectedKey in both classes simply mirrors SelectedValue.
 */
using System;
using Android.Content;
using Android.Widget;
using FenroLin.ViewControllers.Form;

namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// A star rating of content "noOfStars" stars (6-10 stars come as a slider row); the value is
    /// the number of stars given, null before any.
    /// </summary>
    public class RatingBar : FormFieldView
    {
        Android.Widget.RatingBar ratingBar;
        bool isSlider;

        public RatingBar(Context ctx, bool isSlider) : base(ctx)
        {
            this.isSlider = isSlider;
            ratingBar = new Android.Widget.RatingBar(ctx);
            AddView(ratingBar);
        }

        public override object SelectedValue
        {
            // Half stars are dropped: a rating of 3.5 reads as "3", and zero stars reads as null.
            get => ratingBar.Rating > 0 ? ((int)ratingBar.Rating).ToString() : null;
            set => ratingBar.Rating = Convert.ToSingle(value);
        }

        public override object SelectedKey
        {
            get => SelectedValue;
            set => SelectedValue = value;
        }

        public override void BindData(JsonForm form)
        {
            ratingBar.NumStars = int.TryParse(Content("noOfStars"), out int stars) && stars > 0 ? stars : 5;
            // A slider row steps in whole stars, any other row in half stars.
            ratingBar.StepSize = isSlider ? 1 : 0.5f;
        }
    }

    /// <summary>
    /// A slider over content "sliderRange" ("min-max"); the value is the position reached.
    /// </summary>
    public class SeekBar : FormFieldView
    {
        Android.Widget.SeekBar seekBar;
        int min;

        public SeekBar(Context ctx) : base(ctx)
        {
            seekBar = new Android.Widget.SeekBar(ctx);
            AddView(seekBar);
        }

        public override object SelectedValue
        {
            // The bar counts from 0, so min is added back. With sliderRange "5-15", min is 5 and
            // Max is 10, so progress 3 reads "8", and setting "8" stores progress 3.
            get => (min + seekBar.Progress).ToString();
            set => seekBar.Progress = Convert.ToInt32(value) - min;
        }

        public override object SelectedKey
        {
            get => SelectedValue;
            set => SelectedValue = value;
        }

        public override void BindData(JsonForm form)
        {
            var range = (Content("sliderRange") ?? "0-10").Split('-');
            min = Convert.ToInt32(range[0]);
            seekBar.Max = Convert.ToInt32(range[range.Length - 1]) - min;
        }
    }
}
