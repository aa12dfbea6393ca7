using System;

namespace OEMFDTContainer.Runtime.Utilities.Fdt3
{
    /// <summary>
    /// Finds the loaded type of an assembly-qualified name.
    /// </summary>
    internal static class TypeParser
    {
        /// <exception cref="TypeLoadException">No type of that name can be loaded.</exception>
        internal static Type GetType(string typeName)
        {
            return Type.GetType(typeName, true);
        }
    }
}
