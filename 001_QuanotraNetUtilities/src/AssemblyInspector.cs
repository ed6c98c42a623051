using System;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Reads parts of the assembly full name, "Assembly, Version=..., Culture=...,
    /// PublicKeyToken=...", by comma position.
    /// </summary>
    public static class AssemblyInspector
    {
        public static string GetVersion<T>()
        {
            // Second comma field is "Version=x.y.z.w"; the text after '=' is returned.
            return typeof(T).Assembly.FullName.Split(',')[1].Split('=')[1];
        }

        public static string GetShortName<T>()
        {
            return typeof(T).Assembly.FullName.Split(',')[0].Trim();
        }
    }
}
