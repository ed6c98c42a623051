using System;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Reads parts of the assembly-qualified name, "Type, Assembly, Version=..., Culture=...,
    /// PublicKeyToken=...", by comma position.
    /// </summary>
    public static class AssemblyInspector
    {
        public static string GetVersion<T>()
        {
            // Third comma field is "Version=x.y.z.w"; the text after '=' is returned.
            return typeof(T).AssemblyQualifiedName.Split(',')[2].Split('=')[1];
        }

        public static string GetShortName<T>()
        {
            return typeof(T).AssemblyQualifiedName.Split(',')[1].Trim();
        }
    }
}
