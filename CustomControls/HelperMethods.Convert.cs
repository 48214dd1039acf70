/*
 * HelperMethods, conversions: values read from grids, text boxes and database columns turned into
 * numbers and dates (anything that does not convert gives 0 or DateTime.MinValue, never an
 * error), day and month bounds, money text, tax factors and code checks (UPC-A).
 */
using System;
using System.Globalization;

namespace CustomControls
{
    public static partial class HelperMethods
    {
        public enum TypeCheckReturn
        {
            NotDecimal,
            Decimal
        }

        private static readonly CultureInfo enUS = CultureInfo.CreateSpecificCulture("en-US");

        /// <summary>A number from a value or text (money signs, group separators and (negatives) allowed); 0 otherwise.</summary>
        public static decimal ConvertToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is IConvertible && !(value is string) && !(value is DateTime) && !(value is bool))
            {
                try { return Convert.ToDecimal(value, CultureInfo.InvariantCulture); } catch (Exception ex) when (ex is OverflowException || ex is InvalidCastException) { return 0m; }
            }
            string text = value.ToString().Trim();
            decimal result;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result)) return result;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result)) return result;
            return 0m;
        }

        /// <summary>The whole part of ConvertToDecimal(value) (12.7 gives 12); 0 when outside the int range.</summary>
        public static int ConvertToInt(object value)
        {
            decimal d = decimal.Truncate(ConvertToDecimal(value));
            return d < int.MinValue || d > int.MaxValue ? 0 : (int)d;
        }

        /// <summary>A date from a value or text (this culture, then the invariant one); DateTime.MinValue otherwise.</summary>
        public static DateTime ConvertToDateTime(object value)
        {
            if (value is DateTime) return (DateTime)value;
            if (value == null || value is DBNull) return DateTime.MinValue;
            DateTime result;
            string text = value.ToString().Trim();
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result)) return result;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) return result;
            return DateTime.MinValue;
        }

        public static DateTime BeginOfTheDay(DateTime date)
        {
            return date.Date;
        }

        /// <summary>The last second of the day: 23:59:59.</summary>
        public static DateTime EndOfTheDay(DateTime date)
        {
            return date.Date.AddDays(1).AddSeconds(-1);
        }

        public static DateTime BeginOfTheMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1, 0, 0, 0, date.Kind);
        }

        /// <summary>An amount as money in this culture, with its currency sign: 1234.5 gives $1,234.50 in en-US.</summary>
        public static string ConvertToMoneyString(object value)
        {
            return ConvertToDecimal(value).ToString("C2", CultureInfo.CurrentCulture);
        }

        /// <summary>An amount for a list column: two decimals and group separators, no currency sign, so columns sort and sum.</summary>
        public static string ConvertToMoneyStringLTV(object value)
        {
            return ConvertToDecimal(value).ToString("N2", CultureInfo.CurrentCulture);
        }

        /// <summary>An amount written the en-US way whatever the culture: 1234.5 gives 1,234.50.</summary>
        public static string ConvertToDecimalToENUSString(decimal value)
        {
            return value.ToString("N2", enUS);
        }

        /// <summary>Whether text is a number in this culture ("6", "1.5"); blank is not.</summary>
        public static TypeCheckReturn isDecimal(string text)
        {
            decimal d;
            return !string.IsNullOrWhiteSpace(text) && decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out d)
                ? TypeCheckReturn.Decimal : TypeCheckReturn.NotDecimal;
        }

        /// <summary>Whether code is a UPC-A: 12 digits whose last digit is the check digit of the first 11.</summary>
        public static bool isUPCA(string code)
        {
            if (code == null || code.Length != 12) return false;
            int sum = 0;
            for (int i = 0; i < 12; i++)
            {
                if (code[i] < '0' || code[i] > '9') return false;
                if (i < 11) sum += (code[i] - '0') * (i % 2 == 0 ? 3 : 1);
            }
            return (10 - sum % 10) % 10 == code[11] - '0';
        }

        /// <summary>
        /// The factor that turns a SKU's price into the price shown: 1 + the store's tax rates (settings
        /// TaxRate1..3, in percent) for the taxes the SKU is taxable for, when the SKU's price is shown
        /// with tax included; otherwise 1.
        /// </summary>
        public static decimal getRatePriceIncludeTax(bool priceIncludeTax, bool taxable1, bool taxable2, bool taxable3)
        {
            if (!priceIncludeTax) return 1m;
            decimal rate = 0m;
            if (taxable1) rate += ConvertToDecimal(getLocalSettings("TaxRate1"));
            if (taxable2) rate += ConvertToDecimal(getLocalSettings("TaxRate2"));
            if (taxable3) rate += ConvertToDecimal(getLocalSettings("TaxRate3"));
            return 1m + rate / 100m;
        }
    }
}
