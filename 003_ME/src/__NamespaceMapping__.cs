/*
 * Delegate shapes for native callbacks taking one int, returning void or bool.
 */
using System;

delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
