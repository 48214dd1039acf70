/*
 * The module's tables (resource Upgrade, run by Utils.RunDefault at start through
 * RunSQL.RunSQLBatch). Each table is created only when it is missing, so running it again changes
 * nothing. Columns are the ones the module's SQL, procedures and readers name.
 */
IF OBJECT_ID('dbo.Stores') IS NULL CREATE TABLE dbo.Stores (StoreID int NOT NULL PRIMARY KEY, StoreName nvarchar(200) NULL, rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()))
IF OBJECT_ID('dbo.Defaults') IS NULL CREATE TABLE dbo.Defaults (rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()) PRIMARY KEY, StoreCompanyName nvarchar(200) NULL)
IF OBJECT_ID('dbo.ARSchedules') IS NULL CREATE TABLE dbo.ARSchedules (rowguid uniqueidentifier NOT NULL PRIMARY KEY, ARStartDate datetime NULL, ARPattern nvarchar(20) NULL, ARDailyPattern nvarchar(20) NULL,
  ARDailyEvery nvarchar(20) NULL, ARWeeklyEvery int NULL, ARWeeklySunday int NOT NULL DEFAULT 0, ARWeeklyMonday int NOT NULL DEFAULT 0, ARWeeklyTuesday int NOT NULL DEFAULT 0,
  ARWeeklyWednesday int NOT NULL DEFAULT 0, ARWeeklyThursday int NOT NULL DEFAULT 0, ARWeeklyFriday int NOT NULL DEFAULT 0, ARWeeklySaturday int NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.Clerks') IS NULL CREATE TABLE dbo.Clerks (ClerkID int NOT NULL, StoreID int NOT NULL, FirstName nvarchar(100) NULL, LastName nvarchar(100) NULL, PRIMARY KEY (ClerkID, StoreID))
IF OBJECT_ID('dbo.Permissions') IS NULL CREATE TABLE dbo.Permissions (PermissionID nvarchar(20) NOT NULL PRIMARY KEY, PermissionName nvarchar(200) NULL)
IF OBJECT_ID('dbo.DBServers') IS NULL CREATE TABLE dbo.DBServers (DBServerName nvarchar(200) NOT NULL PRIMARY KEY)
IF OBJECT_ID('dbo.CustomerTypes') IS NULL CREATE TABLE dbo.CustomerTypes (CustomerTypeID int NOT NULL PRIMARY KEY, CustomerTypeName nvarchar(100) NULL)
IF OBJECT_ID('dbo.Customers') IS NULL CREATE TABLE dbo.Customers (CustomerID int NOT NULL, StoreID int NOT NULL, CustomerTypeID int NOT NULL DEFAULT 0,
  Salutation nvarchar(20) NULL, FirstName nvarchar(100) NULL, LastName nvarchar(100) NULL, Company nvarchar(200) NULL,
  Address nvarchar(400) NULL, City nvarchar(100) NULL, ProvState nvarchar(100) NULL, PostalZip nvarchar(20) NULL, Country nvarchar(100) NULL,
  ShippingAddress nvarchar(400) NULL, ShippingCity nvarchar(100) NULL, ShippingProvState nvarchar(100) NULL, ShippingPostalZip nvarchar(20) NULL,
  ShippingCountry nvarchar(100) NULL, ShippingCounty nvarchar(100) NULL, Phone1 nvarchar(50) NULL, Phone1Ext nvarchar(10) NULL, Phone2 nvarchar(50) NULL,
  Phone2Ext nvarchar(10) NULL, CellPhone nvarchar(50) NULL, Fax nvarchar(50) NULL, Email nvarchar(200) NULL, MailingList bit NOT NULL DEFAULT 0,
  EmailList bit NOT NULL DEFAULT 0, SMSList bit NOT NULL DEFAULT 0, SinceDate datetime NULL, LastDate datetime NULL, MemberSince datetime NULL,
  Points decimal(19,4) NOT NULL DEFAULT 0, StoreCredit decimal(19,4) NOT NULL DEFAULT 0, AR decimal(19,4) NOT NULL DEFAULT 0, ARLimit decimal(19,4) NOT NULL DEFAULT 0,
  NumTransactions int NOT NULL DEFAULT 0, TotalCost decimal(19,4) NOT NULL DEFAULT 0, TotalRevenue decimal(19,4) NOT NULL DEFAULT 0,
  TotalProfit decimal(19,4) NOT NULL DEFAULT 0, TotalReturnsValue decimal(19,4) NOT NULL DEFAULT 0, Notes nvarchar(max) NULL,
  Tax1Exempt bit NOT NULL DEFAULT 0, Tax1Number nvarchar(50) NULL, Tax2Exempt bit NOT NULL DEFAULT 0, Tax2Number nvarchar(50) NULL,
  Tax3Exempt bit NOT NULL DEFAULT 0, Tax3Number nvarchar(50) NULL, UseCustomInterestRate bit NOT NULL DEFAULT 0, CustomInterestRate decimal(19,4) NULL,
  Active bit NOT NULL DEFAULT 1, SubCustomerOnly bit NOT NULL DEFAULT 0, SysTimeStamp datetime NOT NULL DEFAULT (GETUTCDATE()), LastUpdateTime datetime NULL,
  rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()), LastUpdatedByClerkId int NULL, LastUpdatedByClerkStoreId int NULL, MemberID nvarchar(50) NULL,
  LastPaidToArDate datetime NULL, FirstSaleClerkId int NULL, FirstSaleClerkStoreId int NULL, FirstSaleStoreId int NULL, GroupName nvarchar(100) NULL,
  SubGroupName nvarchar(100) NULL, SearchText nvarchar(1000) NULL, LastUpdateTimeInfo datetime NULL, LastUpdateTimeTransaction datetime NULL,
  CustomerWebID nvarchar(50) NULL, LastResetRevenue datetime NULL, LastEmailARDate datetime NULL, AutoEmailInvoice bit NOT NULL DEFAULT 0,
  AutoSMSTextInvoice bit NOT NULL DEFAULT 0, Notifier nvarchar(200) NULL, PassHolder bit NOT NULL DEFAULT 0, SalesClerk nvarchar(100) NULL,
  AutoPrintPackingSlip bit NOT NULL DEFAULT 0, AutoPrintGiftReceipt bit NOT NULL DEFAULT 0, EmailVerified bit NOT NULL DEFAULT 0,
  LicenseExpiration datetime NULL, Picture varbinary(max) NULL, PRIMARY KEY (CustomerID, StoreID))
IF OBJECT_ID('dbo.CustomerSettings') IS NULL CREATE TABLE dbo.CustomerSettings (CustomerID int NOT NULL, StoreID int NOT NULL, BagBoard int NOT NULL DEFAULT 0,
  SubEmails int NOT NULL DEFAULT 0, BulkEmails int NOT NULL DEFAULT 0, ContactMethod nvarchar(20) NULL, EmailType nvarchar(20) NULL, StdVarAll int NOT NULL DEFAULT 0,
  CardVarAll int NOT NULL DEFAULT 0, Suspended int NOT NULL DEFAULT 0, PostSubIssues int NOT NULL DEFAULT 0, SubscriptionAddOns int NOT NULL DEFAULT 0,
  MainCvr int NOT NULL DEFAULT 1, PRIMARY KEY (CustomerID, StoreID))
IF OBJECT_ID('dbo.TransactionTypes') IS NULL CREATE TABLE dbo.TransactionTypes (TransactionTypeID int NOT NULL PRIMARY KEY, TransactionTypeName nvarchar(100) NULL)
IF OBJECT_ID('dbo.Reasons') IS NULL CREATE TABLE dbo.Reasons (ReasonID int IDENTITY(1,1) PRIMARY KEY, ReasonName nvarchar(200) NULL, ReasonType nvarchar(50) NULL, DisplayOrder int NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.Transactions') IS NULL CREATE TABLE dbo.Transactions (rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()) PRIMARY KEY,
  TransactionNumber int NOT NULL, StoreID int NOT NULL, TillNumber int NULL, TillName nvarchar(100) NULL, TransactionTypeID int NOT NULL,
  CustomerID int NULL, CustomerStoreID int NULL, ShippingCustomerId int NULL, ShippingCustomerStoreId int NULL, UserClerkID int NULL,
  UserClerkStoreID int NULL, CashierClerkID int NULL, CashierClerkStoreID int NULL, TaxRate1 decimal(19,4) NOT NULL DEFAULT 0,
  TaxRate2 decimal(19,4) NOT NULL DEFAULT 0, TaxRate3 decimal(19,4) NOT NULL DEFAULT 0, TaxAmount1 decimal(19,4) NOT NULL DEFAULT 0,
  TaxAmount2 decimal(19,4) NOT NULL DEFAULT 0, TaxAmount3 decimal(19,4) NOT NULL DEFAULT 0, TransactionSubTotal decimal(19,4) NOT NULL DEFAULT 0,
  TransactionTotal decimal(19,4) NOT NULL DEFAULT 0, TotalPaid decimal(19,4) NOT NULL DEFAULT 0, ChangeDue decimal(19,4) NOT NULL DEFAULT 0,
  Memo nvarchar(max) NULL, InvoiceNote nvarchar(max) NULL, Finalized bit NOT NULL DEFAULT 0, TransactionTime datetime NOT NULL DEFAULT (GETUTCDATE()),
  TransactionExpiryDate datetime NULL, LastModifiedTime datetime NULL, PONumber nvarchar(100) NULL, ReasonID int NOT NULL DEFAULT 0,
  ReasonDetails nvarchar(400) NULL, TotalItems int NOT NULL DEFAULT 0, refRowguid uniqueidentifier NULL, Ref2RowGuid uniqueidentifier NULL,
  OriginalTransactionID int NULL, TransactionReferenceNumber nvarchar(100) NULL, WebOrderStatus nvarchar(50) NULL, ShippingStatus nvarchar(50) NULL,
  ShopifySource nvarchar(50) NULL, Attribute1 nvarchar(200) NULL, Attribute2 nvarchar(200) NULL, Attribute3 nvarchar(200) NULL,
  Attribute4 nvarchar(200) NULL, Attribute5 nvarchar(200) NULL)
IF OBJECT_ID('dbo.TransactionDetails') IS NULL CREATE TABLE dbo.TransactionDetails (rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()) PRIMARY KEY,
  TransactionsRowguid uniqueidentifier NOT NULL, LineNumber int NOT NULL DEFAULT 0, StoreID int NULL, TransactionStoreID int NULL, Sku nvarchar(100) NOT NULL,
  Dim1Alias nvarchar(25) NOT NULL DEFAULT '', Dim2Alias nvarchar(25) NOT NULL DEFAULT '', Dim3Alias nvarchar(25) NOT NULL DEFAULT '',
  Dim4Alias nvarchar(25) NOT NULL DEFAULT '', Description nvarchar(500) NULL, ClassID int NULL, VendorID int NULL, SeasonID int NULL, BrandID int NULL,
  AvgCost decimal(19,4) NOT NULL DEFAULT 0, Qty decimal(19,4) NOT NULL DEFAULT 0, QtyBackOrder decimal(19,4) NOT NULL DEFAULT 0,
  Price1 decimal(19,4) NOT NULL DEFAULT 0, SystemPrice decimal(19,4) NOT NULL DEFAULT 0, Price decimal(19,4) NOT NULL DEFAULT 0, Location nvarchar(100) NULL,
  SalesClerkID int NULL, SalesClerkStoreID int NULL, Taxable1 bit NOT NULL DEFAULT 0, Taxable2 bit NOT NULL DEFAULT 0, Taxable3 bit NOT NULL DEFAULT 0,
  TaxAmount1 decimal(19,4) NOT NULL DEFAULT 0, TaxAmount2 decimal(19,4) NOT NULL DEFAULT 0, TaxAmount3 decimal(19,4) NOT NULL DEFAULT 0,
  TaxRate1 decimal(19,4) NOT NULL DEFAULT 0, TaxRate2 decimal(19,4) NOT NULL DEFAULT 0, TaxRate3 decimal(19,4) NOT NULL DEFAULT 0,
  TaxableAmount1 decimal(19,4) NOT NULL DEFAULT 0, TaxableAmount2 decimal(19,4) NOT NULL DEFAULT 0, TaxableAmount3 decimal(19,4) NOT NULL DEFAULT 0,
  TaxCode1 nvarchar(20) NULL, TaxCode2 nvarchar(20) NULL, TaxCode3 nvarchar(20) NULL, Points decimal(19,4) NOT NULL DEFAULT 0,
  Spiff decimal(19,4) NOT NULL DEFAULT 0, Note nvarchar(max) NULL, DiscountReasonCodeId int NOT NULL DEFAULT 0, DisCountReasonCodeDetail nvarchar(400) NULL,
  refRowGuid uniqueidentifier NULL, DisplayGroup nvarchar(100) NULL, SerialNumber nvarchar(100) NULL, ItemStatus nvarchar(50) NULL,
  SpecialPointsName nvarchar(100) NULL, LeadingSku nvarchar(100) NULL, SkuOption nvarchar(400) NULL, DateCreated datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.RowGuidLink') IS NULL CREATE TABLE dbo.RowGuidLink (invoiceRowguid uniqueidentifier NOT NULL, refRowguid uniqueidentifier NOT NULL, LinkTable nvarchar(50) NOT NULL)
IF OBJECT_ID('dbo.Classes') IS NULL CREATE TABLE dbo.Classes (ClassID int IDENTITY(1,1) PRIMARY KEY, ClassName nvarchar(200) NULL, ParentClassID int NULL, WebID nvarchar(100) NULL)
IF OBJECT_ID('dbo.Vendors') IS NULL CREATE TABLE dbo.Vendors (VendorID int IDENTITY(1,1) PRIMARY KEY, Vendor nvarchar(200) NULL, VendorAlias nvarchar(100) NULL, WebID nvarchar(100) NULL, StoreID int NULL)
IF OBJECT_ID('dbo.Seasons') IS NULL CREATE TABLE dbo.Seasons (SeasonID int IDENTITY(1,1) PRIMARY KEY, Season nvarchar(200) NULL, WebID nvarchar(100) NULL, PrimaryVendorID int NULL)
IF OBJECT_ID('dbo.Brands') IS NULL CREATE TABLE dbo.Brands (BrandID int IDENTITY(1,1) PRIMARY KEY, BrandName nvarchar(200) NULL, WebID nvarchar(100) NULL)
IF OBJECT_ID('dbo.Skus') IS NULL CREATE TABLE dbo.Skus (Sku nvarchar(100) NOT NULL PRIMARY KEY, Description nvarchar(500) NULL, ProductNumber nvarchar(100) NULL,
  ProductType nvarchar(50) NULL, UnitName nvarchar(50) NULL, ClassID int NULL, VendorID int NULL, SeasonID int NULL, BrandID int NULL, AttributeSetID int NULL,
  DepartmentFullName nvarchar(400) NULL, GCID nvarchar(100) NULL, MainSku nvarchar(100) NULL, AvgCost decimal(19,4) NOT NULL DEFAULT 0,
  Cost decimal(19,4) NOT NULL DEFAULT 0, ListCost decimal(19,4) NOT NULL DEFAULT 0, CurrentPrice decimal(19,4) NOT NULL DEFAULT 0,
  Price1 decimal(19,4) NOT NULL DEFAULT 0, CurrentWebPrice decimal(19,4) NOT NULL DEFAULT 0, Taxable1 bit NOT NULL DEFAULT 0, Taxable2 bit NOT NULL DEFAULT 0,
  Taxable3 bit NOT NULL DEFAULT 0, PriceIncludeTax bit NOT NULL DEFAULT 0, Active bit NOT NULL DEFAULT 1, ManageStock bit NOT NULL DEFAULT 1,
  DateCreated datetime NOT NULL DEFAULT (GETUTCDATE()), SysTimeStamp datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.SkuAlternateVendors') IS NULL CREATE TABLE dbo.SkuAlternateVendors (Sku nvarchar(100) NOT NULL, VendorID int NOT NULL)
IF OBJECT_ID('dbo.SkuVariations') IS NULL CREATE TABLE dbo.SkuVariations (Sku nvarchar(100) NOT NULL, VariationSku nvarchar(100) NOT NULL, VariationDetail nvarchar(400) NULL, StoreID int NULL)
IF OBJECT_ID('dbo.Inventory') IS NULL CREATE TABLE dbo.Inventory (Sku nvarchar(100) NOT NULL, Dim1Alias nvarchar(25) NOT NULL DEFAULT '', Dim2Alias nvarchar(25) NOT NULL DEFAULT '',
  Dim3Alias nvarchar(25) NOT NULL DEFAULT '', Dim4Alias nvarchar(25) NOT NULL DEFAULT '', StoreID int NOT NULL, QtyOnHand decimal(19,4) NOT NULL DEFAULT 0,
  QtyOnOrder decimal(19,4) NOT NULL DEFAULT 0, QtyCommitted decimal(19,4) NOT NULL DEFAULT 0, QtyIT decimal(19,4) NOT NULL DEFAULT 0,
  QtyMax decimal(19,4) NOT NULL DEFAULT 0, QtyMin decimal(19,4) NOT NULL DEFAULT 0, QtyReorderPoint decimal(19,4) NOT NULL DEFAULT 0, Location nvarchar(100) NULL,
  SysTimeStamp datetime NOT NULL DEFAULT (GETUTCDATE()), PRIMARY KEY (Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, StoreID))
IF OBJECT_ID('dbo.InventoryAdjustments') IS NULL CREATE TABLE dbo.InventoryAdjustments (InventoryAdjustmentID int IDENTITY(1,1) PRIMARY KEY, Sku nvarchar(100) NOT NULL,
  Dim1Alias nvarchar(25) NULL, Dim2Alias nvarchar(25) NULL, Dim3Alias nvarchar(25) NULL, Dim4Alias nvarchar(25) NULL, StoreID int NULL, OldQty decimal(19,4) NULL,
  NewQty decimal(19,4) NULL, InventoryAdjustmentReasonID int NULL, AdjustmentDetails nvarchar(400) NULL, ClerkID int NULL, ClerkStoreID int NULL,
  AdjustmentTime datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.InventoryLookups') IS NULL CREATE TABLE dbo.InventoryLookups (Lookup nvarchar(100) NOT NULL PRIMARY KEY, Sku nvarchar(100) NOT NULL, Dim1Alias nvarchar(25) NOT NULL DEFAULT '',
  Dim2Alias nvarchar(25) NOT NULL DEFAULT '', Dim3Alias nvarchar(25) NOT NULL DEFAULT '', Dim4Alias nvarchar(25) NOT NULL DEFAULT '', Quantity int NOT NULL DEFAULT 1,
  StoreID int NULL, UPCType nvarchar(20) NULL)
IF OBJECT_ID('dbo.InventorySerialNumbers') IS NULL CREATE TABLE dbo.InventorySerialNumbers (Sku nvarchar(100) NOT NULL, SerialNumber nvarchar(100) NOT NULL, StoreID int NULL)
IF OBJECT_ID('dbo.InventoryOrders') IS NULL CREATE TABLE dbo.InventoryOrders (InventoryOrderID int IDENTITY(1,1) PRIMARY KEY, StoreID int NOT NULL,
  InventoryOrderName nvarchar(50) NOT NULL, VendorID int NULL, OrderDate datetime NOT NULL DEFAULT (GETUTCDATE()), ShipDate datetime NULL, DistributionDate datetime NULL,
  CancelDate datetime NULL, ClerkID int NULL, ClerkStoreID int NULL, LastClerkID int NULL, LastClerkStoreID int NULL, LastUpdateTime datetime NULL,
  PrintTax1 bit NOT NULL DEFAULT 0, PrintTax2 bit NOT NULL DEFAULT 0, PrintTax3 bit NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.InventoryOrderDetails') IS NULL CREATE TABLE dbo.InventoryOrderDetails (InventoryOrderDetailID int IDENTITY(1,1) PRIMARY KEY, StoreID int NOT NULL,
  InventoryOrderID int NOT NULL, InventoryOrderStoreID int NOT NULL, Sku nvarchar(100) NOT NULL, Dim1Alias nvarchar(25) NOT NULL DEFAULT '',
  Dim2Alias nvarchar(25) NOT NULL DEFAULT '', Dim3Alias nvarchar(25) NOT NULL DEFAULT '', Dim4Alias nvarchar(25) NOT NULL DEFAULT '',
  QtyOrdered decimal(19,4) NOT NULL DEFAULT 0, QtyReceived decimal(19,4) NOT NULL DEFAULT 0, Cost decimal(19,4) NOT NULL DEFAULT 0,
  BottleDeposit bit NOT NULL DEFAULT 0, TransactionDetailsRowguid uniqueidentifier NULL)
IF OBJECT_ID('dbo.InventoryOrderReceivingSet') IS NULL CREATE TABLE dbo.InventoryOrderReceivingSet (InventoryOrderReceivingSetID int IDENTITY(1,1) PRIMARY KEY,
  StoreID int NOT NULL, InventoryOrderID int NULL, InventoryOrderStoreID int NULL, ExchangeFactor decimal(19,8) NULL, ShippingWithExchange decimal(19,4) NULL,
  ShippingTotal decimal(19,4) NULL, DutyWithExchange decimal(19,4) NULL, DutyTotal decimal(19,4) NULL, MiscWithExchange decimal(19,4) NULL, MiscTotal decimal(19,4) NULL,
  ByTaxRate bit NOT NULL DEFAULT 0, Tax1Amount decimal(19,4) NULL, Tax2Amount decimal(19,4) NULL, Tax3Amount decimal(19,4) NULL, ClerkID int NULL,
  ClerkStoreID int NULL, Notes nvarchar(max) NULL, InvoicesNumber nvarchar(100) NULL, DateCreated datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.InventoryOrderReceiving') IS NULL CREATE TABLE dbo.InventoryOrderReceiving (InventoryOrderReceivingID int IDENTITY(1,1) PRIMARY KEY,
  InventoryOrderReceivingSetID int NOT NULL, InventoryOrderReceivingSetStoreID int NOT NULL, InventoryOrderID int NULL, InventoryOrderStoreID int NULL,
  InventoryOrderDetailID int NULL, StoreID int NOT NULL, Sku nvarchar(100) NOT NULL, Dim1Alias nvarchar(25) NOT NULL DEFAULT '', Dim2Alias nvarchar(25) NOT NULL DEFAULT '',
  Dim3Alias nvarchar(25) NOT NULL DEFAULT '', Dim4Alias nvarchar(25) NOT NULL DEFAULT '', QtyReceived decimal(19,4) NOT NULL DEFAULT 0,
  QtyShort decimal(19,4) NOT NULL DEFAULT 0, QtyDamaged decimal(19,4) NOT NULL DEFAULT 0, QtyOver decimal(19,4) NOT NULL DEFAULT 0,
  ShippingAmount decimal(19,8) NOT NULL DEFAULT 0, DutyAmount decimal(19,8) NOT NULL DEFAULT 0, MiscAmount decimal(19,8) NOT NULL DEFAULT 0,
  Location nvarchar(100) NULL, TransactionDetailsRowguid uniqueidentifier NULL, Posted bit NOT NULL DEFAULT 1, ReceivedOnDate datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.TEMP_ReceiveInventoryOrderItem') IS NULL CREATE TABLE dbo.TEMP_ReceiveInventoryOrderItem (Location nvarchar(100) NOT NULL, InventoryOrderDetailID int NULL,
  StoreID int NULL, Qty decimal(19,8) NULL, ShippingAmount decimal(19,8) NULL, DutyAmount decimal(19,8) NULL, MiscAmount decimal(19,8) NULL,
  rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()))
IF OBJECT_ID('dbo.PatternNumbers') IS NULL CREATE TABLE dbo.PatternNumbers (Type varchar(20) NOT NULL PRIMARY KEY, Prefix nvarchar(10) NOT NULL, NextNumber int NOT NULL, MaxNumber int NOT NULL)
IF OBJECT_ID('dbo.AttributeTypes') IS NULL CREATE TABLE dbo.AttributeTypes (AttributeTypeID int IDENTITY(1,1) PRIMARY KEY, [Table] nvarchar(100) NOT NULL, [Name] nvarchar(200) NOT NULL,
  AttributeFormatID int NOT NULL DEFAULT 1, ForVariation bit NOT NULL DEFAULT 0, UploadToWeb bit NOT NULL DEFAULT 0, WebVisible bit NOT NULL DEFAULT 0,
  WebGlobalAttribute bit NOT NULL DEFAULT 0, UploadAsMeta bit NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.AttributeValues') IS NULL CREATE TABLE dbo.AttributeValues (AttributeTypeID int NOT NULL, pkey nvarchar(100) NOT NULL, AttributeValue nvarchar(4000) NULL, PRIMARY KEY (AttributeTypeID, pkey))
IF OBJECT_ID('dbo.AttributeOptionValues') IS NULL CREATE TABLE dbo.AttributeOptionValues (AttributeOptionValueID int IDENTITY(1,1) PRIMARY KEY, AttributeTypeID int NOT NULL,
  OptionValue nvarchar(400) NULL, OptionAlias nvarchar(400) NULL, DisplayOrder int NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.AttributeSets') IS NULL CREATE TABLE dbo.AttributeSets (AttributeSetID int IDENTITY(1,1) PRIMARY KEY, [Table] nvarchar(100) NOT NULL, AttributeSetName nvarchar(200) NOT NULL, DisplayOrder int NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.AttributeGroups') IS NULL CREATE TABLE dbo.AttributeGroups (AttributeGroupID int IDENTITY(1,1) PRIMARY KEY, AttributeSetID int NOT NULL, AttributeGroupName nvarchar(200) NOT NULL, DisplayOrder int NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.AttributeGroupAttributes') IS NULL CREATE TABLE dbo.AttributeGroupAttributes (AttributeGroupID int NOT NULL, AttributeTypeID int NOT NULL, DisplayOrder int NOT NULL DEFAULT 0)
IF OBJECT_ID('dbo.WebSkuByStores') IS NULL CREATE TABLE dbo.WebSkuByStores (Sku nvarchar(100) NOT NULL, StoreID int NOT NULL, ProductID int NOT NULL DEFAULT 0, ProductImageUrl nvarchar(1000) NULL)
IF OBJECT_ID('dbo.WebSkuUploadList') IS NULL CREATE TABLE dbo.WebSkuUploadList (Sku nvarchar(100) NOT NULL, UploadType nvarchar(20) NOT NULL, DateAdded datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.DocumentImages') IS NULL CREATE TABLE dbo.DocumentImages (FileName nvarchar(200) NOT NULL, Description nvarchar(200) NULL, Image varbinary(max) NULL)
IF OBJECT_ID('dbo.GCID_Data') IS NULL CREATE TABLE dbo.GCID_Data (gcid_sku nvarchar(100) NOT NULL, item_no nvarchar(100) NULL, item_code nvarchar(100) NULL,
  series_code nvarchar(50) NULL, foc_date nvarchar(50) NULL, ship_date nvarchar(50) NULL, variantType nvarchar(50) NULL, variantVariantNumber nvarchar(50) NULL,
  variantIssueNumber nvarchar(50) NULL, variantPrintNumber nvarchar(50) NULL, variant_sequence nvarchar(50) NULL)
IF OBJECT_ID('dbo.Series') IS NULL CREATE TABLE dbo.Series (Id nvarchar(50) NOT NULL PRIMARY KEY, SeriesCode nvarchar(50) NOT NULL, SeriesContent nvarchar(500) NULL,
  Publisher nvarchar(200) NULL, categoryName nvarchar(200) NULL, Frequency nvarchar(50) NULL, status bit NOT NULL DEFAULT 1, Override bit NOT NULL DEFAULT 0,
  SysTimeStamp datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.SubSeries') IS NULL CREATE TABLE dbo.SubSeries (Id nvarchar(50) NOT NULL, SeriesCode nvarchar(50) NOT NULL)
IF OBJECT_ID('dbo.CustomerSeriesCode') IS NULL CREATE TABLE dbo.CustomerSeriesCode (rowguid uniqueidentifier NOT NULL DEFAULT (NEWID()) PRIMARY KEY, Id int NOT NULL DEFAULT 0,
  _id nvarchar(50) NULL, SeriesCode nvarchar(50) NOT NULL, Description nvarchar(500) NULL, Qty int NOT NULL DEFAULT 1, StartIssue int NOT NULL DEFAULT 0,
  EndIssue int NOT NULL DEFAULT 0, MainCvr int NOT NULL DEFAULT 1, StdVar int NOT NULL DEFAULT 0, CardVar int NOT NULL DEFAULT 0, EditVar int NOT NULL DEFAULT 0,
  PostSubIssue int NOT NULL DEFAULT 0, CustomerID int NOT NULL, StatusTypeId int NOT NULL, orderID int NOT NULL DEFAULT 0, DateCreated datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.UserDefinedSeriesGroups') IS NULL CREATE TABLE dbo.UserDefinedSeriesGroups (Code int IDENTITY(1,1) PRIMARY KEY, Description nvarchar(200) NOT NULL)
IF OBJECT_ID('dbo.UserDefinedSeriesGroupItems') IS NULL CREATE TABLE dbo.UserDefinedSeriesGroupItems (GroupCode int NOT NULL, SeriesCode nvarchar(50) NOT NULL, PRIMARY KEY (GroupCode, SeriesCode))
IF OBJECT_ID('dbo.AuthorizedReturns') IS NULL CREATE TABLE dbo.AuthorizedReturns (AuthorizedReturnID int IDENTITY(1,1) PRIMARY KEY, PONumber nvarchar(100) NULL, InvoiceDate datetime NULL,
  STKNumber nvarchar(100) NULL, DiamondNumber nvarchar(100) NULL, QtyAllow int NOT NULL DEFAULT 0, ReturnQty int NOT NULL DEFAULT 0, QtyRTD int NOT NULL DEFAULT 0,
  QtyOnHand int NOT NULL DEFAULT 0, CommitQty int NOT NULL DEFAULT 0, QtyAvailable int NOT NULL DEFAULT 0, StrippedCover bit NOT NULL DEFAULT 0, Name nvarchar(500) NULL, ReturnDate datetime NULL)
IF OBJECT_ID('dbo.QuariRelLogs') IS NULL CREATE TABLE dbo.QuariRelLogs (LogID int IDENTITY(1,1) PRIMARY KEY, LogTime datetime NULL, IsSuccess bit NOT NULL DEFAULT 0, Description nvarchar(max) NULL, RequestedFrom nvarchar(200) NULL)
IF OBJECT_ID('dbo.QuariRelLicenses') IS NULL CREATE TABLE dbo.QuariRelLicenses (ComputerName nvarchar(100) NOT NULL PRIMARY KEY, LicenseNumber nvarchar(200) NULL, LastUpdated datetime NOT NULL DEFAULT (GETUTCDATE()))
IF OBJECT_ID('dbo.ReconcileTempData') IS NULL CREATE TABLE dbo.ReconcileTempData (DistributorType nvarchar(100) NOT NULL PRIMARY KEY, Json nvarchar(max) NULL, LastUpdated datetime NOT NULL DEFAULT (GETUTCDATE()))
GO
