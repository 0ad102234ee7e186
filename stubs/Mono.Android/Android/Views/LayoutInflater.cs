// Stand-in for android.view.LayoutInflater: builds stand-in views from the app's embedded layout XML.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace Ns = XmlAttributeSet.AndroidNs, Tools = "http://schemas.android.com/tools";
		static readonly ConcurrentDictionary<string, Type> types = new ConcurrentDictionary<string, Type> ();
		public Context Context { get; }
		LayoutInflater (Context context) { Context = context; }
		public static LayoutInflater From (Context context) => new LayoutInflater (context);
		public static LayoutInflater FromContext (Context context) => From (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);
		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var name = Context.Resources.GetResourceEntryName (resource);
			using var s = Resources.Open ("layout", name) ?? throw new InflateException ("Binary XML file: layout/" + name + " not found");
			var e = XDocument.Load (s).Root;
			// A merge root is added to root even when attachToRoot is false, and a null root is
			// not rejected; Android throws InflateException in both cases.
			if (e.Name.LocalName == "merge") {
				Children (e, root);
				return root;
			}
			var v = Build (e, root);
			if (attachToRoot && root != null) {
				root.AddView (v);
				return root;
			}
			return v;
		}

		void Children (XElement e, ViewGroup parent)
		{
			foreach (var c in e.Elements ()) {
				if (c.Name.LocalName == "include") {
					var layout = (string) c.Attribute ("layout");
					// Attributes on the include tag itself, such as an id or layout_* overrides,
					// are ignored here; Android applies them to the included root.
					var v = Inflate (Context.Resources.GetIdentifier (layout.Substring (layout.IndexOf ('/') + 1), "layout", null), parent, false);
					if (v != parent)
						parent.AddView (v);
				} else if (c.Name.LocalName != "requestFocus")
					parent.AddView (Build (c, parent));
			}
		}

		View Build (XElement e, ViewGroup parent)
		{
			var attrs = new XmlAttributeSet ();
			foreach (var a in e.Attributes ())
				if (!a.IsNamespaceDeclaration && a.Name.Namespace != Tools)
					attrs.Add (a.Name.Namespace == Ns || a.Name.Namespace == XNamespace.None ? a.Name.LocalName : "app:" + a.Name.LocalName, a.Value);
			var tag = e.Name.LocalName == "view" ? (string) e.Attribute ("class") : e.Name.LocalName;
			// An unknown tag becomes a FrameLayout or a plain View here, while Android fails
			// inflation with an InflateException.
			var type = Find (tag) ?? (e.HasElements ? typeof (FrameLayoutStandIn) : typeof (View));
			var ctor = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			var v = ctor != null ? (View) ctor.Invoke (new object [] { Context, attrs }) : (View) Activator.CreateInstance (type, Context);
			if (v.Id == View.NoId && ctor == null)
				v.Id = View.IdOf (attrs);
			v.LayoutParameters = parent != null ? parent.GenerateLayoutParams (attrs) : ViewGroup.LayoutParamsOf (attrs);
			if (v is ViewGroup g)
				Children (e, g);
			v.FinishInflate ();
			return v;
		}

		/// <summary>The view class for a layout tag: Android's own widgets by short name, others by Java name ([Register]) or by managed name ignoring case.</summary>
		public static Type Find (string tag) => types.GetOrAdd (tag, t => {
			var all = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => { try { return a.GetTypes (); } catch (System.Reflection.ReflectionTypeLoadException ex) { return ex.Types.Where (x => x != null).ToArray (); } })
				.Where (x => typeof (View).IsAssignableFrom (x) && !x.IsAbstract).ToList ();
			if (!t.Contains ('.'))
				return new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select (ns => typeof (View).Assembly.GetType (ns + t)).FirstOrDefault (x => x != null);
			var java = t.Replace ('.', '/');
			return all.FirstOrDefault (x => x.GetCustomAttributes (typeof (RegisterAttribute), false).Cast<RegisterAttribute> ().Any (r => r.Name == java))
				?? all.FirstOrDefault (x => string.Equals (x.FullName, t, StringComparison.OrdinalIgnoreCase) || t.StartsWith ("com.") && string.Equals (x.FullName, t.Substring (4), StringComparison.OrdinalIgnoreCase));
		});

		/// <summary>Stands for a layout element whose class the device lacks but which holds children.</summary>
		sealed class FrameLayoutStandIn : Android.Widget.FrameLayout
		{
			public FrameLayoutStandIn (Context context, IAttributeSet attrs) : base (context, attrs) { }
		}
	}

	public partial class InflateException : Exception
	{
		public InflateException (string message) : base (message) { }
	}
}
