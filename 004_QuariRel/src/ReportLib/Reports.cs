/*
 * The program's Crystal reports: each class is one report layout that runs with the parameter
 * fields its viewer hands it (see frmQuariRel.GetReport for the fields each one takes).
 */
using CrystalDecisions.CrystalReports.Engine;

namespace ReportLib.Reports
{
    /// <summary>Customers with their subscriptions (@SortBy, @NoItemList = 1).</summary>
    public class CustomerListing : ReportClass
    {
    }

    /// <summary>Customers with their subscribed items (@SortBy, @NoItemList = 0).</summary>
    public class CustomerListingByItem : ReportClass
    {
    }

    /// <summary>Transactions of one customer store (@CustomerID, @CustomerStoreId, @showDetails).</summary>
    public class TransactionStatement : ReportClass
    {
    }

    /// <summary>SKUs on special order or subscription, selected by @Query.</summary>
    public class SkusOnSpecialOrder : ReportClass
    {
    }
}
