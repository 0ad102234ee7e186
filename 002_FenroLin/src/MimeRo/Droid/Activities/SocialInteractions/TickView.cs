/*
 * Draws a white check mark as two straight strokes across the view's full bounds; each constructor
 * runs Initialize so the paint exists before any OnDraw call.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AView = Android.Views.View;

namespace MimeRo.Droid.Activities.SocialInteractions
{
    public class TickView : AView
    {
        Paint tickPaint;

        public TickView(Context context) : base(context)
        {
            Initialize();
        }

        public TickView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public TickView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // One shared paint serves both strokes, so changing its width or colour restyles the
            // whole tick.
            tickPaint = new Paint();
            tickPaint.AntiAlias = true;
            tickPaint.TextSize = 14;
            tickPaint.StrokeWidth = 4;
            tickPaint.Color = Color.White;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Both strokes meet at (centerX, Height). For a 90×60 view, centerX is 30: the short
            // stroke runs (0,30) to (30,60), the long one (30,60) to (90,0).
            int centerX = Width / 3;
            Rect leftRect = new Rect(centerX, 0, Width, Height);
            Rect rightRect = new Rect(0, Height / 2, centerX, Height);

            canvas.DrawColor(Color.Transparent);
            canvas.DrawLine(rightRect.Left, rightRect.Top, rightRect.Right, rightRect.Bottom, tickPaint);
            canvas.DrawLine(leftRect.Left, leftRect.Bottom, leftRect.Right, leftRect.Top, tickPaint);
        }
    }
}
