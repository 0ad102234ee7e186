using System;
using Android.Graphics;
using Android.Widget;

namespace FenroLin.Utils
{
    public static class ColorConversion
    {
        /// <summary>
        /// Null, empty or "#" gives white; "#abc" widens to "aabbcc"; any other length except 6
        /// throws.
        /// </summary>
        public static Color ToColor(this string hexString)
        {
            //check if the hexadecimal string conatins hash in the beginning
            hexString = hexString?.Replace("#", "");

            //check if the string is null
            if (String.IsNullOrEmpty(hexString)) return Color.White;

            //convert 3 character hexadecimal string to 6 character string
            if (hexString?.Length == 3) hexString = string.Concat(hexString[0], hexString[0], hexString[1], hexString[1], hexString[2], hexString[2]);

            //throw exception if string doesn't contain 6 charaters
            if (hexString?.Length != 6) throw new Exception("Invalid hex string");

            //get red, green, and blue values from the hexadecimal string
            int r = Int32.Parse(hexString?.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            int g = Int32.Parse(hexString?.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            int b = Int32.Parse(hexString?.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

            //return new color instance
            return Color.Rgb(r, g, b);
        }
    }
}
