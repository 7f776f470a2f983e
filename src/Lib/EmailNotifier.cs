/*
 * Sends one fixed email message over SMTP as a notification. The constructor checks every string
 * argument, then builds one SmtpClient and one MailMessage that are reused for each send. Notify
 * sends asynchronously, and any failure reported by the completion event is shown in an
 * ExceptionBox. Dispose releases both objects and sets the fields to null, so the send methods
 * cannot be used afterwards.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.ComponentModel;
using CompactTimer.UI;

namespace CompactTimer.Lib
{
    [Serializable()]
    public class EmailNotifier : INotifier, IDisposable
    {
        SmtpClient client;
        MailMessage message;

        public EmailNotifier(bool ssl, string username, string password, string host, int port, string from, string to, string subject, string body)
        {
            // Empty strings are rejected just like null, and both throw ArgumentNullException.
            if (string.IsNullOrEmpty(username))
                throw new ArgumentNullException("username", "username may not be null");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password", "password may not be null");
            if (string.IsNullOrEmpty( host))
                throw new ArgumentNullException("host", "host may not be null");
            if (string.IsNullOrEmpty(from))
                throw new ArgumentNullException("from", "from may not be null");
            if (string.IsNullOrEmpty(to))
                throw new ArgumentNullException("to", "to may not be null");
            if (string.IsNullOrEmpty(subject))
                throw new ArgumentNullException("subject", "subject may not be null");
            if (string.IsNullOrEmpty(body))
                throw new ArgumentNullException("body", "body may not be null");

            client = new SmtpClient(host);
            // The handler is attached before any send so asynchronous failures are shown. A
            // synchronous Send throws its exception instead and does not raise this event.
            client.SendCompleted += new SendCompletedEventHandler(client_SendCompleted);
            client.EnableSsl = ssl;
            client.Port = port;
            client.Credentials = new NetworkCredential(username, password);
            message = new MailMessage(new MailAddress(from), new MailAddress(to));
            message.Subject = subject;
            message.Body = body;
        }

        void client_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled send also arrives here with no error, so nothing is shown for it.
            if (e.Error != null)
            {
                ExceptionBox.Show(e.Error);
            }
        }

        public void SendMailAsync()
        {
            object userState = "mail message";
            this.client.SendAsync(message, userState);
        }

        public void SendMailSync()
        {
            this.client.Send(message);
        }

        public void CancelMail()
        {
            // This only affects a pending SendAsync. The cancellation is reported through
            // SendCompleted with Cancelled set.
            this.client.SendAsyncCancel();
        }
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The fields are set to null so that a second Dispose call skips them.
                if (message != null)
                {
                    message.Dispose();
                    message = null;
                }
                if (client != null)
                {
                    client.Dispose();
                    client = null;
                }
            }
        }

        #endregion

        #region INotifier Members

        public void Notify()
        {
            SendMailAsync();
        }

        #endregion
    }
}
