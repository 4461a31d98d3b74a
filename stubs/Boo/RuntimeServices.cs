// Stand-in for the Boo language runtime (Boo.Lang.Runtime.RuntimeServices) that UnityScript-compiled
// scripts call: text joining, setting a member by name and joining arrays.
using System;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		private static string Text(object o) { return o == null ? "" : Convert.ToString(o, CultureInfo.InvariantCulture); }

		// UnityScript's + with a string on either side joins the operands as text.
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + Text(rhs); }
		public static string op_Addition(object lhs, string rhs) { return Text(lhs) + rhs; }

		// Sets a field or property by name: a static one where the target is a Type, else the target's own.
		public static object SetProperty(object target, string name, object value)
		{
			Type type = target as Type ?? target.GetType();
			object instance = target is Type ? null : target;
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (instance == null ? BindingFlags.Static : BindingFlags.Instance);
			FieldInfo f = type.GetField(name, flags);
			if (f != null) {
				f.SetValue(instance, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
				return value;
			}
			PropertyInfo p = type.GetProperty(name, flags);
			if (p == null)
				throw new MissingMemberException(type.Name, name);
			p.SetValue(instance, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
			return value;
		}

		// A new array of the given element type holding lhs's elements, then rhs's.
		public static Array AddArrays(Type elementType, Array lhs, Array rhs)
		{
			Array result = Array.CreateInstance(elementType, lhs.Length + rhs.Length);
			Array.Copy(lhs, 0, result, 0, lhs.Length);
			Array.Copy(rhs, 0, result, lhs.Length, rhs.Length);
			return result;
		}
	}
}
