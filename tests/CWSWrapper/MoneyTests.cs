/*
 * Checks two rules of Money. First, value and amount read and write one stored number, and
 * minor-unit text containing a decimal point gives 0. Second, an unknown currency code reads back
 * as "UNKNOWN". It also checks that ToSimpleString turns a null bool? into "false".
 */
using CWSWrapper;
using Xunit;

namespace Tests.CWSWrapper
{
    public class MoneyTests
    {
        [Fact]
        public void AmountAndValueShareOneAmountAndBadTextGivesZero()
        {
            var m = new Money(CurrencyCode.USD, "1050");
            Assert.Equal(1050, m.value);
            m.value = 7;
            Assert.Equal(7, m.amount);
            Assert.Equal(0, new Money(CurrencyCode.USD, "10.50").getAmountInMinorUnits());
            Assert.Equal("USD", m.currencyCode);
            m.currencyCode = "nonsense";
            Assert.Equal("UNKNOWN", m.currencyCode);
        }

        [Fact]
        public void NullableBoolReadsNullAsFalse()
        {
            Assert.Equal("false", ((bool?)null).ToSimpleString());
            Assert.Equal("true", ((bool?)true).ToSimpleString());
        }
    }
}
