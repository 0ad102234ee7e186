/*
 * A FrameLayout that inflates a radio-button rating bar and exposes the chosen value as Rating.
 * When the checked button changes, its text is parsed as an integer (0 if it is not a number) and
 * stored in Rating. RatingBarChange is then raised with the radio group as sender.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using static Resource.Drawable;

namespace MimeRo.Droid.Activities.TMS
{
    public class RatingCircleView : FrameLayout
    {
        public int Rating;
        RadioGroup ratingGroup;
        public RatingCircleView(Context context) :
            base(context)
        {
            Init();
        }



        public RatingCircleView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Init();
        }



        /// <summary>
        /// This handle constructor skips Init, so instances made this way inflate no layout and
        /// attach no handler.
        /// </summary>
        protected RatingCircleView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        void Init()
        {
           
            Inflate(Context, Resource.Layout.CustomRatingbar, this);

            ratingGroup = this.FindViewById<RadioGroup>(Resource.Id.radioGroup);
            ratingGroup.CheckedChange += RatingCircleView_CheckedChange;
        }

        private void RatingCircleView_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            var radiobtn = FindViewById<RadioButton>(e.CheckedId);
            int value;
            int.TryParse(radiobtn.Text,out value);
            Rating = value;
            RatingBarChange?.Invoke(sender,e);
        }

        public event EventHandler RatingBarChange;


    }
}
