/*
 * Maps types to string ids and string ids back to types.
 */
using System;

namespace Quanotra.Net.Utilities
{
    public interface IRuntimeTypeResolver
    {
        string ResolveId(Type type);
        Type ResolveType(string id);
    }
}
