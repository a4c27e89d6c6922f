// Stand-in for Boo.Lang.Runtime and UnityScript.Lang (no registry serves either): the two helpers
// that the scripts call, doing their real work.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the two parts as written, with no separator.</summary>
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;

		public static string op_Addition(string lhs, int rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		/// <summary>The whole-number part.</summary>
		public static int parseInt(float value) => (int)value;
	}
}
