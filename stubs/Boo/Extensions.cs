// Stand-in for the UnityScript language runtime (UnityScript.Lang.Extensions): the array length that
// UnityScript's `array.length` compiles to.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
	}
}
