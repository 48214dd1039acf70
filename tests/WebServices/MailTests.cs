/*
 * E-mail through the store's SMTP server (CustomControls.HelperMethods.SendStoreEmailDirectly),
 * here the mail stand-in: the message arrives with its sender, recipients, copy and text.
 */
using System;
using CustomControls;
using Xunit;

namespace Tests.WebServices
{
    public class MailTests
    {
        [Fact]
        public void StoreEmailArrivesWithRecipientsCopyAndBody()
        {
            WebServicesSetup.Apply();
            string subject = "Statement " + Guid.NewGuid().ToString("N");
            string status = "";
            Assert.True(HelperMethods.SendStoreEmailDirectly("reader@example.com", subject, "Your balance is 12.50", null, false, ref status, "clerk@example.com"), status);
            Assert.Equal("Sent", status);
            string mail = WebServicesSetup.WaitForMail(subject);
            Assert.NotNull(mail);
            Assert.Contains("To: reader@example.com", mail);
            Assert.Contains("Cc: clerk@example.com", mail);
            Assert.Contains("From: store@example.com", mail);
            Assert.Contains("Your balance is 12.50", mail);
        }
    }
}
