/*
 * Argument guards that throw ArgumentException or ArgumentNullException, naming paramName, when a
 * text, language code, document id or mail address fails their checks.
 */
using System;

namespace Quanotra.Net.Utilities
{
    public static class SafetyNet
    {
        /// <summary>
        /// Checks run in order: null, then length, then forbidden characters, then the caller's
        /// predicate. The predicate is an Action, so it can only reject by throwing. A length equal
        /// to maxLength passes.
        /// </summary>
        public static void EnsurePlainText(string text, string paramName, Action<string> predicate = null, int maxLength = 200)
        {
            if (text == null)
            {
                throw new ArgumentNullException(paramName);
            }
            if (text.Length > maxLength)
            {
                throw new ArgumentException($"Argument {paramName} length is {text.Length} (max. is {maxLength})", paramName);
            }
            // Only tab, carriage return and line feed are rejected; all other characters pass.
            if (text.IndexOfAny(SafetyNet.ExcludeChars) >= 0)
            {
                throw new ArgumentException($"Argument {paramName} contains an invalid character", paramName);
            }
            predicate?.Invoke(text);
        }

        public static void EnsureLanguageCode(string text, string paramName)
        {
            SafetyNet.EnsurePlainText(text, paramName);
            // Exact, case-sensitive match, so "EN" is rejected.
            if (text != "fr" && text != "de" && text != "en" && text != "it")
            {
                throw new ArgumentException($"Argument {paramName} contains invalid language code", paramName);
            }
        }

        public static void EnsureValidDocumentId(string id, string paramName)
        {
            // Accepts 32 hex digits ("N") or the hyphenated 36-character form ("D"). Null fails
            // both, so it throws ArgumentException rather than ArgumentNullException.
            if (Guid.TryParseExact(id, "N", out _) || Guid.TryParseExact(id, "D", out _))
            {
                return;
            }
            throw new ArgumentException("Incorrect document id format", paramName);
        }

        public static void EnsureValidMailAddress(string user, string paramName)
        {
            if (string.IsNullOrEmpty(user))
            {
                throw new ArgumentNullException(paramName);
            }
            if (MailValidator.IsAddress(user))
            {
                return;
            }
            throw new ArgumentException($"Argument {paramName} contains invalid e-mail address", paramName);
        }

        private static readonly char[] ExcludeChars = new[] { '\t', '\r', '\n' };
    }
}
