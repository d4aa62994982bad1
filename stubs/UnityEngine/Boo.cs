// Stand-in for the Boo and UnityScript runtimes that UnityScript code compiled to C# calls:
// RuntimeServices joins loosely typed values as text.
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
    }
}

namespace UnityScript.Lang
{
    /// <summary>Placeholder: the game only names this namespace with using.</summary>
    public static class Extensions { }
}
