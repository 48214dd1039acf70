/*
 * Rules of CustomControls.HelperMethods that 004's jobs rest on: how odd input converts, the day
 * and month bounds used for date ranges, money text, and the number/code checks.
 */
using System;
using System.Globalization;
using System.Threading;
using CustomControls;
using Xunit;

namespace Tests.CustomControls
{
    public class ConversionTests
    {
        /// <summary>
        /// InCulture sets the thread culture only while f runs and restores it in finally even if f
        /// throws. This way parsing and formatting results depend neither on the machine's culture
        /// nor on a culture left behind by another test.
        /// </summary>
        private static T InCulture<T>(string culture, Func<T> f)
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
            try { return f(); } finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void MoneyTextConvertsBackToItsAmountAndJunkGivesZero()
        {
            // In en-US, the dollar sign and group separator are accepted, and parentheses mark a
            // negative amount, so "(5.00)" gives -5.
            Assert.Equal(1234.50m, InCulture("en-US", () => HelperMethods.ConvertToDecimal("$1,234.50")));
            Assert.Equal(-5m, InCulture("en-US", () => HelperMethods.ConvertToDecimal("(5.00)")));
            // These calls run in the current culture. Text, DBNull and NaN all give 0 rather than
            // throwing.
            Assert.Equal(0m, HelperMethods.ConvertToDecimal("abc"));
            Assert.Equal(0m, HelperMethods.ConvertToDecimal(DBNull.Value));
            Assert.Equal(0m, HelperMethods.ConvertToDecimal(double.NaN));
        }

        [Fact]
        public void ConvertToIntKeepsTheWholePartAndGivesZeroOutsideTheIntRange()
        {
            // The whole part is kept without rounding: "12.7" gives 12, not 13, and -3.9m gives
            // -3, toward zero.
            Assert.Equal(12, InCulture("en-US", () => HelperMethods.ConvertToInt("12.7")));
            Assert.Equal(-3, HelperMethods.ConvertToInt(-3.9m));
            // 99999999999 is larger than int.MaxValue (2147483647), so the result is 0 instead of
            // an overflow.
            Assert.Equal(0, HelperMethods.ConvertToInt("99999999999"));
        }

        [Fact]
        public void UnreadableDatesGiveMinValue()
        {
            Assert.Equal(DateTime.MinValue, HelperMethods.ConvertToDateTime("not a date"));
            Assert.Equal(DateTime.MinValue, HelperMethods.ConvertToDateTime(DBNull.Value));
            Assert.Equal(new DateTime(2024, 3, 10, 14, 5, 0), HelperMethods.ConvertToDateTime("2024-03-10 14:05"));
        }

        [Fact]
        public void DayAndMonthBoundsCoverWholeDays()
        {
            var t = new DateTime(2024, 2, 29, 14, 22, 31);
            Assert.Equal(new DateTime(2024, 2, 29), HelperMethods.BeginOfTheDay(t));
            // EndOfTheDay stops at whole seconds, 23:59:59, not at the last tick before midnight.
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), HelperMethods.EndOfTheDay(t));
            Assert.Equal(new DateTime(2024, 2, 1), HelperMethods.BeginOfTheMonth(t));
        }

        [Fact]
        public void MoneyStringsCarryTheSignOnlyOutsideListsAndEnUsStaysEnUs()
        {
            Assert.Equal("$1,234.50", InCulture("en-US", () => HelperMethods.ConvertToMoneyString("1234.5")));
            // ConvertToMoneyString adds the currency sign and the LTV form does not. The en-US
            // helper keeps "1,234.50" even under fr-FR, which would otherwise format it as "1
            // 234,50".
            Assert.Equal("1,234.50", InCulture("en-US", () => HelperMethods.ConvertToMoneyStringLTV(1234.5m)));
            Assert.Equal("1,234.50", InCulture("fr-FR", () => HelperMethods.ConvertToDecimalToENUSString(1234.5m)));
        }

        [Fact]
        public void IsDecimalAcceptsPackCountsButNotBlankOrText()
        {
            Assert.Equal(HelperMethods.TypeCheckReturn.Decimal, HelperMethods.isDecimal("6"));
            // A blank or whitespace string is NotDecimal rather than zero.
            Assert.Equal(HelperMethods.TypeCheckReturn.NotDecimal, HelperMethods.isDecimal(" "));
            Assert.Equal(HelperMethods.TypeCheckReturn.NotDecimal, HelperMethods.isDecimal("6a"));
        }

        [Fact]
        public void UpcaNeedsTwelveDigitsWithTheRightCheckDigit()
        {
            // By the UPC-A rule, the odd-position digits 0+2+4+6+8+0 = 20 are tripled to 60, and
            // the even-position digits 1+3+5+7+9 = 25 are added, giving 85. The check digit is (10
            // - 85 mod 10) mod 10 = 5, so "…905" passes and "…904" fails.
            Assert.True(HelperMethods.isUPCA("012345678905"));
            Assert.False(HelperMethods.isUPCA("012345678904"));
            // Eleven digits, or a letter in the check place, fail before any check digit is
            // computed.
            Assert.False(HelperMethods.isUPCA("01234567890"));
            Assert.False(HelperMethods.isUPCA("01234567890X"));
        }
    }
}
