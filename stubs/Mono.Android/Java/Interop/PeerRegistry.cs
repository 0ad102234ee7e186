// Part of the Java.Interop stand-in: hands out object handles and maps each back to its managed peer.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Java.Interop
{
	public static partial class PeerRegistry
	{
		static long next = 0x1000;
		static readonly ConcurrentDictionary<IntPtr, object> peers = new ConcurrentDictionary<IntPtr, object> ();

		public static IntPtr NewHandle (object peer)
		{
			var h = new IntPtr (Interlocked.Increment (ref next));
			peers [h] = peer;
			return h;
		}

		public static void Bind (IntPtr handle, object peer) => peers [handle] = peer;

		public static object Get (IntPtr handle) => handle != IntPtr.Zero && peers.TryGetValue (handle, out var p) ? p : null;

		public static T GetObject<T> (IntPtr handle) where T : class => Get (handle) as T;
	}
}
