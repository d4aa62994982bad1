// Stand-in for the Boo and UnityScript runtimes that UnityScript code compiled to C# calls:
// RuntimeServices joins, compares and converts loosely typed values.
using System;
using System.Globalization;

namespace Boo.Lang
{
    /// <summary>Placeholder: the game only names this namespace with using.</summary>
    public static class Builtins { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static string Text(object value) => value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);

        /// <summary>Joins two values as text, numbers in invariant form.</summary>
        public static string op_Addition(object left, object right) => Text(left) + Text(right);

        /// <summary>Equal values, numbers compared by value whatever their type.</summary>
        public static bool EqualityOperator(object left, object right)
        {
            if (left == null || right == null) return left == right;
            if (left is IConvertible && right is IConvertible && !(left is string) && !(right is string))
                return Convert.ToDouble(left, CultureInfo.InvariantCulture) == Convert.ToDouble(right, CultureInfo.InvariantCulture);
            return left.Equals(right);
        }

        /// <summary>The value converted to the given type.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (toType == typeof(string)) return Text(value);
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }
    }
}

namespace UnityScript.Lang
{
    /// <summary>Placeholder: the game only names this namespace with using.</summary>
    public static class Extensions { }
}
