/*
 * Sends one HTML email over SMTP with SSL, using a fixed sender and fixed credentials. The static
 * Host and Port are used when they are set, and built-in defaults are used otherwise.
 */
using System.Net;
using System.Net.Mail;

namespace EvraRo.Core.Senders
{
    public class SendEmail
    {
        /// <summary>
        /// The SMTP server's host and port from the program's settings; empty keeps the built-in ones.
        /// </summary>
        public static string Host;
        /// <summary>
        /// Zero or a negative value keeps port 587.
        /// </summary>
        public static int Port;

             public static void Send(string to, string subject,string body)
            {
                using MailMessage message = new MailMessage();
                // Both using declarations dispose the client and the message when Send returns or
                // throws.
                using var smtp = new SmtpClient(string.IsNullOrEmpty(Host) ? "smtp.gmail.com" : Host);

            message.From = new MailAddress("sender@mail.example", "فروشگاه نمونه");
                message.To.Add(to);
                message.Subject = subject; 
                message.Body = body;
                message.IsBodyHtml = true;
                // Port and credentials must be set before Send, because the client reads them when
                // it connects.
                smtp.Port = Port > 0 ? Port : 587;
            smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential("sender@mail.example", "YOUR_SMTP_PASSWORD"); 

                smtp.EnableSsl = true;
            // The send is synchronous, and SMTP or network exceptions reach the caller.
            smtp.Send(message);

        }
    }
}
