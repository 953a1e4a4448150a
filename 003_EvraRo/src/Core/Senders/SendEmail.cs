using System.Net;
using System.Net.Mail;

namespace EvraRo.Core.Senders
{
    public class SendEmail
    {
             public static void Send(string to, string subject,string body)
            {
                MailMessage message = new MailMessage();
                var smtp = new SmtpClient("smtp.gmail.com");

            message.From = new MailAddress("sender@mail.example", "فروشگاه نمونه");
                message.To.Add(to);
                message.Subject = subject; 
                message.Body = body;
                message.IsBodyHtml = true;
                smtp.Port = 587;
            smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential("sender@mail.example", "YOUR_SMTP_PASSWORD"); 

                smtp.EnableSsl = true;
            smtp.Send(message);

        }
    }
}
