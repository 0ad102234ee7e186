/*
 * A message compose bar that grows with its text box up to five lines, then stays at that height
 * while the text keeps scrolling. Tapping the send image hides it, shows a progress spinner,
 * disables editing and raises SendMessage with the current text. Reset, posted to the UI thread,
 * undoes that state and can clear the text and shrink the bar back to its minimum height. Nonzero
 * heights are reported through SizeChanged, and OnKey consumes keys while the spinner is showing.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MimeRo.Droid;

namespace FenroLin.ViewControllers.SocialInteractions
{
    public class SocialMessageComposeView : RelativeLayout, ISocialMessageComposeView
    {
        /// <summary>
        /// Beyond this many lines the bar height is capped at the bottom of the fifth line.
        /// </summary>
        int numberOfLinesAllowed = 5;
        EditText edtMsg;
        ImageView imageButton;
        ProgressBar progressBar;
        public event Action<int> SizeChanged;
        int totalMargin;
        int minHeight;
        int lineHeight;
        public SocialMessageComposeView(Context context) : base(context)
        {
            Initialize();
        }
        public SocialMessageComposeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public SocialMessageComposeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        void Initialize()
        {
            // Converts dp to pixels for the screen density, e.g. at density 2.0, 39 dp becomes 78
            // px and 79 dp becomes 158 px.
            totalMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 39, Resources.DisplayMetrics);
            minHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 79, Resources.DisplayMetrics);
        }
        protected override void OnFinishInflate()
        {
            // Children exist only after inflation, so the lookups and handler hookups happen here
            // rather than in Initialize.
            edtMsg = FindViewById<EditText>(Resource.Id.edtMsg);
            edtMsg.TextChanged += EdtMsg_TextChanged;
            imageButton = FindViewById<ImageView>(Resource.Id.imageButton);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            imageButton.Click += ImageButton_Click;
            var lineCount = edtMsg.LineCount;
        }


        public void Reset(bool clearText)
        {
            // Posting queues the work on the UI thread, so Reset can be called from a callback on
            // another thread.
            Post(() =>
            {
                progressBar.Visibility = ViewStates.Gone;
                imageButton.Visibility = ViewStates.Visible;
                edtMsg.Enabled = true;
                if (clearText)
                {
                    edtMsg.Text = "";
                    LayoutParameters.Height = minHeight;
                }
            });
        }

        private void ImageButton_Click(object sender, EventArgs e)
        {
           
            imageButton.Visibility = ViewStates.Gone;
            progressBar.Visibility = ViewStates.Visible;
            edtMsg.Enabled = false;
            SendMessage?.Invoke(this, edtMsg.Text);
        }

        private void EdtMsg_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // Height of the laid-out text plus the surrounding margin; any exception, such as
                // when there is no layout yet, is swallowed and leaves the height unchanged.
                int? tempHeight = edtMsg?.Layout.Height + totalMargin;

                // E.g. three lines with a 150 px layout and a 78 px margin give 228 ≥ 158, so the
                // height becomes 228; a total below minHeight matches neither branch.
                if (edtMsg?.LineCount <= numberOfLinesAllowed && tempHeight >= minHeight)
                {
                    LayoutParameters.Height = tempHeight.Value;

                }
                else if (edtMsg?.LineCount > numberOfLinesAllowed && tempHeight >= minHeight)
                {
                    // GetLineTop(5) is the top of the sixth line, i.e. the bottom of the fifth.
                    LayoutParameters.Height = (edtMsg?.Layout.GetLineTop(numberOfLinesAllowed) + totalMargin).Value;
                }

            }
            catch (Exception)
            {

            }


        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // Zero heights, e.g. while the view is collapsed, are not reported.
            if (h > 0)
            {
                SizeChanged?.Invoke(h);
            }
         
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        public event Action<ISocialMessageComposeView, string> SendMessage;

        public bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
           // Returning true consumes key events while a send is in progress.
           if(progressBar.Visibility == ViewStates.Visible)
                return true;
            return false;
        }
    }
}
