// Stand-in for java.lang.Object as Mono.Android exposes it: every peer has a handle that maps back to it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		IntPtr handle;

		public Object ()
		{
			handle = PeerRegistry.NewHandle (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				PeerRegistry.Bind (value, this);
		}

		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
			=> PeerRegistry.GetObject<T> (handle);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
			=> PeerRegistry.GetObject<T> (handle);

		public override string ToString () => base.ToString ();

		public virtual bool Equals (Object obj) => ReferenceEquals (this, obj);

		/// <summary>
		/// The handle is kept and stays mapped to this peer. In Mono.Android, Dispose releases the
		/// Java reference and Handle becomes zero.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}
