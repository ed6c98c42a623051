/*
 * When the type initializes, it builds one shared instance. That instance scans assemblies already
 * loaded that carry ContainsRuntimeTypesAttribute, keeps public classes with a
 * RuntimeTypeAttribute, and indexes them both by id and by Type. Each id is the base64url form of
 * the attribute's GUID. Assemblies loaded after that moment are never seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Quanotra.Net.Utilities
{
    public class RuntimeTypeResolver : IRuntimeTypeResolver
    {
        public static IRuntimeTypeResolver Instance { get; }

        private readonly Dictionary<string, TypeResolver> resolversById;
        private readonly Dictionary<Type, TypeResolver> resolversByType;

        static RuntimeTypeResolver()
        {
            Instance = new RuntimeTypeResolver();
        }

        private RuntimeTypeResolver()
        {
            // Every type in a marked assembly is enumerated. GetTypes throws if some type in it
            // cannot be loaded.
            var resolvers = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetCustomAttributes(typeof(ContainsRuntimeTypesAttribute), inherit: false).Length > 0)
                .SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && t.IsPublic)
                .Where(t => TypeResolver.ContainsRuntimeTypeAttribute(t))
                .Select(t => TypeResolver.From(t))
                .ToList();

            // Two types with the same GUID make ToDictionary throw. Inside the static constructor
            // this surfaces as a TypeInitializationException on first use.
            this.resolversById = resolvers.ToDictionary(x => x.Id, x => x);
            this.resolversByType = resolvers.ToDictionary(x => x.Type, x => x);
        }

        /// <summary>
        /// An explicit interface implementation, so it is reachable only through
        /// IRuntimeTypeResolver, such as Instance.
        /// </summary>
        Type IRuntimeTypeResolver.ResolveType(string id)
        {
            if (this.resolversById.TryGetValue(id, out var resolver))
            {
                return resolver.Type;
            }
            // Only for the error message: the id is shown as a hyphenated GUID. A malformed id
            // throws FormatException from here instead.
            var displayName = Base64UrlConverter.DecodeGuid(id).ToString("d");
            throw new InvalidOperationException($"Type id {displayName} cannot be resolved at runtime.");
        }

        string IRuntimeTypeResolver.ResolveId(Type type)
        {
            if (this.resolversByType.TryGetValue(type, out var resolver))
            {
                return resolver.Id;
            }
            throw new InvalidOperationException($"Type {type.Name} is not decorated with {nameof(RuntimeTypeAttribute)} or its containing assembly does not specify {nameof(ContainsRuntimeTypesAttribute)}.");
        }

        private struct TypeResolver
        {
            public TypeResolver(Type type, string id)
            {
                this.Type = type;
                this.Id = id;
            }

            public Type Type { get; }
            public string Id { get; }

            public static TypeResolver From(Type type)
            {
                return new TypeResolver(type, GetId(type));
            }

            public static bool ContainsRuntimeTypeAttribute(Type type)
            {
                return GetAttribute(type) != null;
            }

            private static string GetId(Type type)
            {
                // From is only called on types that passed the attribute filter, so this throw
                // guards against direct misuse.
                var attribute = GetAttribute(type) ?? throw new InvalidOperationException($"Type {type.Name} is missing {nameof(RuntimeTypeAttribute)} decoration.");
                return Base64UrlConverter.Encode(attribute.Id);
            }

            private static RuntimeTypeAttribute GetAttribute(Type type)
            {
                // Inherited attributes are ignored. Any count other than exactly one is treated as
                // no attribute.
                var attributes = type.GetCustomAttributes(typeof(RuntimeTypeAttribute), false);
                if (attributes.Length == 1)
                {
                    return attributes[0] as RuntimeTypeAttribute;
                }
                return null;
            }
        }
    }
}
