// Stand-in for Boo's runtime library (not served by NuGet): the one helper that set_socre calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, int rhs) { return lhs + rhs; }
	}
}
