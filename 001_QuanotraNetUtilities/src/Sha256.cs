/*
 * Hashes the UTF-8 bytes of a string with SHA-256 and adds an extension that formats bytes as hex.
 */
using System.Security.Cryptography;
using System.Text;

namespace Quanotra.Net.Utilities
{
    public static class Sha256
    {
        public static byte[] ComputeHash(string value)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(value));
            }
        }

        /// <summary>
        /// A null array gives "". Each byte becomes two lower-case digits, so 0x0A gives "0a" and a
        /// 32-byte digest gives 64 characters.
        /// </summary>
        public static string ToHex(this byte[] data)
        {
            if (data == null)
            {
                return "";
            }

            var result = new StringBuilder(data.Length * 2);
            foreach (var x in data)
            {
                result.Append(x.ToString("x2", System.Globalization.CultureInfo.InvariantCulture));
            }

            return result.ToString();
        }
    }
}
