using System;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Denotes an assembly which contains at least one type which is decorated with <see cref="RuntimeTypeAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ContainsRuntimeTypesAttribute : Attribute
    {
        public ContainsRuntimeTypesAttribute()
        {
        }
    }
}
