// Stand-in for Mono.Android's ICharSequence extension members.
namespace Java.Lang
{
	public static partial class ICharSequenceExtensions
	{
		public static string SubSequence (this ICharSequence text, int start, int end) => text.ToString ().Substring (start, end - start);
	}
}
