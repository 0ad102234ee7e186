/*
 * Tells whether a string is a JSON object or array: a quick bracket check comes first, then a full
 * parse with Newtonsoft.Json.
 */
using System;
using Newtonsoft.Json.Linq;

namespace MimeRo.Utils
{
    /// <summary>
    /// Tells whether a string is a JSON object or array.
    /// </summary>
    public static class JSONCheck
    {
        public static bool IsValidJson(string text)
        {
            text = text?.Trim();
            // Null, blank and scalar text such as 42 return false here without being parsed.
            if (string.IsNullOrEmpty(text) || !((text.StartsWith("{") && text.EndsWith("}")) || (text.StartsWith("[") && text.EndsWith("]"))))
                return false;
            try
            {
                JToken.Parse(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
