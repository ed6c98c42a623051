using System;
using System.Security.Cryptography;
using System.Threading;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// This kind of randomizer uses a cryptographic random number generator.
    /// </summary>
    public static class TrulyRandom
    {
        /// <summary>
        /// Only 1 to 1,000,000 bytes are allowed.
        /// </summary>
        public static byte[] GetBytes(int count)
        {
            if (count < 1 || count > 1000000)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }
            var buffer = new byte[count];
            TrulyRandom.rng.Value.GetBytes(buffer);
            return buffer;
        }

        /// <summary>
        /// Returns a value from 0 to maxValue inclusive, taken from 24 random bits.
        /// </summary>
        public static int GetNumber(int maxValue)
        {
            if (maxValue < 1 || maxValue > 16_581_375)
            {
                throw new ArgumentOutOfRangeException(nameof(maxValue));
            }
            // The maximum value to exclude is actually 16777215, so the probability
            // of a value above 16581375 is (16777215-16581375)/16777215, which is less
            // than 1.2%. So, using values above maxValue is OK...
            var b = TrulyRandom.GetBytes(3);
            // Example: with maxValue 9, (b0<<16|b1<<8|b2) % 10 gives 0..9.
            var r = (b[0] << 16 | b[1] << 8 | b[2]) % (maxValue + 1);
            return r;
        }

        /// <summary>
        /// Byte count chosen so the encoding has at least length characters. Example: length 22
        /// gives 16 bytes, which encode to 22 characters.
        /// </summary>
        public static string GetText(int length)
        {
            var count = length * 3 / 4 + 1;
            if (length % 4 != 1)
            {
                count--;
            }
            var text = Base64UrlConverter.Encode(TrulyRandom.GetBytes(count));
            if (text.Length == length)
            {
                return text;
            }
            // Cuts off any extra characters.
            return text.Substring(0, length);
        }

        /// <summary>
        /// One generator per thread, so the instances are not shared across threads.
        /// </summary>
        private static readonly ThreadLocal<RandomNumberGenerator> rng = new ThreadLocal<RandomNumberGenerator>(() => RandomNumberGenerator.Create());
    }
}
