/*
 * Converts an ARGB int to an opaque Color by dropping the alpha byte, e.g. 0x80FF0000 becomes
 * #FF0000.
 */
using Android.Graphics;

namespace MimeRo.Droid.Helpers
{
    public static class AndroidExtentions
    {
        public static Color ToColor(this int colorArgb)
        {
            return Color.ParseColor(string.Format("#{0:X6}", 0xFFFFFF & colorArgb));
        }
    }
}
