using System.Net.Mail;
using System.Threading;

namespace SYNEMEX.Utility
{
    /// <summary>
    /// Sends plain-text e-mail through the SMTP server of the configuration's
    /// system.net/mailSettings section.
    /// </summary>
    public static class EmailUtil
    {
        public static void SendMailMessage(string from, string to, string subject, string body)
        {
            using (MailMessage message = new MailMessage(from, to, subject, body))
            using (SmtpClient client = new SmtpClient())
            {
                client.Send(message);
            }
        }

        /// <summary>
        /// Sends on a background thread so the caller does not wait for the SMTP server; a failure
        /// is logged through Log to the "logExceptionPath" setting when there is one.
        /// </summary>
        public static void ThreadedSendMailMessage(string from, string to, string subject, string body)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    SendMailMessage(from, to, subject, body);
                }
                catch (System.Exception ex)
                {
                    string logPath = System.Configuration.ConfigurationManager.AppSettings["logExceptionPath"];
                    if (logPath != null)
                    {
                        Log.WriteLog(logPath, string.Format("Sending mail to {0} failed: {1}", to, ex));
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
