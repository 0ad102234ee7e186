// Stand-in for java.lang.Object.getClass() and java.lang.Class: the runtime class of a managed peer and its simple name.
namespace Java.Lang
{
	public partial class Object
	{
		public Class Class => new Class (GetType ());
	}

	public sealed partial class Class : Object
	{
		readonly System.Type type;
		internal Class (System.Type type) { this.type = type; }
		public string SimpleName => type.Name;
		public string Name => type.FullName;
	}
}
