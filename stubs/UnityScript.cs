// Stand-in for the engine's UnityScript runtime: the scripts in src/ only name UnityScript.Lang in
// using lines and call nothing in it, so it holds one empty type to make the namespace exist.
namespace UnityScript.Lang {
	internal static class Namespace {
	}
}
