// Stand-in for Android.Runtime.JavaDictionary and JavaCollection<T>: a java.util.HashMap / Collection is a
// Java.Lang.Object holding its entries; FromJniHandle hands the same object to managed code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	public partial class JavaDictionary : Java.Lang.Object, IDictionary
	{
		/// <summary>
		/// A Hashtable throws on a null key, whereas java.util.HashMap accepts one null key.
		/// </summary>
		readonly Hashtable entries = new Hashtable ();

		public JavaDictionary () { }
		public JavaDictionary (IDictionary items) { foreach (DictionaryEntry e in items) entries [e.Key] = e.Value; }

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => PeerRegistry.Get (handle) as IDictionary;

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
			=> dictionary == null ? IntPtr.Zero : ((dictionary as JavaDictionary) ?? new JavaDictionary (dictionary)).Handle;

		public object this [object key] { get => entries [key]; set => entries [key] = value; }
		public ICollection Keys => entries.Keys;
		public ICollection Values => entries.Values;
		public bool IsReadOnly => false;
		public bool IsFixedSize => false;
		public int Count => entries.Count;
		public object SyncRoot => entries.SyncRoot;
		public bool IsSynchronized => false;
		public void Add (object key, object value) => entries.Add (key, value);
		public void Clear () => entries.Clear ();
		public bool Contains (object key) => entries.Contains (key);
		public IDictionaryEnumerator GetEnumerator () => entries.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => entries.GetEnumerator ();
		public void Remove (object key) => entries.Remove (key);
		public void CopyTo (Array array, int index) => entries.CopyTo (array, index);
	}

	public partial class JavaCollection<T> : Java.Lang.Object, ICollection<T>
	{
		readonly List<T> items;

		public JavaCollection (IEnumerable<T> items) { this.items = items.ToList (); }

		/// <summary>A Java collection (any IEnumerable of Java-side values) seen as managed items.</summary>
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> PeerRegistry.Get (handle) switch {
				ICollection<T> c => c,
				IEnumerable e => new JavaCollection<T> (e.Cast<object> ().Select (x => (T) JavaVM.FromJava (x, typeof (T)))),
				_ => null,
			};

		public static IntPtr ToLocalJniHandle (ICollection<T> items)
			=> items == null ? IntPtr.Zero : ((items as JavaCollection<T>) ?? new JavaCollection<T> (items)).Handle;

		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (item);
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (item);
		public void CopyTo (T [] array, int arrayIndex) => items.CopyTo (array, arrayIndex);
		public bool Remove (T item) => items.Remove (item);
		public IEnumerator<T> GetEnumerator () => items.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => items.GetEnumerator ();
	}
}
