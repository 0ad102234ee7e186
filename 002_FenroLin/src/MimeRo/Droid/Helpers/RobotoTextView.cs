using Android.Content;
using Android.Util;
using Android.Widget;

namespace MimeRo.Droid.Helpers
{
    /// <summary>
    /// A TextView declared in layouts by its class name (the pay slip fields).
    /// </summary>
    public class RobotoTextView : TextView
    {
        public RobotoTextView(Context context) : base(context)
        {
        }

        public RobotoTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
