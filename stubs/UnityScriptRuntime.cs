// Stand-in for the Boo and UnityScript runtimes (Boo.Lang.Runtime, UnityScript.Lang) that the scripts
// compiled from UnityScript call: only the members they use.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType) => toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        /// <summary>Walks a list so that Update can store a changed loop value back in it.</summary>
        private sealed class ListWalker : IEnumerator
        {
            internal readonly IList list;
            internal int index = -1;
            public ListWalker(IList list) { this.list = list; }
            public object Current => list[index];
            public bool MoveNext() => ++index < list.Count;
            public void Reset() => index = -1;
        }

        public static IEnumerator GetEnumerator(object obj) => obj is IList list ? new ListWalker(list) : ((IEnumerable)obj).GetEnumerator();

        public static void Update(IEnumerator iterator, object newValue)
        {
            if (iterator is ListWalker walker && !Equals(walker.Current, newValue)) walker.list[walker.index] = newValue;
        }
    }
}
