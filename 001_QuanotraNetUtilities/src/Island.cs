using System;
using Newtonsoft.Json;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// A kind of hidden domain where we can play around without ever persisting anything and see our changes immediately without changing the actual data.
    /// </summary>
    public sealed class Island : IEquatable<Island>
    {
        [JsonConstructor]
        public Island(string id, string name, string author, IslandPersistence persistence)
        {
            Id = id;
            Name = name;
            Author = author;
            Persistence = persistence;
        }

        /// <summary>
        /// Turns the GUID into its 22-character URL-safe form to use as the id.
        /// </summary>
        public Island(Guid id, string name, string author, IslandPersistence persistence)
            : this(Base64UrlConverter.Encode(id), name, author, persistence)
        {
        }

        public string Id { get; }
        public string Name { get; }
        public string Author { get; }
        public IslandPersistence Persistence { get; }

        /// <summary>
        /// Assumes other is not null; Equals(object) filters out null before calling.
        /// </summary>
        public bool Equals(Island other)
        {
            return
                Id == other.Id &&
                Name == other.Name &&
                Author == other.Author &&
                Persistence == other.Persistence;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Island;
            return other != null && Equals(other);
        }

        /// <summary>
        /// Hashing the id alone is consistent with Equals, since equal islands share ids.
        /// </summary>
        public override int GetHashCode()
        {
            // It's as simple as that as long as we select unique IDs.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Instance method that ignores its own state; each call gets a fresh random id.
        /// </summary>
        public Island NewIsland(string name, string author, IslandPersistence persistence)
        {
            return new Island(Guid.NewGuid(), name, author, persistence);
        }
    }
}
