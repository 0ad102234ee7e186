/*
 * Extension helpers that turn an enum value into its name, text into an enum value, and a
 * NotificationCategory into a Type looked up by name.
 */
using System;
using MimeRo.Models;

namespace FenroLin.Utils
{
	public static class EnumConversion
    {
        public static string ConvertToString<T>(this T type)
        {
            return Enum.GetName(type.GetType(), type);
        }

        public static T ConvertToEnum<T>(String type) where T: struct
        {
            T result;
            // The parse result is ignored, so text that does not parse yields default(T).
            Enum.TryParse(type, out result);
            return result;
        }

        public static Type ConvertToType(this NotificationCategory table)
        {
            return Type.GetType(table.ToString());
        }
    }
}
