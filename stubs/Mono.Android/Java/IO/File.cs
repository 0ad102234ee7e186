// Stand-in for java.io.File: a path on this machine (Context.FilesDir/CacheDir hand these out).
namespace Java.IO
{
	public partial class File : Java.Lang.Object
	{
		public File (string pathname) { Path = pathname; }
		public File (File parent, string child) : this (System.IO.Path.Combine (parent.Path, child)) { }
		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath (Path);
		public string Name => System.IO.Path.GetFileName (Path);
		public bool Exists () => System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path);
		public override string ToString () => Path;
	}
}
