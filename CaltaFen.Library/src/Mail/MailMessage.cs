/*
 * Wraps a System.Net.Mail message and an SmtpClient behind one object. Subject, Body, IsBodyHtml,
 * host and port pass straight through to those two objects, while UserName and Password are held
 * here until sending. Every address is checked against the AddressReg pattern before it reaches
 * the message, and a mismatch raises MailException. Send puts the stored or given account on the
 * client as a NetworkCredential, then sends. A GeneralFailure SMTP status returns false, other
 * SMTP errors become MailException, and success returns true.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace CaltaFen.Library.Mail
{
    /// <summary>
    /// Exception of Mail operation
    /// </summary>
    public class MailException : Exception
    {
        /// <summary>
        /// Carries only a message text; no inner exception is kept.
        /// </summary>
        public MailException(string message)
            : base(message)
        {
        }
    }
    /// <summary>
    /// Send SMTP Mail
    /// </summary>
    public class MailMessage
    {
        /// <summary>
        /// Built without RegexOptions, so both letter cases are listed; a null address makes IsMatch
        /// throw ArgumentNullException instead of MailException.
        /// </summary>
        private const string AddressReg = @"^[_a-zA-Z0-9!#$%&'*+/=?^`{|}~-]+(\.[_a-zA-Z0-9!#$%&'*+/=?^`{|}~-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*$";

        private readonly System.Net.Mail.MailMessage _message;

        private readonly System.Net.Mail.SmtpClient _smtpClient;

        /// <summary>
        /// Until MailHost and MailPort are set, the client keeps the values its parameterless
        /// constructor gave it.
        /// </summary>
        public MailMessage() :
            this(new System.Net.Mail.SmtpClient(), new System.Net.Mail.MailMessage())
        { }

        /// <summary>
        /// Both objects are stored by reference, not copied, so changes made through this wrapper
        /// show on the caller's instances too.
        /// </summary>
        public MailMessage(System.Net.Mail.SmtpClient smtpClient, System.Net.Mail.MailMessage message)
        {
            this._smtpClient = smtpClient;
            this._message = message;
        }
        public string Subject
        {
            get { return this._message.Subject; }
            set { this._message.Subject = value; }
        }
        public bool IsBodyHtml
        {
            get { return this._message.IsBodyHtml; }
            set { this._message.IsBodyHtml = value; }
        }
        /// <summary>
        /// Stored only on this object: Send() reads them into the SMTP credentials, and the
        /// FromAddress setter uses UserName as the sender's display name.
        /// </summary>
        public string Password { get; set; }
        public string UserName { get; set; }
        public string MailHost
        {
            get { return this._smtpClient.Host; }
            set { this._smtpClient.Host = value; }
        }
        public int MailPort
        {
            get { return this._smtpClient.Port; }
            set { this._smtpClient.Port = value; }
        }
        public string FromAddress
        {
            // Needs a sender set first, through FromAddress or through AddMailAddress with From.
            get { return this._message.From.Address; }
            set
            {
                Regex regex = new Regex(MailMessage.AddressReg);
                if (!regex.IsMatch(value))
                { throw new MailException("无效的邮件地址"); }
                // UserName is read at this moment, so it must be set before FromAddress to become
                // the display name; changing it afterwards does not update the sender.
                this._message.From = new System.Net.Mail.MailAddress(value, this.UserName);
            }
        }
        public string Body
        {
            get { return this._message.Body; }
            set
            {
                this._message.Body = value;
            }
        }
        public void AddBccAddress(string mailAddress)
        {
            this.AddMailAddress(mailAddress, string.Empty, MailAddressType.Bcc);
        }
        public void AddBccAddress(string mailAddress, string displayName)
        {
            this.AddMailAddress(mailAddress, displayName, MailAddressType.Bcc);
        }

        public void AddCcAddress(string mailAddress)
        {
            this.AddMailAddress(mailAddress, string.Empty, MailAddressType.Cc);
        }
        public void AddCcAddress(string mailAddress, string displayName)
        {
            this.AddMailAddress(mailAddress, displayName, MailAddressType.Cc);
        }
        public void AddToAddress(string mailAddress)
        {
            this.AddMailAddress(mailAddress, string.Empty, MailAddressType.To);
        }
        public void AddToAddress(string mailAddress, string displayName)
        {
            this.AddMailAddress(mailAddress, displayName, MailAddressType.To);
        }
        /// <summary>
        /// 添加一个邮件地址
        /// </summary>
        /// <param name="mailAddress"></param>
        /// <param name="displayName"></param>
        /// <param name="type"></param>
        public void AddMailAddress(string mailAddress, string displayName, MailAddressType type)
        {
            Regex regex = new Regex(MailMessage.AddressReg);
            if (!regex.IsMatch(mailAddress))
            { throw new MailException("不正确的邮件格式！"); }


            // An empty displayName, which the one-argument Add*Address methods pass, gives an
            // address with no display name.
            System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(mailAddress, displayName);
            // To, Cc and Bcc append, so repeated calls add more recipients and duplicates are not
            // filtered, while From and Reply replace the single current value. A type that matches
            // none of the cases adds nothing.
            switch (type)
            {

                case MailAddressType.Bcc:
                    {
                        this._message.Bcc.Add(address);
                        break;
                    }
                case MailAddressType.Cc:
                    {
                        this._message.CC.Add(address);
                        break;
                    }
                case MailAddressType.From:
                    {
                        this._message.From = address;
                        break;
                    }
                case MailAddressType.To:
                    {
                        this._message.To.Add(address);
                        break;
                    }
                case MailAddressType.Reply:
                    {
                        this._message.ReplyTo = address;
                        break;
                    }
            }
        }

        public bool Send()
        {
            // Uses the values held in UserName and Password at call time.
            return this.Send(this.UserName, this.Password);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public bool Send(string userName, string password)
        {
            // Credentials are set before sending and stay on the client, so later sends reuse them
            // unless replaced.
            this._smtpClient.Credentials = this.CreateCredential(userName, password);
            try
            {
                this._smtpClient.Send(this._message);
            }
            catch (System.Net.Mail.SmtpException exp)
            {
                // A GeneralFailure status is reported as false. Any other SMTP status is rethrown
                // as MailException carrying only the message text, and exceptions that are not
                // SmtpException are not caught here.
                if (exp.StatusCode == System.Net.Mail.SmtpStatusCode.GeneralFailure)
                { return false; }
                throw new MailException(exp.Message);
            }
            return true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private System.Net.ICredentialsByHost CreateCredential(string userName, string password)
        {
            return new System.Net.NetworkCredential(userName, password);
        }
    }
}
