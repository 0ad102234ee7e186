using System;

/// <summary>
/// Callback signatures of the LoadingDots handlers: P = IntPtr (jnienv, this), Z = bool, I = int; the letter
/// after the underscore is the return (V = void).
/// </summary>
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
