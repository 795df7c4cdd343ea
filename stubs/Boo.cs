// Script runtime helper: the string join that the scripts' original compiler emitted, and the
// runtime namespaces that the scripts name.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins a string and a value's text.</summary>
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang { }
