/*
 * Adapts ClickableSpan to delegates, running one action on click and another to style the span's
 * text; either may be null and is then skipped.
 */
using Android.Text;
using Android.Views;
using System;

namespace MimeRo.Droid.Helpers
{
    class MyClickableSpan : ClickableSpan
    {
        private readonly Action<View> _actionOnClick;
        private readonly Action<TextPaint> _actionUpdateDrawState;

        public MyClickableSpan(Action<View> actionOnClick, Action<TextPaint> actionUpdateDrawState)
        {
            _actionOnClick = actionOnClick;
            _actionUpdateDrawState = actionUpdateDrawState;
        }

        public override void OnClick(View widget)
        {
            _actionOnClick?.Invoke(widget);
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            // Base styling runs first so the callback can override its default link color and
            // underline.
            base.UpdateDrawState(ds);
            _actionUpdateDrawState?.Invoke(ds);
        }
    }
}
