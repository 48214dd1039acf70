/*
 * Holds one process-wide set of current-customer details in private static fields. Each field is
 * exposed as a read-only property and written only through its matching Set method. There is one
 * copy shared by every caller, so the last Set call wins for all readers. Nothing is validated or
 * reset automatically: until set, strings read null, ints 0 and bools false. The class also closes
 * open forms by name and lists transaction types with fixed numeric codes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuariRel;

namespace QuariRel
{
    /// <summary>
    /// Abstract and all static, so there is no instance, and the stored values last for the whole
    /// application run unless overwritten.
    /// </summary>
    public abstract class CustomerInfo
    {
        /// <summary>
        /// These are backing fields for the properties below. Only the Set methods in this class
        /// write them, so outside code cannot assign a property directly.
        /// </summary>
        private static string theCustomerName;
        private static string theCustomerAcctNo;
        private static string theCustomerEmail;
        private static string theVariantMgtSku;
        private static string theVariantMgtId;
        private static string theCallFrom;
        /// <summary>
        /// theIsStdVar and theIsCardVar are independent flags, and nothing here stops both being
        /// true at once or resets one when the other changes.
        /// </summary>
        private static bool theIsStdVar;
        private static bool theIsCardVar;
        private static bool thePostSubIssues;
        private static string theSeriesId;
        /// <summary>
        /// theStoreID and theCustomerTypeID start at 0, so a reader cannot tell a value that was
        /// never set from a stored 0.
        /// </summary>
        private static int theStoreID;
        private static int theCustomerTypeID;
        private static string theSalutation;
        private static string theCompany;
        private static string theAddress;
        private static string theCity;
        private static string theProvState;
        private static string thePostalZip;
        private static string theCountry;
        /// <summary>
        /// The shipping fields are kept apart from the billing address fields above, and setting
        /// one group never copies into or clears the other.
        /// </summary>
        private static string theShippingAddress;
        private static string theShippingCity;
        private static string theShippingProvState;
        private static string theShippingPostalZip;
        private static string theShippingCountry;
        private static string theOrderId;
        private static string theCustomerDelSubsIDs;
        private static string thelicenseKey;
        /// <summary>
        /// Each getter reads its field on every access, so it returns the latest Set value. A
        /// caller that copied the value earlier keeps the old one.
        /// </summary>
        public static string CustomerName => theCustomerName;
        public static string CustomerAcctNo => theCustomerAcctNo;
        public static string CustomerEmail => theCustomerEmail;
        public static string VariantMgtSku => theVariantMgtSku;
        public static string VariantMgtId => theVariantMgtId;
        public static string CallFrom => theCallFrom;
        public static bool IsStdVar => theIsStdVar;
        public static bool IsCardVar => theIsCardVar;
        public static bool PostSubIssues => thePostSubIssues;
        public static string SeriesId => theSeriesId;
        public static int StoreID => theStoreID;
        public static int CustomerTypeID => theCustomerTypeID;
        public static string Salutation => theSalutation;
        public static string Company => theCompany;
        public static string Address => theAddress;
        public static string City => theCity;
        public static string ProvState => theProvState;
        public static string PostalZip => thePostalZip;
        public static string Country => theCountry;
        public static string ShippingAddress => theShippingAddress;
        public static string ShippingCity => theShippingCity;
        public static string ShippingProvState => theShippingProvState;
        public static string ShippingPostalZip => theShippingPostalZip;
        public static string ShippingCountry => theShippingCountry;
        public static string OrderId => theOrderId;
        public static string CustomerDelSubsIDs => theCustomerDelSubsIDs;
        public static string licenseKey => thelicenseKey;

        /// <summary>
        /// Each setter replaces the value exactly as given, with no trimming, null check or length
        /// limit, and passing null clears it.
        /// </summary>
        public static void SetCustomerName(string Value)
        {
            theCustomerName = Value;
        }

        public static void SetCustomerAcctNo(string Value)
        {
            theCustomerAcctNo = Value;
        }

        public static void SetCustomerEmail(string Value)
        {
            theCustomerEmail = Value;
        }

        public static void SetVariantMgtSku(string Value)
        {
            theVariantMgtSku = Value;
        }

        public static void SetVariantMgtId(string Value)
        {
            theVariantMgtId = Value;
        }

        public static void SetCallFrom(string Value)
        {
            theCallFrom = Value;
        }

        public static void SetIsStdVar(bool Value)
        {
            theIsStdVar = Value;
        }

        public static void SetIsCardVar(bool Value)
        {
            theIsCardVar = Value;
        }

        public static void SetPostSubIssues(bool Value)
        {
            thePostSubIssues = Value;
        }

        public static void SetSeriesId(string Value)
        {
            theSeriesId = Value;
        }

        public static void SetStoreID(int Value)
        {
            theStoreID = Value;
        }

        public static void SetCustomerTypeID(int Value)
        {
            theCustomerTypeID = Value;
        }

        public static void SetSalutation(string Value)
        {
            theSalutation = Value;
        }

        public static void SetCompany(string Value)
        {
            theCompany = Value;
        }

        public static void SetAddress(string Value)
        {
            theAddress = Value;
        }

        public static void SetCity(string Value)
        {
            theCity = Value;
        }

        public static void SetProvState(string Value)
        {
            theProvState = Value;
        }

        public static void SetPostalZip(string Value)
        {
            thePostalZip = Value;
        }

        public static void SetCountry(string Value)
        {
            theCountry = Value;
        }

        public static void SetShippingAddress(string Value)
        {
            theShippingAddress = Value;
        }

        public static void SetShippingCity(string Value)
        {
            theShippingCity = Value;
        }

        public static void SetShippingProvState(string Value)
        {
            theShippingProvState = Value;
        }

        public static void SetShippingPostalZip(string Value)
        {
            theShippingPostalZip = Value;
        }

        public static void SetShippingCountry(string Value)
        {
            theShippingCountry = Value;
        }

        /// <summary>
        /// SetorderId fills OrderId; the lower-case o appears only in the method name.
        /// </summary>
        public static void SetorderId(string Value)
        {
            theOrderId = Value;
        }

        public static void SetCustomerDelSubsIDs(string Value)
        {
            theCustomerDelSubsIDs = Value;
        }

        /// <summary>
        /// Stores the key as given and does no checking of its own.
        /// </summary>
        public static void SetlicenseKey(string Value)
        {
            thelicenseKey = Value;
        }

        /// <summary>
        /// Closes every open form whose Name equals formName exactly, using case-sensitive ordinal
        /// comparison. A form named Main is never closed, so closeFormByName("Main") does nothing,
        /// and a name that matches no form also does nothing. If several open forms share the name,
        /// all of them close.
        /// </summary>
        public static void closeFormByName(string formName)
        {
            // The open forms are copied to an array first because closing a form removes it from
            // Application.OpenForms, and changing that collection while enumerating it would
            // throw.
            var toClose = Application.OpenForms.Cast<Form>().ToArray();
            foreach (var form in toClose)
                if (form.Name != "Main" && form.Name == formName)
                    form.Close();
        }

        /// <summary>
        /// Codes are explicit and leave gaps (for example 2, 4 to 6, 9 and 10), so reordering
        /// members changes nothing, but editing a number changes that member's meaning. Casting an
        /// unlisted int such as 2 to this type gives an unnamed value, not an error.
        /// </summary>
        public enum TransactionType
        {
            Invoice = 1,
            Payment = 3,
            Void = 7,
            Interest = 8,
            Paid_In = 11,
            Paid_Out = 12,
            /// <summary>
            /// The G_C members use the consecutive codes 101 to 106, and a new member in this group
            /// would need a code outside that run or would collide with one of them.
            /// </summary>
            G_C_Issue = 101,
            G_C_Redeem = 102,
            G_C_Refill = 103,
            G_C_Cancel = 104,
            G_C_Promo_Issue = 105,
            G_C_Promo_Refill = 106,
            Layaway = 201,
            Quotation = 202,
            Special_Order = 203,
            Park = 205,
            Gift_Registry = 206,
            Subscription = 210,
            Reservation = 211,
            Web_Order = 220,
            Work_Order = 221,
            Cancelled_Order = 254
        }
    }
}
