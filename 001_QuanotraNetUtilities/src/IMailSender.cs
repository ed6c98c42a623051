/*
 * Sends a plain text message that is identified by a source and a topic.
 */
namespace Quanotra.Net.Utilities
{
    public interface IMailSender
    {
        void Send(string source, string topic, string text);
    }
}
