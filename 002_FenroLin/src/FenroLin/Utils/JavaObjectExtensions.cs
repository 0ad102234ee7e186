namespace FenroLin.Utils
{
    /// <summary>
    /// Carries .NET values through Java.Lang.Object slots, such as a filter's results.
    /// </summary>
    public static class JavaObjectExtensions
    {
        class JavaHolder : Java.Lang.Object
        {
            public readonly object Instance;
            public JavaHolder(object instance) { Instance = instance; }
        }

        public static Java.Lang.Object ToJavaObject<T>(this T value) => value == null ? null : new JavaHolder(value);

        public static T ToNetObject<T>(this Java.Lang.Object value) => value is JavaHolder h ? (T)h.Instance : default;
    }
}
