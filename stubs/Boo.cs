// Stand-in for Boo's runtime (Boo.Lang.Runtime): only the member that the scripts in src/ call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// The text of a followed by the text of b.
		public static string op_Addition(object a, object b) => $"{a}{b}";
	}
}
