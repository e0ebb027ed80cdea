// Stand-in for QuickConverter's EquationTokenizer (QuickConverter is not served).
using System;
using System.Collections.Generic;

namespace QuickConverter
{
    /// <summary>
    /// Keeps the namespaces whose types converter expressions may name.
    /// </summary>
    public static class EquationTokenizer
    {
        private static readonly HashSet<string> Namespaces = new HashSet<string>();

        /// <summary>
        /// Makes the types of the given type's namespace usable by name.
        /// </summary>
        public static void AddNamespace(Type type)
        {
            Namespaces.Add(type.Namespace);
        }
    }
}
