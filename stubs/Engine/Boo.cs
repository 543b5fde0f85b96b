// Stand-in for Boo's runtime (Boo.Lang is not served here): the one method that the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
