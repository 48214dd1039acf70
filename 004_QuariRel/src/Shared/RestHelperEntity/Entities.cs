/*
 * Records the module fills from its own database or grids: customer details, cycle-sheet figures,
 * receiving and reconcile grid rows, SKU prices, imported subscribers, subscription issues and
 * transaction lines, and the number and GUID of a new order.
 */
namespace QuariRel.Shared.RestHelperEntity
{
    /// <summary>A customer row as text, plus the subscription flags read as bools.</summary>
    public class CustomerDetailsResponse
    {
        public string Active { get; set; }
        public string Address { get; set; }
        public string AR { get; set; }
        public string ARLimit { get; set; }
        public string AutoEmailInvoice { get; set; }
        public string AutoPrintGiftReceipt { get; set; }
        public string AutoPrintPackingSlip { get; set; }
        public string AutoSMSTextInvoice { get; set; }
        public bool BagBoard { get; set; }
        public bool BulkEmails { get; set; }
        public bool CardVarAll { get; set; }
        public string CellPhone { get; set; }
        public string City { get; set; }
        public string Company { get; set; }
        public string ContactMethod { get; set; }
        public string Country { get; set; }
        public string CustomerID { get; set; }
        public string CustomerNameWithCompany { get; set; }
        public string CustomerTypeID { get; set; }
        public string CustomerTypeName { get; set; }
        public string CustomerWebID { get; set; }
        public string CustomInterestRate { get; set; }
        public string Email { get; set; }
        public string EmailList { get; set; }
        public string EmailType { get; set; }
        public string EmailVerified { get; set; }
        public string Fax { get; set; }
        public string FirstName { get; set; }
        public string FirstSaleClerkId { get; set; }
        public string FirstSaleClerkStoreId { get; set; }
        public string FirstSaleStoreId { get; set; }
        public string GroupName { get; set; }
        public bool IncVarAll { get; set; }
        public string LastDate { get; set; }
        public string LastEmailARDate { get; set; }
        public string LastName { get; set; }
        public string LastPaidToArDate { get; set; }
        public string LastResetRevenue { get; set; }
        public string LastUpdatedByClerkId { get; set; }
        public string LastUpdatedByClerkStoreId { get; set; }
        public string LastUpdateTime { get; set; }
        public string LastUpdateTimeInfo { get; set; }
        public string LastUpdateTimeTransaction { get; set; }
        public string LicenseExpiration { get; set; }
        public string MailingList { get; set; }
        public bool MainCvr { get; set; }
        public string MemberID { get; set; }
        public string MemberSince { get; set; }
        public string Notes { get; set; }
        public string Notifier { get; set; }
        public string NumTransactions { get; set; }
        public string PassHolder { get; set; }
        public string Phone1 { get; set; }
        public string Phone1Ext { get; set; }
        public string Phone2 { get; set; }
        public string Phone2Ext { get; set; }
        public string Picture { get; set; }
        public string Points { get; set; }
        public string PostalZip { get; set; }
        public bool PostSubIssues { get; set; }
        public string ProvState { get; set; }
        public string rowguid { get; set; }
        public string SalesClerk { get; set; }
        public string Salutation { get; set; }
        public string SearchText { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingCounty { get; set; }
        public string ShippingPostalZip { get; set; }
        public string ShippingProvState { get; set; }
        public string SinceDate { get; set; }
        public string SMSList { get; set; }
        public bool StdVarAll { get; set; }
        public string StoreCredit { get; set; }
        public string StoreID { get; set; }
        public string SubCustomerOnly { get; set; }
        public bool SubEmails { get; set; }
        public string SubGroupName { get; set; }
        public bool SubscriptionAddOns { get; set; }
        public bool Suspended { get; set; }
        public string SysTimeStamp { get; set; }
        public string Tax1Exempt { get; set; }
        public string Tax1Number { get; set; }
        public string Tax2Exempt { get; set; }
        public string Tax2Number { get; set; }
        public string Tax3Exempt { get; set; }
        public string Tax3Number { get; set; }
        public string TotalCost { get; set; }
        public string TotalProfit { get; set; }
        public string TotalReturnsValue { get; set; }
        public string TotalRevenue { get; set; }
        public string UseCustomInterestRate { get; set; }
    }

    /// <summary>Sales and stock figures of one issue for the cycle sheet, with the derived totals and percentages.</summary>
    public class CycleSheetData
    {
        public string _IssueNumber { get; set; }
        public string _ItemNumber { get; set; }
        public string _RecDate { get; set; }
        public int _QtyOrd { get; set; }
        public int _QtyRec { get; set; }
        public int _RackQty { get; set; }
        public int _SubQty { get; set; }
        public int _BackIssue { get; set; }
        public int _Week1InvOnHand { get; set; }
        public int _Week1OffRackSold { get; set; }
        public int _Week1SubSold { get; set; }
        public int _Week1SOSold { get; set; }
        public int _Week1TransOut { get; set; }
        public int _Week2InvOnHand { get; set; }
        public int _Week2OffRackSold { get; set; }
        public int _Week2SubSold { get; set; }
        public int _Week2SOSold { get; set; }
        public int _Week2TransOut { get; set; }
        public int _Week3InvOnHand { get; set; }
        public int _Week3OffRackSold { get; set; }
        public int _Week3SubSold { get; set; }
        public int _Week3SOSold { get; set; }
        public int _Week3TransOut { get; set; }
        public int _Week4InvOnHand { get; set; }
        public int _Week4OffRackSold { get; set; }
        public int _Week4SubSold { get; set; }
        public int _Week4SOSold { get; set; }
        public int _Week4TransOut { get; set; }
        public int _Week5InvOnHand { get; set; }
        public int _Week5OffRackSold { get; set; }
        public int _Week5SubSold { get; set; }
        public int _Week5SOSold { get; set; }
        public int _Week5TransOut { get; set; }
        public int _OtherInvOnHand { get; set; }
        public int _OtherOffRackSold { get; set; }
        public int _OtherSubSold { get; set; }
        public int _OtherSOSold { get; set; }
        public int _OtherTransOut { get; set; }
        public int _RackSalesValue { get; set; }
        public int _SubSalesValue { get; set; }
        public int _SOSalesValue { get; set; }
        public int _TotalSalesValue { get; set; }
        public int _TransOutValue { get; set; }
        public int _InvAdjValue { get; set; }
        public int _UnsoldValue { get; set; }
        public int _ComtdQtyValue { get; set; }
        public decimal _RackSalesPercentValue { get; set; }
        public decimal _SubSalesPercentValue { get; set; }
        public decimal _SOSalesPercentValue { get; set; }
        public decimal _TotalSalesPercentValue { get; set; }
    }

    /// <summary>One line of the weekly invoice being received.</summary>
    public class ReceivingEntry
    {
        public string ItemNumber { get; set; }
        public string Sku { get; set; }
        public string Description { get; set; }
        public string PONumber { get; set; }
        public int Qty { get; set; }
        public int QtyRec { get; set; }
        public int Short { get; set; }
        public int Damaged { get; set; }
        public int Overship { get; set; }
        public int SubRem { get; set; }
        public int SpecRem { get; set; }
        public int OrderMore { get; set; }
        public string Cost { get; set; }
        public string Price { get; set; }
        public string RMSPrice { get; set; }
        public bool Closed { get; set; }
    }

    /// <summary>One line of the invoice being reconciled, with the old and new reorder and restock levels.</summary>
    public class ReconCileGridEntity
    {
        public string ItemNumber { get; set; }
        public string Sku { get; set; }
        public string Description { get; set; }
        public string PONumber { get; set; }
        public int Qty { get; set; }
        public string Cost { get; set; }
        public string Price { get; set; }
        public string TotalCost { get; set; }
        public int ReorderPointOldQty { get; set; }
        public int ReorderPointNewQty { get; set; }
        public int RestockLevelOldMinQty { get; set; }
        public int RestockLevelNewMinQty { get; set; }
        public int RestockLevelOldMaxQty { get; set; }
        public int RestockLevelNewMaxQty { get; set; }
        public int StoreId { get; set; }
        public bool Accept { get; set; }
    }

    /// <summary>A SKU with its cost, prices and tax flags.</summary>
    public class SkuDetails
    {
        public string _Sku { get; set; }
        public string _Description { get; set; }
        public decimal _AvgCost { get; set; }
        public decimal _Price1 { get; set; }
        public decimal _CurrentPrice { get; set; }
        public bool _Taxable1 { get; set; }
        public bool _Taxable2 { get; set; }
        public bool _Taxable3 { get; set; }
    }

    /// <summary>One row of an imported subscriber list.</summary>
    public class Subscriber
    {
        public string MemberID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string SeriesCode { get; set; }
        public string SeriesName { get; set; }
    }

    /// <summary>One issue of a series to put on a customer's subscription or special order.</summary>
    public class SubscriptionItems
    {
        public string Id { get; set; }
        public string _Id { get; set; }
        public bool IsChecked { get; set; }
        public string Description { get; set; }
        public string SeriesNo { get; set; }
        public string Sku { get; set; }
        public string Price { get; set; }
        public string FocDate { get; set; }
        public string ShipDate { get; set; }
        public bool IsAdjustOrder { get; set; }
        public int Qty { get; set; }
    }

    /// <summary>One transaction line to insert; the numbers are kept as the text they were read as.</summary>
    public class TransactionDetails
    {
        public string TransactionGUID { get; set; }
        public int lineNumer { get; set; }
        public int customerStoreID { get; set; }
        public string Sku { get; set; }
        public string Description { get; set; }
        public string Qty { get; set; }
        public string AvgCost { get; set; }
        public string Price { get; set; }
        public string SystemPrice { get; set; }
    }

    /// <summary>The GUID and number of a newly inserted transaction.</summary>
    public class CommonOrderResponse
    {
        public string TransactionID { get; set; }
        public int TransactionNumber { get; set; }
    }
}
