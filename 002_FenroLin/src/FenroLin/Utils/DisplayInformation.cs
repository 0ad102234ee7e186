/*
 * Converts lengths between dp and pixels and reads the screen size from a Context's display
 * metrics. The ConvertNToDP helpers return a fixed dp length in whole pixels, using the
 * application context. Each first returns its static field when that field is above zero, and
 * otherwise converts again.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Graphics;
using MimeRo.Droid;

namespace FenroLin.Utils
{
	using Android.Util;

	public class DisplayInformation
    {
		static int dp8;
		static int dp16;
		static int dp19;
		static int dp4;
		static int dp6;
		static int dp1;
		static int dp46;
		public DisplayInformation() 
		{
		}

        /// <summary>
        /// Applies the same dip conversion as ConvertToPixel, so it also treats its argument as dp
        /// and returns pixels: 16 at density 2.0 gives 32.
        /// </summary>
        public static float ConvertToDP(Context c, float px) => TypedValue.ApplyDimension(ComplexUnitType.Dip, px, c.Resources.DisplayMetrics);
		/// <summary>
		/// Treats the argument as dp and returns pixels by the screen density.
		/// </summary>
		public static float ConvertToPixel(Context c, float dp) => TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, c.Resources.DisplayMetrics);

		/// <summary>
		/// Both return raw pixel counts as float.
		/// </summary>
		public static float ScreenHeight(Context c) => c.Resources.DisplayMetrics.HeightPixels;
		public static float ScreenWidth(Context c) => c.Resources.DisplayMetrics.WidthPixels;

		/// <summary>
		/// The int cast drops the fraction: 1080 px at density 2.625 is 411.43, which becomes 411.
		/// </summary>
		public static int ScreenWidthDP()
		{
			// Divides the pixel width by the screen density to get the width in dp.
			return (int)(ScreenWidth(CustomApplication.AppContext) / CustomApplication.AppContext.Resources.DisplayMetrics.Density);
		}

		/// <summary>
		/// At density 3.0, 46 dp gives 138 px; any fractional pixel is dropped by the cast.
		/// </summary>
		public static int Convert46ToDP()
		{
			if(dp46>0) {
				return dp46;
			}
			return (int) ConvertToDP(CustomApplication.AppContext, 46);
		}

		public static int Convert16ToDP()
        {
			if (dp16 > 0) {
				return dp16;
			}
            return (int)ConvertToDP(CustomApplication.AppContext, 16);
        }
		public static int Convert8ToDP()
		{
			if (dp8 > 0) {
				return dp8;
			}
			return (int) ConvertToDP(CustomApplication.AppContext, 8);
		}

		public static int Convert6ToDP()
		{
			if (dp6 > 0)
			{
				return dp6;
			}
			return (int)ConvertToDP(CustomApplication.AppContext, 6);
		}

		public static int Convert4ToDP()
		{
			if (dp4 > 0)
			{
				return dp4;
			}
			return (int)ConvertToDP(CustomApplication.AppContext, 4);
		}

		public static int Convert19ToDP()
		{
			if (dp19 > 0)
			{
				return dp19;
			}
			return (int)ConvertToDP(CustomApplication.AppContext, 19);
		}

		/// <summary>
		/// At density 0.75, 1 dp converts to 0.75 px, which the cast truncates to 0.
		/// </summary>
		public static int Convert1ToDP()
		{
			if (dp1 > 0)
			{
				return dp1;
			}
			return (int)ConvertToDP(CustomApplication.AppContext, 1);
		}
    }
}
