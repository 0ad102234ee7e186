// Part of the JniPeerMembers stand-in: the long-returning instance call (binding 005's DecoratorAdapter.getItemId).
namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		public sealed unsafe partial class JniInstanceMethods
		{
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (long) Call (encodedMember, self, parameters);
		}
	}
}
