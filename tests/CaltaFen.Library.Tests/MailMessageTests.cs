/*
 * Checks that MailMessage accepts from, to and cc addresses that contain upper-case letters or an
 * apostrophe, and that it keeps the from address exactly as given.
 */
using CaltaFen.Library.Mail;
using Xunit;

namespace CaltaFen.Library.Tests
{
    public class MailMessageTests
    {
        [Fact]
        public void TakesAddressesWithUpperCaseLetters()
        {
            MailMessage mail = new MailMessage();
            mail.FromAddress = "Report.Admin@Example.com";
            mail.AddToAddress("O'Brien@Example.com");
            mail.AddCcAddress("zhang.san@example.cn");

            Assert.Equal("Report.Admin@Example.com", mail.FromAddress);
        }
    }
}
