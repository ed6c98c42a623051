using System;
using System.Security.Cryptography;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Computes a SHA-256 digest incrementally. Push feeds data in order. The first GetHash or
    /// Dispose finalizes the hash, caches it and disposes the algorithm object, so a Push after
    /// that hits a disposed object.
    /// </summary>
    public sealed class Sha256Hasher : IDisposable
    {
        public Sha256Hasher()
        {
            this.sha256 = SHA256.Create();
        }

        public void Push(byte[] data, int offset, int size)
        {
            // The output buffer is the input itself, so the data passes through unchanged.
            this.sha256.TransformBlock(data, offset, size, data, offset);
        }

        public void Push(ReadOnlyMemory<byte> data)
        {
            this.Push(data.ToArray(), 0, data.Length);
        }

        public byte[] GetHash()
        {
            // Double-checked locking makes only one thread finalize; later calls return the cached
            // array.
            if (this.hash == null)
            {
                lock (this.sha256)
                {
                    if (this.hash == null)
                    {
                        this.sha256.TransformFinalBlock(Array.Empty<byte>(), 0, 0);
                        this.hash = this.sha256.Hash;

                        this.sha256.Dispose();
                    }
                }
            }
            return this.hash;
        }

        public void Dispose()
        {
            // Disposing finalizes the hash, which also releases the algorithm object.
            this.GetHash();
        }

        private readonly SHA256 sha256;
        private byte[] hash;
    }
}
