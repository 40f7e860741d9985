/*
 * Holds sender, recipient, copy, subject and body as plain strings, with no behavior.
 */
namespace Rose.Common.Utils
{
    public class Message
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
