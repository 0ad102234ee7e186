// Stand-in for android.os.Bundle: a typed key/value map.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	public partial class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> map = new Dictionary<string, object> ();
		public Bundle () { }
		public Bundle (Bundle b) { if (b != null) foreach (var kv in b.map) map [kv.Key] = kv.Value; }

		T Get<T> (string key, T def) => key != null && map.TryGetValue (key, out var v) && v is T t ? t : def;
		public object Get (string key) => Get<object> (key, null);
		public bool ContainsKey (string key) => key != null && map.ContainsKey (key);
		public bool IsEmpty => map.Count == 0;
		public int Size () => map.Count;
		public void Remove (string key) => map.Remove (key);
		public void PutAll (Bundle b) { foreach (var kv in b.map) map [kv.Key] = kv.Value; }
		/// <summary>
		/// A null key throws in these Put methods, whereas Android's Bundle accepts null as a key.
		/// </summary>
		public void PutString (string key, string value) => map [key] = value;
		public void PutInt (string key, int value) => map [key] = value;
		public void PutBoolean (string key, bool value) => map [key] = value;
		public string GetString (string key) => Get<string> (key, null);
		public string GetString (string key, string def) => Get (key, def);
		public int GetInt (string key, int def = 0) => Get (key, def);
		public bool GetBoolean (string key, bool def = false) => Get (key, def);
	}
}
