/*
 * Tests EMailClient over a real SMTP exchange: a local aiosmtpd server stores each received
 * message as a file, and the test reads those files back. A second test checks how MailServer is
 * picked from the sender's address, and that sending throws when there is none.
 */
using Rose.Common.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Rose.Common.Tests
{
    public class EMailClientTests
    {
        [Fact]
        public void SendMail_delivers_through_the_server_named_for_an_unknown_host()
        {
            var maildir = Path.Combine(Path.GetTempPath(), "rose-mail-" + Guid.NewGuid().ToString("N"));
            // Debian's SMTP server, storing each message as a file in maildir/new.
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox " + maildir) { UseShellExecute = false });
            try
            {
                // The server starts in its own process, so sending waits until the port accepts a
                // connection.
                WaitForPort(25);
                // The third argument names localhost as the server, since rose.test maps to none.
                var client = new EMailClient("someone@rose.test", "pw", "localhost");
                client.SendMail(new MailMessage("ignored@rose.test", "first@rose.test", "First subject", "First body"));
                client.SendMail(new MailMessage("ignored@rose.test", "second@rose.test", "Second subject", "Second body"));

                // File names give no send order, so sorting on Contains("Second") puts the false
                // key, the first message, at index 0.
                var messages = Directory.GetFiles(Path.Combine(maildir, "new")).Select(File.ReadAllText).OrderBy(m => m.Contains("Second")).ToList();
                Assert.Equal(2, messages.Count);
                // The From header carries the client's account, not the sender the message was
                // built with.
                Assert.All(messages, m => Assert.Contains("From: someone@rose.test", m));
                Assert.DoesNotContain("ignored@", messages[0] + messages[1]);
                Assert.Contains("To: first@rose.test", messages[0]);
                Assert.Contains("Subject: First subject", messages[0]);
                Assert.Contains("First body", messages[0]);
                Assert.Contains("To: second@rose.test", messages[1]);
                Assert.Contains("Subject: Second subject", messages[1]);
                Assert.Contains("Second body", messages[1]);
            }
            finally
            {
                // This runs even when an assertion fails, so no server or directory outlives the
                // test.
                server.Kill();
                Directory.Delete(maildir, true);
            }
        }

        static void WaitForPort(int port)
        {
            // Up to 100 tries 100 ms apart, about ten seconds in all; if no try connects it
            // returns anyway, and the send then fails.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        [Fact]
        public void MailServer_is_chosen_by_the_senders_host()
        {
            // A gmail.com sender maps to smtp.gmail.com on port 587 with SSL.
            var gmail = new EMailClient("someone@gmail.com", "pw").MailServer;
            Assert.Equal("smtp.gmail.com", gmail.Host);
            Assert.Equal(587, gmail.Port);
            Assert.True(gmail.EnableSsl);
            var unserved = new EMailClient("someone@rose.test", "pw");
            Assert.Null(unserved.MailServer);
            // With no server to send through, the failure reaches the caller.
            Assert.ThrowsAny<Exception>(() => unserved.SendMail(new MailMessage("ignored@rose.test", "first@rose.test", "Subject", "Body")));
        }
    }
}
