/*
 * Sends an e-mail built from the global account settings in Setting.Global, with an optional
 * in-memory attachment, and checks that the server and sender address settings that Send reads are
 * filled in. Send reports failure only through its return value and the error list, because every
 * exception raised while building or sending the message is caught. AreEmailSettingsValid writes
 * readable lines into the same kind of error list. GetTemplateForEmail looks up a Template by type
 * and returns null when no usable ID exists.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace LE
{
    /// <summary>
    /// Contains procedure related to e-mail functions within software.
    /// </summary>
    public class Email
    {
        #region "Error strings"
        public const string ERROR_BLANKTOADDRESS = "User's E-mail address is missing.";
        public const string ERROR_BLANKEMAILSETTINGS = "E-mail account settings are missing:";
        public const string ERROR_NOEMAILTEMPLATE = "E-mail template is missing.";
        public const string ERROR_EMAILTEMPLATEBLANK = "Header or body for E-Mail template cannot be blank.";
        #endregion
        #region "Constructors"
        public Email()
        {
        }
        #endregion
        #region "Method(s): Send"
        /// <summary>
        /// Returns true only after SmtpClient.Send completes. On any exception it appends one entry
        /// to errorList, made of the exception message, a newline and the inner exception's message
        /// (empty if there is none), and then returns false. An attachment is added only when
        /// stream is not null, and it is named attachmentName.
        /// </summary>
        public bool Send(
            string toAddress, 
            string header, 
            string body, 
            System.IO.MemoryStream stream,
            string attachmentName,
            ref StringList errorList)
        {                        
            MailMessage message = null;
            SmtpClient client = null;
            try
            {
                message = new MailMessage();
                //Set the from field of the e-mail
                string displayName = Setting.Global.Name;                
                // The display name goes through Helper.GetTrimmedString with a limit of 25 before
                // use. An empty name gives a From address with no display name.
                if (displayName != string.Empty)
                {
                    //The name of the account can't be over 25 characters
                    displayName = Helper.GetTrimmedString(displayName, 25, false);                    
                    // MailAddress throws on an empty or malformed sender address; that exception
                    // reaches the catch below and Send returns false.
                    message.From = new MailAddress(
                        Setting.Global.EmailAddress,
                        displayName);
                }
                else
                    message.From = new MailAddress(Setting.Global.EmailAddress);
                // An empty or malformed recipient address throws here and is caught in the same
                // way.
                message.To.Add(toAddress);
                message.Subject = header;
                message.Body = body;
                if (stream != null)
                {
                    // The attachment reads from the caller's stream when the message is sent, so
                    // the stream must stay open until client.Send returns.
                    Attachment attachment = new System.Net.Mail.Attachment(stream, attachmentName);
                    message.Attachments.Add(attachment);
                }

                //Set the SmtpClient properties
                client = new SmtpClient(Setting.Global.EmailSMTPServer);
                //If the username is NOT blank then we have authorized sending
                if (Setting.Global.EmailUserName != string.Empty)
                {
                    // Credentials are attached only when a user name is set. Otherwise the client
                    // sends without setting any credentials, and the password is ignored.
                    NetworkCredential nc = new NetworkCredential(
                        Setting.Global.EmailUserName,
                        Setting.Global.EmailPassword);
                    client.Credentials = nc;
                }
                // A port of 0 or less keeps SmtpClient's default port.
                if (Setting.Global.EmailPort > 0)
                    client.Port = Setting.Global.EmailPort;
                // SSL is only ever switched on here; when the setting is false, the client keeps
                // its default of no SSL.
                if (Setting.Global.UseEmailSSL == true)
                    client.EnableSsl = true;
                //Send the e-mail
                client.Send(message);
                return true;
            }
            catch (Exception ex)
            {
                // Example: when a send fails with an inner exception, the entry reads as the outer
                // message, a line break, and then the inner message.
                string innerMessage = ex.InnerException != null ? ex.InnerException.Message : string.Empty;
                errorList.Add(ex.Message + Environment.NewLine + innerMessage);
                return false;
            }
            finally
            {
                if (client != null)
                    client.Dispose();
                if (message != null)
                    message.Dispose();
            }
        }
        #endregion
        #region "Utility Functions"
        /// <summary>
        /// Template construction happens only for an ID of 1 or more; for anything lower, callers
        /// receive null and must handle it.
        /// </summary>
        public static Template GetTemplateForEmail(Template.TemplateTypes templateType)
        {
            //Get the Id of the template type
            int templateID = Template.GetIDOfTemplateFromType(templateType);
            //If the templateID is < 1 we have an error
            if (templateID < 1)
                return null;
            return new Template(templateID);
        }
        #endregion
        /// <summary>
        /// Returns true without adding anything when both the SMTP server and the sender address
        /// are non-empty. Otherwise it adds ERROR_BLANKEMAILSETTINGS followed by one line for each
        /// blank field, so both blank gives three entries and only the server blank gives two. The
        /// user name, password, port and SSL settings are not checked.
        /// </summary>
        public static bool AreEmailSettingsValid(ref StringList errorList)
        {
            //If any of these are empty we have a problem
            if (!string.IsNullOrEmpty(Setting.Global.EmailSMTPServer) &&
                !string.IsNullOrEmpty(Setting.Global.EmailAddress))
            {
                return true;
            }
            errorList.Add(ERROR_BLANKEMAILSETTINGS);
            if (string.IsNullOrEmpty(Setting.Global.EmailSMTPServer))
                errorList.Add("SMTP Server: Field cannot be blank.");
            if (string.IsNullOrEmpty(Setting.Global.EmailAddress))
                errorList.Add("E-mail Address: Field cannot be blank.");
            return false;
        }
    }
}
