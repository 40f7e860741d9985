/*
 * Sends mail from one fixed sender address by choosing an SmtpClient from the sender's host name.
 * Two known hosts get prebuilt settings, and any other host uses a client for a server name given
 * at construction. The password and parsed sender address are set once in the constructor and read
 * by each client factory.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace Rose.Common.Utils
{
    public class EMailClient
    {
        private string Password { get; set; }
        private MailAddress SenderEmailAddress { get; set; }

        public SmtpClient MailServer
        {
            get
            {
                // MailServers builds a new dictionary, and new clients, on every read, so this
                // line builds them twice. The host is matched with the dictionary's default
                // case-sensitive comparison.
                if (MailServers.ContainsKey(SenderEmailAddress.Host)) return MailServers[SenderEmailAddress.Host];
                else return UnknownHostMailServer;
            }
        }

        // ایمیل های معروف
        // تولید کننده اس ام تی پی سرور
        private SmtpClient MakeGMailSmtp()
        {
            // This host logs in with only the part of the address before the at sign and uses port
            // 587 with SSL. The other two factories pass the whole address and keep SmtpClient's
            // default port.
            return new SmtpClient()
            {
                Host = "smtp.gmail.com",
                Port = 587,
                EnableSsl = true,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                UseDefaultCredentials = false,
                Credentials =
                   new NetworkCredential(SenderEmailAddress.User, Password)
            };
        }

        private SmtpClient MakeElbeZaSmtp()
        {
            return new SmtpClient()
            {
                Host = "webmail.elbeza.ir",
                EnableSsl = false,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                UseDefaultCredentials = false,
                Credentials =
                   new NetworkCredential(SenderEmailAddress.Address, Password)
            };
        }

        private SmtpClient MakeUnknownSmtp(string host)
        {
            // With no server name there is no fallback client, so MailServer returns null for
            // unknown hosts.
            if(string.IsNullOrEmpty(host)) return null;

            return new SmtpClient()
            {
                Host = host,
                EnableSsl = false,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                UseDefaultCredentials = false,
                Credentials =
                   new NetworkCredential(SenderEmailAddress.Address, Password)
            };
        }

        // لیست ایمیل هایی که این کلاس می شداند
        private Dictionary<string, SmtpClient> MailServers =>
            new Dictionary<string, SmtpClient>
            {
                {"gmail.com", MakeGMailSmtp()},
                {"elbeza.ir", MakeElbeZaSmtp()}
            };

        // تولید کننده ناشناخته
        private SmtpClient UnknownHostMailServer { get; set; }

        public EMailClient(string senderEmailAddress, string pwd, string UnknownMailServer=null)
        {
            Password = pwd;
            // MailAddress throws FormatException for text that is not a valid address, so a bad
            // sender fails here.
            this.SenderEmailAddress = new MailAddress(senderEmailAddress);

            UnknownHostMailServer = MakeUnknownSmtp(UnknownMailServer);
        }

        public void SendMail(MailMessage message)
        {
            // From is always replaced by the sender address. A failure to send, or no server
            // for the host, reaches the caller.
            message.From = SenderEmailAddress;
            MailServer.Send(message);
        }
    }
}
