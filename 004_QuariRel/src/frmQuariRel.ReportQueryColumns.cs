/*
 * Builds the filter setup for the chosen report and stores it in the form's shared fields.
 * getQueryColumnList resets those fields, then picks one branch by report name: receiving reports,
 * open purchase orders, the four customer reports, or the report named after transaction type 203.
 * Each branch adds column entries to QueryColumnList and sets QueryTable, the FROM/JOIN text. Some
 * branches also set a default QueryString with its display text, or a WhereQuery. Each entry is a
 * four-string array: a label, a SQL expression, a one-letter type code, and either an empty string
 * or a SQL query that returns distinct values as QueryColumn.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Http;
using CustomControls;
using System.Linq;
using Newtonsoft.Json;
namespace QuariRel
{
	public partial class frmQuariRel : Form
	{
		/// <summary>
		/// Any code that reads QueryColumnList, QueryString, QueryStringToDisplay, WhereQuery or
		/// QueryTable must call this first. The hand-written entries are added first, and
		/// HelperMethods.getQueryColumnList then appends more entries for a table name and the
		/// alias that table has in QueryTable.
		/// </summary>
		internal void getQueryColumnList(string reportName)
		{
			// Every field except QueryTable is reset here. QueryTable is assigned only inside a
			// matching branch, so a report name that matches no branch keeps the QueryTable from
			// the previous call.
			QueryColumnList.Clear();
			QueryString = "";
			QueryStringToDisplay = "";
			WhereQuery = "";
			// Later tests read this field rather than the parameter. A null reportName throws
			// NullReferenceException at the first StartsWith call.
			selectedreport = reportName;
			// Reports whose names start with "Receiving" get sku-level columns. "Received Purchase
			// Orders Summary" gets only the order-level entries: Order Name, PO Vendor, Invoice
			// Number, Posted, and the InventoryOrders entries added by the helper.
			if(selectedreport.StartsWith("Receiving") || selectedreport=="Received Purchase Orders Summary")
			{
				// Both receiving variants start with a filter that keeps posted receiving rows
				// only, and QueryStringToDisplay holds the text shown for it. The other reports
				// leave both fields as the empty strings set above.
				QueryString = "(iorr.posted = 1)";
				QueryStringToDisplay = "Posted Only";
				QueryColumnList.Add(new string[] {"Order Name", "o.inventoryOrderName", "C",""});
				if(selectedreport.StartsWith("Receiving")){
				QueryColumnList.Add(new string[] {"Qty Received", "iorr.QtyReceived" , "N",""});
				QueryColumnList.Add(new string[] {"Qty On Hand as of now", "i.qtyonhand" , "N",""});
				// The three Inventory quantities are added in SQL. Inventory is a LEFT JOIN, so a
				// receiving row with no matching Inventory row gives NULL rather than 0, because
				// NULL plus any number is NULL.
				QueryColumnList.Add(new string[] {"QOH+Hold+IT as of now", "i.QtyOnhand+i.QtyCommitted+i.QtyIT" , "N",""});
				QueryColumnList.Add(new string[] {"Vendor", "v.Vendor" , "C",""});
				// The text before <REPLACEQUERY> names the vendors column. The tagged text is a
				// predicate template that uses REPLACEWHERE twice and joins the two parts with
				// union all. A sku therefore matches if either its own vendor or any of its
				// SkuAlternateVendors rows meets the same vendor condition.
				QueryColumnList.Add(new string[] {"Alternate Vendor", "Vendor<REPLACEQUERY>(s.sku in (select sku from skus with (nolock) where vendorid in (select vendorid from vendors with (nolock) where REPLACEWHERE" +
						") union all select sku from SkuAlternateVendors with (nolock) where vendorid in (select vendorid from vendors with (nolock) where REPLACEWHERE)))</REPLACEQUERY>", "C",
						"select distinct vendor as QueryColumn from vendors order by vendor"});
				// Same template form as Alternate Vendor: the sku matches when its AttributeSetID
				// belongs to an AttributeSets row that meets the REPLACEWHERE condition.
				QueryColumnList.Add(new string[] {"Attribute Set Name", "AttributeSetName<REPLACEQUERY>(s.AttributeSetID in (select AttributeSetID from AttributeSets" +
						" WITH (NOLOCK) where REPLACEWHERE))</REPLACEQUERY>", "C",
						"select distinct AttributeSetName as QueryColumn from AttributeSets order by AttributeSetName"});
				QueryColumnList.Add(new string[] {"Sku", "iorr.sku" , "C",""});
				QueryColumnList.Add(new string[] {"Main Sku", "DBO.GetMainSku(iorr.sku)" , "C",""});
				QueryColumnList.Add(new string[] {"Sku Description", "s.[Description]" , "C",""});
				QueryColumnList.Add(new string[] {"Product Number", "s.ProductNumber" , "C",""});
				QueryColumnList.Add(new string[] {"Product Type", "s.ProductType" , "C",""});
				QueryColumnList.Add(new string[] {"Unit Name", "s.UnitName" , "C",""});
				// The display expression calls a department function on classID. The tagged
				// template instead filters s.classID through a Classes subquery, so the condition
				// on a department name becomes a set of class ids.
				QueryColumnList.Add(new string[] {"Department", "dbo.getDepartmentName(classID)<REPLACEQUERY>s.classID in (select classID from Classes with (nolock) where REPLACEWHERE)</REPLACEQUERY>", "C",
						"select distinct dbo.getDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getDepartmentName(classID)"});
				QueryColumnList.Add(new string[] {"Sub Department", "dbo.getSubDepartmentName(classID)<REPLACEQUERY>s.classID in (select classID from Classes with (nolock) where REPLACEWHERE)</REPLACEQUERY>", "C",
						"select distinct dbo.getSubDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getSubDepartmentName(classID)"});
				QueryColumnList.Add(new string[] {"Department Full Name", "s.DepartmentFullName" , "C",
						"select distinct DepartmentFullName as QueryColumn from skus order by DepartmentFullName"});
				// The first argument passed to ToLocalTime is null here. The customer reports pass
				// the value from HelperMethods.GetTimeZone() instead.
				QueryColumnList.Add(new string[] {"Sku Creation Date Time", "DBO.ToLocalTime(null,s.DateCreated)" , "D",""});
				QueryColumnList.Add(new string[] {"Sku Last Updated Time", "DBO.ToLocalTime(null,s.systimestamp)" , "D",""});
				QueryColumnList.Add(new string[] {"Sku Active", "s.[active]" , "B",""});
				// Gives 1 only when both conditions hold. For example, ManageStock=1 with
				// ProductType='Rental' gives 0, and a NULL ProductType also gives 0, because !=
				// against NULL is not true in SQL.
				QueryColumnList.Add(new string[] {"Manage Stock Products Only", "(case when (s.ManageStock=1 and s.ProductType!='Rental') then 1 else 0 end)" , "B",""});
				QueryColumnList.Add(new string[] {"Web Item", "(case when exists (select * FROM WebSkuByStores WITH (NOLOCK) where Sku=s.sku and ProductID>0) then 1 else 0 end)" , "B",""});
				// Gives 1 when either image source exists: a WebSkuByStores row for the sku with a
				// non-empty ProductImageUrl, or a DocumentImages row whose FileName equals the sku
				// and whose Description is 'SkusMainPicture'.
				QueryColumnList.Add(new string[] {"Has Image", "(case when exists (select * from WebSkuByStores with (nolock) where sku=s.sku and ProductImageUrl!='') or (exists (select filename from DocumentImages with (nolock) where [Description]='SkusMainPicture' and [FileName]= s.sku)) then 1 else 0 end)" , "B",""});
				QueryColumnList.Add(new string[] {"Season", "isnull([seasons].season,'')" , "C",
						"select distinct season as QueryColumn from seasons order by season"});
				}
				QueryColumnList.Add(new string[] {"PO Vendor", "DBO.GetVendorName(o.vendorid)" , "C",""});
				QueryColumnList.Add(new string[] {"Invoice Number", "iors.InvoicesNumber" , "C",""});
				QueryColumnList.Add(new string[] {"Posted", "iorr.posted" , "B",""});
				// The Skus join is present in QueryTable for both receiving variants, but only the
				// "Receiving" reports get the helper's Skus columns under alias s.
				if(selectedreport.StartsWith("Receiving")) CustomControls.HelperMethods.getQueryColumnList("Skus","s",QueryColumnList);
				CustomControls.HelperMethods.getQueryColumnList("InventoryOrders","o",QueryColumnList);
				// Receiving rows drive the query. Stores is the only INNER JOIN, so receiving rows
				// with no matching store are dropped, and the LEFT JOINs keep rows whose sku,
				// vendor, order or inventory is missing. Orders and receiving sets are matched on
				// both id and store id. Inventory is matched on sku, all four Dim aliases and
				// store, so quantities are per variant and per receiving store.
				QueryTable = "InventoryOrderReceiving iorr WITH (NOLOCK) LEFT JOIN Skus s WITH (NOLOCK) ON iorr.Sku = s.Sku LEFT JOIN Seasons WITH (NOLOCK) " +
						"on s.SeasonID = Seasons.SeasonID INNER JOIN Stores st WITH (NOLOCK) ON iorr.StoreID = st.StoreID LEFT JOIN Vendors v WITH (NOLOCK) ON s.VendorID = v.VendorID " +
						"left join InventoryOrders o WITH (NOLOCK) ON iorr.InventoryOrderID=o.InventoryOrderID and iorr.InventoryOrderStoreID=o.storeid " +
						"left join InventoryOrderReceivingSet iors WITH (NOLOCK) ON iors.InventoryOrderReceivingSetId = iorr.InventoryOrderReceivingSetId and iors.StoreId = iorr.InventoryOrderReceivingSetStoreId " +
						"LEFT JOIN Inventory i WITH(NOLOCK) ON iorr.SKU = i.SKU and iorr.Dim1Alias = i.Dim1Alias and iorr.Dim2Alias = i.Dim2Alias and iorr.Dim3Alias = i.Dim3Alias and iorr.Dim4Alias = i.Dim4Alias and iorr.storeid = i.storeid";
			}
			// This is not an else-if. A name starting with "PO On Order" cannot also start with
			// "Receiving", so the two branches never both run. This branch sets no default
			// QueryString.
			if(selectedreport.StartsWith("PO On Order"))
			{
				QueryColumnList.Add(new string[] {"Order Name", "o.inventoryOrderName", "C",""});
				// Unlike the receiving Vendor entry, this one carries a value-list query.
				QueryColumnList.Add(new string[] {"Vendor", "v.Vendor", "C",
						"select distinct vendor as QueryColumn from vendors order by vendor"});
				QueryColumnList.Add(new string[] {"Alternate Vendor", "Vendor<REPLACEQUERY>(s.sku in (select sku from skus with (nolock) where vendorid in (select vendorid from vendors with (nolock) where REPLACEWHERE" +
					") union all select sku from SkuAlternateVendors with (nolock) where vendorid in (select vendorid from vendors with (nolock) where REPLACEWHERE)))</REPLACEQUERY>", "C",
					"select distinct vendor as QueryColumn from vendors order by vendor"});
				QueryColumnList.Add(new string[] {"Attribute Set Name", "AttributeSetName<REPLACEQUERY>(s.AttributeSetID in (select AttributeSetID from AttributeSets" +
					" WITH (NOLOCK) where REPLACEWHERE))</REPLACEQUERY>", "C",
					"select distinct AttributeSetName as QueryColumn from AttributeSets order by AttributeSetName"});
				QueryColumnList.Add(new string[] {"Department", "dbo.getDepartmentName(classID)<REPLACEQUERY>s.classID in (select classID from Classes with (nolock) where REPLACEWHERE)</REPLACEQUERY>", "C",
					"select distinct dbo.getDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getDepartmentName(classID)"});
				QueryColumnList.Add(new string[] {"Sub Department", "dbo.getSubDepartmentName(classID)<REPLACEQUERY>s.classID in (select classID from Classes with (nolock) where REPLACEWHERE)</REPLACEQUERY>", "C",
					"select distinct dbo.getSubDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getSubDepartmentName(classID)"});
				QueryColumnList.Add(new string[] {"Department Full Name", "s.DepartmentFullName" , "C",
						"select distinct DepartmentFullName as QueryColumn from skus order by DepartmentFullName"});
				QueryColumnList.Add(new string[] {"Season", "isnull([seasons].season,'')" , "C",
					"select distinct season as QueryColumn from seasons order by season"});
				QueryColumnList.Add(new string[] {"Order Date", "o.OrderDate" , "D",""});
				QueryColumnList.Add(new string[] {"Shipping Date", "o.ShipDate" , "D",""});
				QueryColumnList.Add(new string[] {"Distribution Date", "o.DistributionDate" , "D",""});
				QueryColumnList.Add(new string[] {"Cancel Date", "o.CancelDate" , "D",""});
				CustomControls.HelperMethods.getQueryColumnList("InventoryOrders","o",QueryColumnList);
				// Order details drive the query. The INNER JOINs drop any detail whose order
				// (matched on id and store id) or sku is missing.
				QueryTable = "InventoryOrderDetails iod WITH (NOLOCK) inner join InventoryOrders o WITH (NOLOCK) on iod.InventoryOrderID=o.InventoryOrderID and iod.InventoryOrderStoreID=o.StoreID " +
					"inner join skus s WITH (NOLOCK) on iod.sku=s.sku LEFT JOIN Seasons WITH (NOLOCK) on s.SeasonID = Seasons.SeasonID LEFT JOIN Vendors v WITH (NOLOCK) ON s.VendorID = v.VendorID ";
			}
			// Matched by exact name. All four customer reports share the same columns and tables.
			if(selectedreport=="Customers Listing" || selectedreport=="Customers By Item" || selectedreport=="Customers By Revenue" || selectedreport=="Customers By Purchase Date")
			{
				QueryColumnList.Add(new string[] {"Full Name", "dbo.GetCustomerName(cust.CustomerId, cust.StoreId)" , "C",""});
				QueryColumnList.Add(new string[] {"First Name", "cust.FirstName" , "C",""});
				QueryColumnList.Add(new string[] {"Last Name", "cust.LastName" , "C",""});
				QueryColumnList.Add(new string[] {"Company", "cust.Company" , "C",""});
				QueryColumnList.Add(new string[] {"Salutation", "cust.Salutation" , "C",""});
				QueryColumnList.Add(new string[] {"Address", "cust.address" , "C",""});
				QueryColumnList.Add(new string[] {"City", "cust.City" , "C",""});
				QueryColumnList.Add(new string[] {"Province/State", "cust.ProvState" , "C",""});
				QueryColumnList.Add(new string[] {"Country", "cust.Country" , "C",""});
				QueryColumnList.Add(new string[] {"Postal/Zip", "cust.PostalZip" , "C",""});
				QueryColumnList.Add(new string[] {"Shipping City", "cust.ShippingCity" , "C",""});
				QueryColumnList.Add(new string[] {"Shipping State", "cust.ShippingProvState" , "C",""});
				QueryColumnList.Add(new string[] {"Shipping Country", "cust.ShippingCountry" , "C",""});
				QueryColumnList.Add(new string[] {"Shipping Postal/Zip", "cust.ShippingPostalZip" , "C",""});
				QueryColumnList.Add(new string[] {"Email Address", "cust.email" , "C",""});
				// The time zone value is converted to text and written into the SQL expression
				// each time this method runs. If GetTimeZone returns a new value, it takes effect
				// on the next call.
				QueryColumnList.Add(new string[] {"Last Transaction Date", "DBO.ToLocalTime(" + CustomControls.HelperMethods.GetTimeZone().ToString() + ",cust.LastDate)" , "D",""});
				QueryColumnList.Add(new string[] {"Customer Since", "DBO.ToLocalTime(" + CustomControls.HelperMethods.GetTimeZone().ToString() + ",cust.SinceDate)" , "D",""});
				QueryColumnList.Add(new string[] {"Created in Store", "DBO.getStoreName(cust.storeid)" , "C",""});
				QueryColumnList.Add(new string[] {"Phone 1", "cust.Phone1" , "C",""});
				QueryColumnList.Add(new string[] {"Phone 2", "cust.Phone2" , "C",""});
				QueryColumnList.Add(new string[] {"Cell Phone Number", "cust.CellPhone" , "C",""});
				QueryColumnList.Add(new string[] {"Mail Subscriber", "cust.MailingList" , "B",""});
				QueryColumnList.Add(new string[] {"Email Subscriber", "cust.EmailList" , "B",""});
				QueryColumnList.Add(new string[] {"SMS Subscriber", "cust.SMSList" , "B",""});
				QueryColumnList.Add(new string[] {"Notes", "convert(varchar, cust.notes)" , "C",""});
				QueryColumnList.Add(new string[] {"Total AR Amount", "cust.AR" , "N",""});
				QueryColumnList.Add(new string[] {"Total Revenue", "cust.TotalRevenue" , "N",""});
				// The window runs from six months before the current UTC time up to now. isnull
				// turns a NULL result from TotalRevenueByCustomer into 0.
				QueryColumnList.Add(new string[] {"Total Revenue Past 6 months", "isnull(DBO.TotalRevenueByCustomer(cust.CustomerID, cust.StoreID, dateadd(month,-6,getutcdate()),getutcdate()),0)" , "N",""});
				QueryColumnList.Add(new string[] {"Total Revenue Past 12 months", "isnull(DBO.TotalRevenueByCustomer(cust.CustomerID, cust.StoreID, dateadd(month,-12,getutcdate()),getutcdate()),0)" , "N",""});
				// {LEVEL2} is a marker left in the expression text. This method does not replace
				// it.
				QueryColumnList.Add(new string[] {"Report Period Revenue", "{LEVEL2}SubTotal" , "N",""});
				QueryColumnList.Add(new string[] {"Total Returns Value", "cust.TotalReturnsValue" , "N",""});
				QueryColumnList.Add(new string[] {"Total Points", "cust.Points" , "N",""});
				QueryColumnList.Add(new string[] {"Total Store Credit", "cust.StoreCredit" , "N",""});
				QueryColumnList.Add(new string[] {"Customer Type", "ct.CustomerTypeName" , "C",
						"select distinct CustomerTypeName as QueryColumn from CustomerTypes order by CustomerTypeName"});
				QueryColumnList.Add(new string[] {"Customer Group", "cust.GroupName" , "C",""});
				QueryColumnList.Add(new string[] {"Customer Sub Group", "cust.SubGroupName" , "C",""});
				QueryColumnList.Add(new string[] {"Customer Active", "cust.active" , "B",""});
				QueryColumnList.Add(new string[] {"Customer Tax1 Exemption", "cust.Tax1Exempt" , "B",""});
				QueryColumnList.Add(new string[] {"Customer Tax2 Exemption", "cust.Tax2Exempt" , "B",""});
				QueryColumnList.Add(new string[] {"Customer Tax3 Exemption", "cust.Tax3Exempt" , "B",""});
				QueryColumnList.Add(new string[] {"Customer Tax1 Exemption Number", "cust.Tax1Number" , "C",""});
				QueryColumnList.Add(new string[] {"Customer Tax2 Exemption Number", "cust.Tax2Number" , "C",""});
				QueryColumnList.Add(new string[] {"Customer Tax3 Exemption Number", "cust.Tax3Number" , "C",""});
				QueryColumnList.Add(new string[] {"Sku", "td.Sku" , "C",""});
				QueryColumnList.Add(new string[] {"Main Sku", "DBO.GetMainSku(td.sku)" , "C",""});
				QueryColumnList.Add(new string[] {"Sku Description", "td.Description" , "C",""});
				// {REPLACEVALUE} is a placeholder inside the function call, and the comparison
				// with 1 is already part of the expression.
				QueryColumnList.Add(new string[] {"Transactions Include Sku", "dbo.isTransactionIncludeSku(t.Rowguid,{REPLACEVALUE})=1" , "F",""});
				QueryColumnList.Add(new string[] {"Vendor", "v.Vendor", "C",
						"select distinct vendor as QueryColumn from vendors order by vendor"});
				QueryColumnList.Add(new string[] {"Season", "isnull(seasons.season,'')", "C",
						"select distinct season as QueryColumn from seasons order by season"});
				QueryColumnList.Add(new string[] {"Brand", "isnull(brd.BrandName,'')", "C",
						"select distinct BrandName as QueryColumn from Brands order by BrandName"});
				QueryColumnList.Add(new string[] {"Department", "dbo.getDepartmentName(td.classID)", "C",
						"select distinct dbo.getDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getDepartmentName(classID)"});
				QueryColumnList.Add(new string[] {"Sub Department", "dbo.getSubDepartmentName(td.classID)", "C",
						"select distinct dbo.getSubDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getSubDepartmentName(classID)"});
				QueryColumnList.Add(new string[] {"Department Full Name", "dbo.getDepartmentFullName(td.classID)" , "C",
						"select distinct DepartmentFullName as QueryColumn from skus order by DepartmentFullName"});
				QueryColumnList.Add(new string[] {"Transaction Number", "t.TransactionNumber" , "C",""});
				QueryColumnList.Add(new string[] {"Till Name", "t.TillName" , "C",""});
				// Reason names come from rows whose ReasonType is 'Transaction' or 'Return'.
				// DisplayOrder is selected too because SQL Server requires ORDER BY items to
				// appear in the select list of a SELECT DISTINCT.
				QueryColumnList.Add(new string[] {"Transaction Reason", "DBO.GetTransactionReason(t.rowGuid,0)" , "C","select distinct ReasonName as QueryColumn,DisplayOrder from Reasons WITH (NOLOCK) where ReasonType in ('Transaction','Return') Order By DisplayOrder,ReasonName"});
				// This uses the same expression as Transaction Reason but has no value-list query.
				QueryColumnList.Add(new string[] {"Transaction Reason w/Details", "DBO.GetTransactionReason(t.rowGuid,0)" , "C",""});
				QueryColumnList.Add(new string[] {"Sell Price", "td.Price" , "N",""});
				QueryColumnList.Add(new string[] {"Qty(Per Line)", "td.Qty" , "N",""});
				QueryColumnList.Add(new string[] {"Last Sales Clerk", "DBO.GetLastSalesClerkName(cust.CustomerID,cust.StoreID)" , "C","select distinct DBO.GetClerkName(ClerkID,StoreID) as QueryColumn from clerks order by DBO.GetClerkName(ClerkID,StoreID)"});
				CustomControls.HelperMethods.getQueryColumnList("Customers","cust",QueryColumnList);
				// Sku columns are mapped to the TransactionDetails alias td, not to a Skus table,
				// because this branch's QueryTable has no Skus join.
				CustomControls.HelperMethods.getQueryColumnList("Skus","td",QueryColumnList);
				CustomControls.HelperMethods.getQueryColumnList("Transactions","t",QueryColumnList);
				CustomControls.HelperMethods.getQueryColumnList("TransactionDetails","td",QueryColumnList);
				// Customers drive the query. The LEFT JOINs to Transactions and TransactionDetails
				// keep customers with no sales, and their t and td columns come back NULL.
				// CustomerTypes and Stores are INNER JOINs, so customers without a matching type
				// or store are dropped. Vendor, season and brand are looked up from the ids on the
				// detail line.
				QueryTable = "customers cust WITH (NOLOCK) left join Transactions t WITH (NOLOCK) ON cust.CustomerID = t.CustomerID AND cust.StoreID = t.CustomerStoreID " +
					"left JOIN TransactionDetails td WITH (NOLOCK)ON t.Rowguid = td.TransactionsRowguid " +
					"INNER JOIN CustomerTypes ct WITH (NOLOCK) ON cust.CustomerTypeID = ct.CustomerTypeID " +
					"INNER JOIN Stores st ON cust.StoreID = st.StoreID left JOIN TransactionTypes tt WITH (NOLOCK) ON t.TransactionTypeID = tt.TransactionTypeID " +
					"LEFT JOIN Vendors v WITH (NOLOCK) ON td.VendorID = v.VendorID LEFT JOIN Seasons WITH (NOLOCK) ON td.SeasonID = Seasons.SeasonID LEFT JOIN Brands brd WITH (NOLOCK) ON td.BrandID = brd.BrandID";
			}
			// Only the report whose name equals the name returned for transaction type 203 goes
			// past this point. Every other report returns here with WhereQuery still empty.
			if(selectedreport!=PosFront.SharedMethods.getTransactionTypeName(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order)))
			{
				return;
			}
			QueryColumnList.Add(new string[] {"Order Status", "DBO.GetSpecialOrderStatus(td.rowguid)" , "C",""});
			QueryColumnList.Add(new string[] {"Sku", "s.Sku" , "C",""});
			QueryColumnList.Add(new string[] {"Main Sku", "DBO.GetMainSku(s.sku)" , "C",""});
			QueryColumnList.Add(new string[] {"Sku Description", "td.[Description]" , "C",""});
			// Same placeholder form as the customer reports' entry, applied to this report's
			// transactions.
			QueryColumnList.Add(new string[] {"Transactions Include Sku", "dbo.isTransactionIncludeSku(t.Rowguid,{REPLACEVALUE})=1" , "F",""});
			QueryColumnList.Add(new string[] {"Product Number", "s.ProductNumber" , "C",""});
			QueryColumnList.Add(new string[] {"Product Type", "s.ProductType" , "C",""});
			QueryColumnList.Add(new string[] {"Unit Name", "s.UnitName" , "C",""});
			QueryColumnList.Add(new string[] {"Sku Creation Date Time", "DBO.ToLocalTime(null,s.DateCreated)" , "D",""});
			QueryColumnList.Add(new string[] {"Sku Last Updated Time", "DBO.ToLocalTime(null,s.systimestamp)" , "D",""});
			QueryColumnList.Add(new string[] {"Sku Active", "s.[active]" , "B",""});
			QueryColumnList.Add(new string[] {"Manage Stock Products Only", "(case when (s.ManageStock=1 and s.ProductType!='Rental') then 1 else 0 end)" , "B",""});
			QueryColumnList.Add(new string[] {"Web Item", "(case when exists (select * FROM WebSkuByStores WITH (NOLOCK) where Sku=s.sku and ProductID>0) then 1 else 0 end)" , "B",""});
			QueryColumnList.Add(new string[] {"Has Image", "(case when exists (select * from WebSkuByStores with (nolock) where sku=s.sku and ProductImageUrl!='') or (exists (select filename from DocumentImages with (nolock) where [Description]='SkusMainPicture' and [FileName]= s.sku)) then 1 else 0 end)" , "B",""});

			QueryColumnList.Add(new string[] {"Customer Name", "dbo.GetCustomerName(t.CustomerID, t.CustomerStoreID)" , "C",""});
			QueryColumnList.Add(new string[] {"Transaction Number", "t.TransactionNumber" , "N",""});
			QueryColumnList.Add(new string[] {"Department", "dbo.getDepartmentName(classID)<REPLACEQUERY>s.classID in (select classID from Classes with (nolock) where REPLACEWHERE)</REPLACEQUERY>", "C",
					"select distinct dbo.getDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getDepartmentName(classID)"});
			QueryColumnList.Add(new string[] {"Sub Department", "dbo.getSubDepartmentName(classID)<REPLACEQUERY>s.classID in (select classID from Classes with (nolock) where REPLACEWHERE)</REPLACEQUERY>", "C",
					"select distinct dbo.getSubDepartmentName(classID)  as QueryColumn from classes with (nolock) order by dbo.getSubDepartmentName(classID)"});
			QueryColumnList.Add(new string[] {"Department Full Name", "s.DepartmentFullName" , "C",
					"select distinct DepartmentFullName as QueryColumn from skus order by DepartmentFullName"});
			QueryColumnList.Add(new string[] {"Sale Price", "td.Price" , "N",""});
			// The label is built from the same type name used in the test above, so it always
			// matches the report's name.
			QueryColumnList.Add(new string[] {PosFront.SharedMethods.getTransactionTypeName(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order)) + " Qty", "td.Qty" , "N",""});
			QueryColumnList.Add(new string[] {"Description", "td.Description" , "C",""});
			QueryColumnList.Add(new string[] {"Vendor Alias", "v.VendorAlias" , "C",""});
			QueryColumnList.Add(new string[] {"Received on Date", "ior.ReceivedOnDate" , "D",""});
			// Transaction details are the base table. t2 joins the referenced transaction only
			// when that transaction's TransactionTypeID is 1. Order details and receiving rows
			// link to the detail line through TransactionDetailsRowguid, and each has its own
			// InventoryOrders alias (o1, o2) so both orders can be joined at once. Skus and Stores
			// are INNER JOINs, so detail lines without a matching sku or store are dropped.
			QueryTable = " dbo.TransactionDetails td WITH (NOLOCK)" +
				"inner JOIN Transactions t WITH (NOLOCK)on t.Rowguid = td.TransactionsRowguid " +
				"left JOIN transactions t2 ON t2.Rowguid = t.refRowguid and t2.TransactionTypeID=1 " +
				"left JOIN InventoryOrderDetails iod ON td.Rowguid=iod.TransactionDetailsRowguid left join InventoryOrders o1 on iod.InventoryOrderID=o1.InventoryOrderID and iod.InventoryOrderStoreID=o1.StoreID " +
				"left JOIN InventoryOrderReceiving ior ON td.Rowguid=ior.TransactionDetailsRowguid left join InventoryOrders o2 on ior.InventoryOrderID=o2.InventoryOrderID and ior.InventoryOrderStoreID=o2.StoreID " +
				"LEFT JOIN customers c WITH (NOLOCK)on t.CustomerId = c.CustomerId and t.CustomerStoreId = c.StoreId INNER JOIN Skus s WITH (NOLOCK) ON s.sku=td.Sku " +
				"INNER JOIN Stores st on td.StoreID=st.StoreID LEFT JOIN Vendors v ON v.VendorID = s.VendorID ";
			// This is the only branch that sets WhereQuery. It limits the rows to transactions of
			// type 203, so detail lines from other transaction types are excluded.
			WhereQuery="t.TransactionTypeId = 203";
		}
		protected override void Dispose (bool disposing)
		{
			// components is released only when disposing is true, meaning the call came through
			// Dispose() and not from a finalizer, where other managed objects must not be touched.
			if (disposing) {
				if (components != null) {
					components.Dispose ();
				}
			}
			// The base Form cleanup always runs, whatever the value of disposing.
			base.Dispose (disposing);
		}

	}
}
