/*
 * Hashes the UTF-8 bytes of a string with SHA-1 and returns the 20-byte digest.
 */
using System.Security.Cryptography;
using System.Text;

namespace Quanotra.Net.Utilities
{
    public static class Sha1
    {
        public static byte[] ComputeHash(string value)
        {
            using (var sha = SHA1.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(value));
            }
        }
    }
}
