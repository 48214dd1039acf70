/*
 * A trace listener that writes to a named file and masks sensitive JSON values before each line is
 * written. The constructor builds two regular expressions once. On every message, WriteLine runs
 * CleanMessage, which applies the two expressions one after the other.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;


namespace CWSWrapper
{
    internal class MaskedTraceListener : TextWriterTraceListener
    {
        private readonly Regex m_RegEx;
        private readonly Regex m_RegEx2;
        /// <summary>
        /// Matches a quoted key from the list, then the colon and a quoted value. The inline (?i)
        /// makes the key match ignore case. Because the quotes wrap the key, it must match whole,
        /// so "pinCode" is left alone.
        /// </summary>
        private readonly string pattern = "(\"(?i)(userId|pin|merchantId|partnerAppId|vendorId|vendorAppName|vendorAppVersion|email|LastName|firstName|maskedPan|ksn|pin|arc|atc|csn|CardNumber|SecurityCode|Address|ZipCode|authcode|\\w*password|\\w*username)\")(\\s*:\\s*)(\".*?\")";
        private readonly string digits = "(\"(?i)(ExpirationDate)\")(\\s*:\\s*)(\\d)+";

        public MaskedTraceListener(string fname)
            : base(fname)
        {
            m_RegEx = new Regex(pattern);
            m_RegEx2 = new Regex(digits);
        }

        public override void WriteLine(String message)
        {
            try
            {
                    base.WriteLine(CleanMessage(message));
            }
            catch (Exception e)
            {
                base.WriteLine(String.Format("Exception in MaskedTraceListener replace {0}", e));
                base.WriteLine(message);
            }

        }

        internal string CleanMessage(String message)
        {
            // The replacement keeps the quoted key but drops any spacing around the colon, so
            // "pin" : "1234" becomes "pin":"******". The second pass masks unquoted digit runs
            // after ExpirationDate, so "ExpirationDate": 1225 becomes "ExpirationDate":******.
            String newMessage = m_RegEx.Replace(message, "$1:\"******\"");
            return m_RegEx2.Replace(newMessage, "$1:******");
        }
    }
}
