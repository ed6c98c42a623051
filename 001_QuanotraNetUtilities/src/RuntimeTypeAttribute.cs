using System;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Denotes a type which is to be resolved using its id at runtime.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class RuntimeTypeAttribute : Attribute
    {
        public RuntimeTypeAttribute(string id)
        {
            this.Id = Guid.Parse(id);
        }

        public Guid Id { get; }
    }
}
