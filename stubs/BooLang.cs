// Stand-in for Unity's Boo.Lang library: the scripts only name the namespace in a using, and C#
// needs one type in it for the namespace to exist.
namespace Boo.Lang
{
	internal static class NamespaceHolder
	{
	}
}
