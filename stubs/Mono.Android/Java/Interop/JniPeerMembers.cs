// Stand-in for Java.Interop.JniPeerMembers, JniType and JniArgumentValue: a binding's calls on its Java
// class, run by JavaVM on the class's C# replacement.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
			InstanceFields = new JniInstanceFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }
		public JniInstanceFields InstanceFields { get; }

		public sealed unsafe partial class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
				=> new JniObjectReference (JavaVM.NewInstance (members.JniPeerTypeName));

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
				=> JavaVM.Construct (self.PeerReference.Handle, constructorSignature, parameters);

			static object Call (string id, IJavaPeerable self, JniArgumentValue* args) => JavaVM.Invoke (self.PeerReference.Handle, id, args);

			/// <summary>
			/// A result that is not an IntPtr, null included, becomes a reference with a zero
			/// handle.
			/// </summary>
			static JniObjectReference Ref (object r) => new JniObjectReference (r is IntPtr h ? h : IntPtr.Zero);

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			/// <summary>
			/// The result is unboxed as it comes back, so a boxed value of another type throws
			/// InvalidCastException here, where a JNI call returns the primitive itself.
			/// </summary>
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Call (encodedMember, self, parameters);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Call (encodedMember, self, parameters);
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Call (encodedMember, self, parameters));
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) Call (encodedMember, self, parameters);
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Call (encodedMember, self, parameters);
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Call (encodedMember, self, parameters));
			/// <summary>
			/// This goes through the same JavaVM.Invoke as the virtual calls, so the stub makes no
			/// nonvirtual dispatch. JNI's CallNonvirtual methods instead run the named class's
			/// implementation even when self overrides it.
			/// </summary>
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
		}

		public sealed unsafe partial class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			object Call (string id, JniArgumentValue* args) => JavaVM.InvokeStatic (members.JniPeerTypeName, id, args);

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Call (encodedMember, parameters);
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Call (encodedMember, parameters);
			public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) => (float) Call (encodedMember, parameters);
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
				=> new JniObjectReference (Call (encodedMember, parameters) is IntPtr h ? h : IntPtr.Zero);
		}

		public sealed partial class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember)
				=> new JniObjectReference (JavaVM.GetField (members.JniPeerTypeName, IntPtr.Zero, encodedMember));
		}

		public sealed partial class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
				=> new JniObjectReference (JavaVM.GetField (members.JniPeerTypeName, self.PeerReference.Handle, encodedMember));

			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
				=> JavaVM.SetField (self.PeerReference.Handle, encodedMember, value.Handle);
		}
	}

	public sealed partial class JniType
	{
		public JniType (string classname)
		{
			Name = classname;
			PeerReference = new JniObjectReference (JavaVM.ClassHandle (classname));
		}

		public string Name { get; }
		public JniObjectReference PeerReference { get; }
	}

	/// <summary>One JNI argument (jvalue); Android.Runtime.JValue has the same layout.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public partial struct JniArgumentValue
	{
		[FieldOffset (0)] public bool z;
		[FieldOffset (0)] public sbyte b;
		[FieldOffset (0)] public char c;
		[FieldOffset (0)] public short s;
		[FieldOffset (0)] public int i;
		[FieldOffset (0)] public long j;
		[FieldOffset (0)] public float f;
		[FieldOffset (0)] public double d;
		[FieldOffset (0)] public IntPtr l;

		public JniArgumentValue (bool value) { this = default; z = value; }
		public JniArgumentValue (int value) { this = default; i = value; }
		public JniArgumentValue (long value) { this = default; j = value; }
		public JniArgumentValue (float value) { this = default; f = value; }
		public JniArgumentValue (double value) { this = default; d = value; }
		public JniArgumentValue (IntPtr value) { this = default; l = value; }
	}
}
