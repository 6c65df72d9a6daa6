// Stand-in for the UnityScript runtime (Boo.Lang, UnityScript.Lang) that converted UnityScript calls.
// Not its own code.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType)
        {
            return toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj)
        {
            return ((IEnumerable)obj).GetEnumerator();
        }

        /// <summary>Writes a changed value-type element back to what is enumerated; the elements
        /// enumerated here (Transforms) are references, so there is nothing to write back.</summary>
        public static void Update(IEnumerator enumerator, object newValue)
        {
        }
    }
}
