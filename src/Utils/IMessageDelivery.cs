/*
 * Describes an outgoing message with a sender, a subject, a body and To, Cc, Bcc and ReplayTo
 * lists of addresses made of a user id and display name, plus IMessageDelivery, whose Send takes
 * such a message together with attachment file paths.
 */
using System.Collections.Generic;

namespace Rose.Common.Utils
{
    public class MessageAddress
    {
        public string UserId { set; get; }
        public string DisplayName { set; get; }
    }

    public class Message
    {
        public List<MessageAddress> To { set; get; }
        public List<MessageAddress> Cc { set; get; }
        public List<MessageAddress> Bcc { set; get; }
        public List<MessageAddress> ReplayTo { set; get; }

        public MessageAddress From { set; get; }
        public string Subject { set; get; }
        public string Body { set; get; }

    }


    public interface IMessageDelivery
    {
        void Send(Message msg, List<string> attachmentFilePaths);
    }
}
