using System;
using System.Linq;
using System.Net.Mail;

namespace Quanotra.Net.Utilities
{
    /// <summary>
    /// This class is used to check whether a string is likely to be an email address.
    /// </summary>
    public static class MailValidator
    {
        public static bool IsAddress(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            try
            {
                var email = new MailAddress(value);
                var labels = email.Host.Split('.');
                if (!string.IsNullOrEmpty(email.DisplayName) || labels.Length < 2)
                {
                    return false;
                }
                // Empty labels, such as in "a@b..c" or "a@b.", fail this check.
                if (labels.All(x => x.Length > 0))
                {
                    return true;
                }
            }
            catch
            {
                // MailAddress may throw exceptions and that means that our e-mail is not ok.
            }

            return false;
        }
    }
}
