// Stand-in for java.lang.String, CharSequence and Integer as Mono.Android exposes them.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", "", "Java.Lang.ICharSequenceInvoker")]
	public partial interface ICharSequence : IJavaObject
	{
		char CharAt (int index);
		int Length ();
		string ToString ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value) { this.value = value ?? ""; }

		public char CharAt (int index) => value [index];
		public int Length () => value.Length;
		public override string ToString () => value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		/// <summary>
		/// This uses the .NET string hash, which differs from what Java's String.hashCode gives for
		/// the same text.
		/// </summary>
		public override int GetHashCode () => value.GetHashCode ();
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed partial class Integer : Object
	{
		readonly int value;

		public Integer (int value) { this.value = value; }

		public int IntValue () => value;
		public override string ToString () => value.ToString ();
	}
}
