namespace MimeRo.Utils
{
    /// <summary>Debug log lines, written to the device log.</summary>
    public static class Logger
    {
        public static void Print(string msg)
        {
            Print(msg, "FenroLin");
        }

        public static void Print(string msg, string tag)
        {
            Android.Util.Log.Debug(tag, msg);
        }
    }
}
