/*
 * Converts strings, GUIDs and byte arrays to and from URL-safe base64 without padding. Encoding
 * runs Convert.ToBase64String and then Escape. DecodeBytes undoes the character mapping, puts back
 * the padding and calls Convert.FromBase64String. DecodeGuid also accepts "*" and the standard
 * hyphenated GUID text, and can require a prefix.
 */
using System;
using System.Text;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// Encodes a binary value into a string according to RFC 4648.
    /// See: https://tools.ietf.org/html/rfc4648
    /// </summary>
    public static class Base64UrlConverter
    {
        public static string Encode(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException(nameof(s));
            }

            return Encode(Encoding.UTF8.GetBytes(s));
        }

        public static string Encode(Guid value)
        {
            return Encode(value.ToByteArray());
        }

        public static string Encode(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException(nameof(bytes));
            }

            return Escape(Convert.ToBase64String(bytes));
        }

        public static string Escape(string base64)
        {
            if (base64 == null)
            {
                return null;
            }

            var length = base64.Length;
            // Strips all trailing '=' padding. For example, the 16 bytes of a GUID encode to 24
            // characters ending in "==", which leaves 22 characters.
            while (length > 0 && base64[length - 1] == '=')
            {
                length--;
            }
            base64 = base64.Substring(0, length).Replace('+', '-').Replace('/', '_');
            return base64;
        }

        public static string DecodeString(string value)
        {
            return Encoding.UTF8.GetString(DecodeBytes(value));
        }

        public static Guid DecodeGuid(string value)
        {
            return DecodeGuid(value, null, null);
        }

        public static Guid DecodeGuid(string value, string prefix, string argumentDescription)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(nameof(value));
            }
            // "*" produces a fresh random GUID on every call, not a fixed value.
            if (value == "*")
            {
                return Guid.NewGuid();
            }
            // Hyphens at positions 8, 13, 18 and 23 of a 36-character value mark the standard "d"
            // format, which is parsed directly instead of decoded.
            if (value.Length == 36 && value[8] == '-' && value[13] == '-' && value[18] == '-' && value[23] == '-')
            {
                return Guid.Parse(value);
            }
            // A null or empty prefix accepts any value. Otherwise the value must start with the
            // prefix (ordinal comparison), and the prefix is cut off before the bytes are decoded
            // into a GUID.
            if (string.IsNullOrEmpty(prefix) || value.StartsWith(prefix, StringComparison.Ordinal))
            {
                if (prefix != null)
                {
                    value = value.Substring(prefix.Length);
                }
                return new Guid(DecodeBytes(value));
            }
            if (argumentDescription == null)
            {
                throw new FormatException("Invalid format for GUID.");
            }
            else
            {
                throw new FormatException("Invalid format for GUID; format does not match " + argumentDescription + ".");
            }
        }

        public static byte[] DecodeBytes(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            value = value.Replace('-', '+').Replace('_', '/');
            // Restores padding from the length modulo 4. For example, 22 characters leave
            // remainder 2, so "==" is added to make 24. Encoding never yields remainder 1, so that
            // length is rejected.
            switch (value.Length % 4)
            {
                case 0:
                    break;

                case 2:
                    value += "==";
                    break;

                case 3:
                    value += "=";
                    break;

                default:
                    throw new FormatException("Base-64-url encoded string has not a valid length");
            }

            return Convert.FromBase64String(value);
        }
    }
}
