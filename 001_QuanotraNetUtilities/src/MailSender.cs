/*
 * Sends plain text mail through Gmail's SMTP server. Credentials and recipients are read from text
 * files in a folder fixed at construction.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace Quanotra.Net.Utilities
{
    public class MailSender : IMailSender
    {
        public MailSender(string path = null)
        {
            // The path is resolved once against the current directory; null means the current
            // directory itself.
            this.path = Path.GetFullPath(path ?? ".");
        }

        public void Send(string source, string topic, string text)
        {
            // The password file is read again on every Send, so a change to it takes effect
            // without a restart.
            var password = File.ReadAllText(Path.Combine(path, "gmail-password.txt")).Trim();
            // The source chooses the recipient file, and it also starts the subject line.
            var recipients = File.ReadAllLines(Path.Combine(path, "gmail-to-" + source + ".txt"));
            var gmailAddress = "notifier@mail.example";

            using (var message = new MailMessage())
            {
                // Surrounding whitespace is trimmed and blank lines are skipped. Any remaining
                // malformed line makes MailAddress throw.
                foreach (var recipient in recipients.Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)))
                {
                    message.To.Add(new MailAddress(recipient));
                }

                message.From = new MailAddress(gmailAddress);
                message.Subject = source + " " + topic;
                message.Body = text;
                message.IsBodyHtml = false;
                using (var smtp = new SmtpClient("smtp.gmail.com"))
                {
                    // Port 587 together with EnableSsl upgrades the connection with STARTTLS.
                    smtp.Port = 587;
                    smtp.Credentials = new NetworkCredential(gmailAddress, password);
                    smtp.EnableSsl = true;
                    smtp.Send(message);
                }
            }
        }

        private readonly string path;
    }
}
