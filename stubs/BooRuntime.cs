// Stand-in for the Boo runtime helper (Boo.Lang.dll) that UnityScript-converted scripts call:
// only the string concatenation they use.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
