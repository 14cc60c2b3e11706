/*
 * Sends the contact form as an email built from the system.net mailSettings smtp section. The
 * message goes to the address in appSettings "ContactEmail", and its reply-to is the visitor's
 * address, so a reply reaches the visitor. On success the fields are cleared and a thank-you alert
 * is shown. Any failure, from a malformed address or from sending, is shown as an alert instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Configuration;
using System.Net.Mail;

namespace ASPBankPassbook
{
    public partial class ContactUs : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The smtp section supplies the sender address, host, port, delivery method and
                // pickup directory used below.
                SmtpSection smtp = (SmtpSection)System.Configuration.ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                MailMessage mail = new MailMessage();
                mail.From = new MailAddress(smtp.From);
                mail.To.Add(System.Configuration.ConfigurationManager.AppSettings["ContactEmail"]);
                // MailAddress throws FormatException for text that is not a valid address; the
                // catch turns it into an alert.
                mail.ReplyToList.Add(new MailAddress(txtEmail.Text, txtFullName.Text));
                mail.Subject = "Contact Us: " + txtFullName.Text;
                mail.Body = "Name: " + txtFullName.Text + "\nE-mail: " + txtEmail.Text + "\nPhone: " + txtPhone.Text + "\n\n" + txtMessage.Text;
                SmtpClient client = new SmtpClient(smtp.Network.Host, smtp.Network.Port);
                client.DeliveryMethod = smtp.DeliveryMethod;
                // The pickup directory matters only when DeliveryMethod is
                // SpecifiedPickupDirectory; for network delivery the host and port are used.
                client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                client.Send(mail);

                // Fields are cleared only after Send returns, so a failed send leaves the
                // visitor's text in place.
                txtFullName.Text = string.Empty;
                txtEmail.Text = string.Empty;
                txtPhone.Text = string.Empty;
                txtMessage.Text = string.Empty;
                ClientScript.RegisterStartupScript(GetType(), "Pop", "alert('Thank you for contacting us.');", true);
            }
            catch (Exception ex)
            {
                ClientScript.RegisterStartupScript(GetType(), "Pop", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');", true);
            }
        }
    }
}
