// Stand-in for android.content.res.AssetManager (the app's Assets/ folder, shipped inside the app assembly), java.io.FileNotFoundException, ActivityNotFoundException.
using System.IO;
using System.Linq;
using Android.App;

namespace Android.Content.Res
{
	public partial class AssetManager : Java.Lang.Object
	{
		public static AssetManager Instance { get; } = new AssetManager ();

		public Stream Open (string fileName)
		{
			var asm = Device.AppAssembly;
			// Paths are flattened with dots, so "a/b.txt" and "a.b.txt" resolve alike here;
			// Android keeps them apart.
			var suffix = ".Assets." + fileName.Replace ('/', '.');
			var n = asm?.GetManifestResourceNames ().FirstOrDefault (x => x.EndsWith (suffix));
			return n == null ? throw new Java.IO.FileNotFoundException (fileName) : asm.GetManifestResourceStream (n);
		}
	}
}

namespace Java.IO
{
	public partial class FileNotFoundException : Java.Lang.Exception
	{
		public FileNotFoundException (string message) : base (message) { }
	}
}

namespace Android.Content
{
	public partial class ActivityNotFoundException : Java.Lang.Exception
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	public abstract partial class Context
	{
		public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
	}
}
