/*
 * Groups string constants for request fields: card types, print control codes, tender types and
 * transaction types. Each class only holds static readonly strings and is not an enum, so the
 * values travel as plain text and nothing stops a caller from sending some other string.
 */
using System;

namespace CWSWrapper
{
    /// <summary>
    /// The casing is mixed: DEFAULT is "Default" while the EBT values are upper case with
    /// underscores. Use the constants rather than retyping the text.
    /// </summary>
    public class CardType
    {
        public static readonly String DEFAULT = "Default";
        public static readonly String CREDIT = "Credit";
        public static readonly String DEBIT = "Debit";
        public static readonly String EBT_CASH_BENEFIT = "EBT_CASH_BENEFIT";
        public static readonly String EBT_FOOD_STAMP = "EBT_FOOD_STAMP";
    }

    /// <summary>
    /// Each code has three characters: a tilde, the digit 0 or 1, and a letter. Matching ON/OFF
    /// pairs share the letter and differ only in the digit, as ~1B and ~0B do.
    /// </summary>
    public class PrintControl
    {
        public static readonly String BASE64 = "~0i";
        public static readonly String SIGBIN = "~0S";
        public static readonly String NEWLINE = "~0A";
        public static readonly String CENTER = "~0C";
        public static readonly String LEFT = "~0L";
        public static readonly String RIGHT = "~0R";
        public static readonly String BIG_ON = "~1B";
        public static readonly String BIG_OFF = "~0B";
        public static readonly String BOLD_ON = "~1E";
        public static readonly String BOLD_OFF = "~0E";
        public static readonly String FORM_FEED = "~0F";
    }

    public class TenderType
    {
        public static readonly String CASH = "CASH";
        public static readonly String CARD = "CARD";
    }

    /// <summary>
    /// Each value is the same text as its field name, so LINKED_REFUND holds "LINKED_REFUND".
    /// Compare incoming values against these strings exactly.
    /// </summary>
    public class TransactionType
    {
        public static readonly String SALE = "SALE";
        public static readonly String LINKED_REFUND = "LINKED_REFUND";
        public static readonly String STANDALONE_REFUND = "STANDALONE_REFUND";
        public static readonly String VOID = "VOID";
        public static readonly String PRE_AUTH = "PRE_AUTH";
        public static readonly String PRE_AUTH_INCREMENT = "PRE_AUTH_INCREMENT";
        public static readonly String PRE_AUTH_COMPLETE = "PRE_AUTH_COMPLETE";
        public static readonly String PRE_AUTH_DELETE = "PRE_AUTH_DELETE";
        public static readonly String MONEY_TRANSFER_OCT = "MONEY_TRANSFER_OCT";
        public static readonly String TIP_ADJUST = "TIP_ADJUST";
        public static readonly String BALANCE_INQUIRY = "BALANCE_INQUIRY";
        public static readonly String OCT_FUNDING = "OCT_FUNDING";
        public static readonly String CASH_ADVANCE = "CASH_ADVANCE";
    }
}
