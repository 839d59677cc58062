// Stand-in for the UnityScript and Boo runtime helpers that pigeon.cs calls (from the compiled form
// of a UnityScript for-in loop). No registry serves them.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // The value itself when it already is of the type, else converted to it.
        public static object Coerce(object value, Type toType) =>
            toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj) => ((IEnumerable)obj).GetEnumerator();

        // Writes a changed loop item back; the items enumerated here are objects, changed in place.
        public static void Update(IEnumerator e, object newValue)
        {
        }
    }
}
