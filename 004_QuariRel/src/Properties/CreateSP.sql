/*
 * The module's scalar functions and stored procedures (resource CreateSP, run by Utils.RunDefault
 * at start after Upgrade). Each object is dropped when present and created again, one batch each.
 * Subscriptions are CustomerSeriesCode rows (StatusTypeId 210); a series' issues are the GCID_Data
 * rows carrying its series_code; orders are Transactions with their TransactionDetails lines.
 */
IF OBJECT_ID('dbo.GetAttribute') IS NOT NULL DROP FUNCTION dbo.GetAttribute
GO
CREATE FUNCTION dbo.GetAttribute(@table nvarchar(100), @pkey nvarchar(100), @name nvarchar(200)) RETURNS nvarchar(4000) AS
BEGIN
  RETURN (SELECT MAX(v.AttributeValue) FROM AttributeValues v INNER JOIN AttributeTypes a ON a.AttributeTypeID = v.AttributeTypeID
    WHERE LOWER(a.[Table]) = LOWER(@table) AND LOWER(a.[Name]) = LOWER(@name) AND LOWER(v.pkey) = LOWER(@pkey))
END
GO
IF OBJECT_ID('dbo.getDepartmentName') IS NOT NULL DROP FUNCTION dbo.getDepartmentName
GO
CREATE FUNCTION dbo.getDepartmentName(@ClassID int) RETURNS nvarchar(200) AS
BEGIN
  RETURN (SELECT MAX(ISNULL(p.ClassName, c.ClassName)) FROM Classes c LEFT JOIN Classes p ON p.ClassID = c.ParentClassID WHERE c.ClassID = @ClassID)
END
GO
IF OBJECT_ID('dbo.getSubDepartmentName') IS NOT NULL DROP FUNCTION dbo.getSubDepartmentName
GO
CREATE FUNCTION dbo.getSubDepartmentName(@ClassID int) RETURNS nvarchar(200) AS
BEGIN
  RETURN (SELECT MAX(CASE WHEN c.ParentClassID IS NULL THEN '' ELSE c.ClassName END) FROM Classes c WHERE c.ClassID = @ClassID)
END
GO
IF OBJECT_ID('dbo.getDepartmentFullName') IS NOT NULL DROP FUNCTION dbo.getDepartmentFullName
GO
CREATE FUNCTION dbo.getDepartmentFullName(@ClassID int) RETURNS nvarchar(400) AS
BEGIN
  RETURN (SELECT MAX(CASE WHEN p.ClassID IS NULL THEN c.ClassName ELSE p.ClassName + ' - ' + c.ClassName END)
    FROM Classes c LEFT JOIN Classes p ON p.ClassID = c.ParentClassID WHERE c.ClassID = @ClassID)
END
GO
IF OBJECT_ID('dbo.ToLocalTime') IS NOT NULL DROP FUNCTION dbo.ToLocalTime
GO
CREATE FUNCTION dbo.ToLocalTime(@TimeZone decimal(9,2), @Date datetime) RETURNS datetime AS
BEGIN
  RETURN (SELECT DATEADD(minute, CAST(ISNULL(@TimeZone, 0) * 60 AS int), @Date))
END
GO
IF OBJECT_ID('dbo.GetMainSku') IS NOT NULL DROP FUNCTION dbo.GetMainSku
GO
CREATE FUNCTION dbo.GetMainSku(@Sku nvarchar(100)) RETURNS nvarchar(100) AS
BEGIN
  RETURN (SELECT ISNULL(MAX(v.Sku), @Sku) FROM SkuVariations v WHERE v.VariationSku = @Sku)
END
GO
IF OBJECT_ID('dbo.SkuDim2Code') IS NOT NULL DROP FUNCTION dbo.SkuDim2Code
GO
CREATE FUNCTION dbo.SkuDim2Code(@Sku nvarchar(100), @Dim1 nvarchar(25), @Dim2 nvarchar(25), @Dim3 nvarchar(25), @Dim4 nvarchar(25)) RETURNS nvarchar(300) AS
BEGIN
  RETURN (SELECT @Sku + CASE WHEN ISNULL(@Dim1, '') = '' THEN '' ELSE '/' + @Dim1 END + CASE WHEN ISNULL(@Dim2, '') = '' THEN '' ELSE '/' + @Dim2 END
    + CASE WHEN ISNULL(@Dim3, '') = '' THEN '' ELSE '/' + @Dim3 END + CASE WHEN ISNULL(@Dim4, '') = '' THEN '' ELSE '/' + @Dim4 END)
END
GO
IF OBJECT_ID('dbo.GetCustomerName') IS NOT NULL DROP FUNCTION dbo.GetCustomerName
GO
CREATE FUNCTION dbo.GetCustomerName(@CustomerID int, @StoreID int) RETURNS nvarchar(300) AS
BEGIN
  RETURN (SELECT MAX(ISNULL(FirstName, '') + ' ' + ISNULL(LastName, '')) FROM Customers WHERE CustomerID = @CustomerID AND StoreID = @StoreID)
END
GO
IF OBJECT_ID('dbo.TotalRevenueByCustomer') IS NOT NULL DROP FUNCTION dbo.TotalRevenueByCustomer
GO
CREATE FUNCTION dbo.TotalRevenueByCustomer(@CustomerID int, @StoreID int, @From datetime, @To datetime) RETURNS decimal(19,4) AS
BEGIN
  RETURN (SELECT SUM(TransactionTotal) FROM Transactions WHERE CustomerID = @CustomerID AND CustomerStoreID = @StoreID
    AND TransactionTypeID = 1 AND Finalized = 1 AND TransactionTime BETWEEN @From AND @To)
END
GO
IF OBJECT_ID('dbo.isTransactionIncludeSku') IS NOT NULL DROP FUNCTION dbo.isTransactionIncludeSku
GO
CREATE FUNCTION dbo.isTransactionIncludeSku(@TransactionGUID uniqueidentifier, @Sku nvarchar(100)) RETURNS int AS
BEGIN
  RETURN (SELECT CASE WHEN EXISTS (SELECT 1 FROM TransactionDetails WHERE TransactionsRowguid = @TransactionGUID AND Sku = @Sku) THEN 1 ELSE 0 END)
END
GO
IF OBJECT_ID('dbo.GetTransactionReason') IS NOT NULL DROP FUNCTION dbo.GetTransactionReason
GO
CREATE FUNCTION dbo.GetTransactionReason(@TransactionGUID uniqueidentifier, @WithDetails int) RETURNS nvarchar(600) AS
BEGIN
  RETURN (SELECT MAX(ISNULL(r.ReasonName, '') + CASE WHEN @WithDetails = 1 AND ISNULL(t.ReasonDetails, '') <> '' THEN ': ' + t.ReasonDetails ELSE '' END)
    FROM Transactions t LEFT JOIN Reasons r ON r.ReasonID = t.ReasonID WHERE t.rowguid = @TransactionGUID)
END
GO
IF OBJECT_ID('dbo.GetClerkName') IS NOT NULL DROP FUNCTION dbo.GetClerkName
GO
CREATE FUNCTION dbo.GetClerkName(@ClerkID int, @StoreID int) RETURNS nvarchar(200) AS
BEGIN
  RETURN (SELECT MAX(ISNULL(FirstName, '') + ' ' + ISNULL(LastName, '')) FROM Clerks WHERE ClerkID = @ClerkID AND StoreID = @StoreID)
END
GO
IF OBJECT_ID('dbo.GetVendorName') IS NOT NULL DROP FUNCTION dbo.GetVendorName
GO
CREATE FUNCTION dbo.GetVendorName(@VendorID int) RETURNS nvarchar(200) AS
BEGIN
  RETURN (SELECT MAX(Vendor) FROM Vendors WHERE VendorID = @VendorID)
END
GO
IF OBJECT_ID('dbo.getStoreName') IS NOT NULL DROP FUNCTION dbo.getStoreName
GO
CREATE FUNCTION dbo.getStoreName(@StoreID int) RETURNS nvarchar(200) AS
BEGIN
  RETURN (SELECT MAX(StoreName) FROM Stores WHERE StoreID = @StoreID)
END
GO
IF OBJECT_ID('dbo.GetLastSalesClerkName') IS NOT NULL DROP FUNCTION dbo.GetLastSalesClerkName
GO
CREATE FUNCTION dbo.GetLastSalesClerkName(@CustomerID int, @StoreID int) RETURNS nvarchar(200) AS
BEGIN
  RETURN (SELECT TOP 1 dbo.GetClerkName(t.UserClerkID, t.UserClerkStoreID) FROM Transactions t
    WHERE t.CustomerID = @CustomerID AND t.CustomerStoreID = @StoreID ORDER BY t.TransactionTime DESC)
END
GO
IF OBJECT_ID('dbo.GetSpecialOrderStatus') IS NOT NULL DROP FUNCTION dbo.GetSpecialOrderStatus
GO
CREATE FUNCTION dbo.GetSpecialOrderStatus(@Rowguid uniqueidentifier) RETURNS nvarchar(50) AS
BEGIN
  RETURN (SELECT CASE
    WHEN EXISTS (SELECT 1 FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid WHERE td.rowguid = @Rowguid AND t.Finalized = 1) THEN 'Sold'
    WHEN EXISTS (SELECT 1 FROM InventoryOrderReceiving WHERE TransactionDetailsRowguid = @Rowguid) THEN 'In Box'
    WHEN EXISTS (SELECT 1 FROM InventoryOrderDetails WHERE TransactionDetailsRowguid = @Rowguid) THEN 'On Order'
    ELSE 'Open' END)
END
GO
/* ---- attributes ---- */
IF OBJECT_ID('dbo.SetAttribute') IS NOT NULL DROP PROCEDURE dbo.SetAttribute
GO
CREATE PROCEDURE dbo.SetAttribute @table nvarchar(100), @pkey nvarchar(100), @name nvarchar(200), @value nvarchar(4000) = NULL AS
DECLARE @id int
SELECT @id = MAX(AttributeTypeID) FROM AttributeTypes WHERE LOWER([Table]) = LOWER(@table) AND LOWER([Name]) = LOWER(@name)
IF @id IS NULL
BEGIN
  INSERT INTO AttributeTypes ([Table], [Name]) VALUES (@table, @name)
  SELECT @id = MAX(AttributeTypeID) FROM AttributeTypes WHERE [Table] = @table AND [Name] = @name
END
IF EXISTS (SELECT 1 FROM AttributeValues WHERE AttributeTypeID = @id AND LOWER(pkey) = LOWER(@pkey))
  UPDATE AttributeValues SET AttributeValue = @value WHERE AttributeTypeID = @id AND LOWER(pkey) = LOWER(@pkey)
ELSE
  INSERT INTO AttributeValues (AttributeTypeID, pkey, AttributeValue) VALUES (@id, @pkey, @value)
GO
IF OBJECT_ID('dbo.db_AddDefaultAttributeType') IS NOT NULL DROP PROCEDURE dbo.db_AddDefaultAttributeType
GO
CREATE PROCEDURE dbo.db_AddDefaultAttributeType AS
INSERT INTO AttributeTypes ([Table], [Name], AttributeFormatID, ForVariation, UploadToWeb, WebVisible, WebGlobalAttribute, UploadAsMeta)
SELECT 'Skus', v.n, 1, 0, 1, 1, 1, 0 FROM (VALUES (N'Publisher'), (N'Authors'), (N'Category'), (N'Brand'), (N'Genre'), (N'Manufacturer'), (N'Writer'),
  (N'Artist'), (N'Colorist'), (N'Distributor'), (N'Adult Rating'), (N'Cover Artist'), (N'Discount Code'), (N'DoNotDiscount'), (N'Binding'),
  (N'Edition'), (N'Format'), (N'FOC Date'), (N'Mature Rating'), (N'Publishing Group'), (N'Release Date'), (N'Ship Date'), (N'Volume Code'),
  (N'Series Code'), (N'Variant Type (Comic)'), (N'Sku_Image'), (N'Image (High)'), (N'QL Category'), (N'Product Type'), (N'Mechanics'), (N'Ages'),
  (N'Playtime'), (N'Players'), (N'Designer'), (N'Itemno'), (N'Itemcode')) v(n)
WHERE NOT EXISTS (SELECT 1 FROM AttributeTypes a WHERE a.[Table] = 'Skus' AND a.[Name] = v.n)
GO
IF OBJECT_ID('dbo.resetAttributeSetVariations') IS NOT NULL DROP PROCEDURE dbo.resetAttributeSetVariations
GO
/* The attribute types of the set that have option values become the set's variation attributes. */
CREATE PROCEDURE dbo.resetAttributeSetVariations @AttributeSetID int AS
UPDATE AttributeTypes SET ForVariation = 1
WHERE AttributeTypeID IN (SELECT ga.AttributeTypeID FROM AttributeGroupAttributes ga INNER JOIN AttributeGroups g ON g.AttributeGroupID = ga.AttributeGroupID
    WHERE g.AttributeSetID = @AttributeSetID)
  AND EXISTS (SELECT 1 FROM AttributeOptionValues o WHERE o.AttributeTypeID = AttributeTypes.AttributeTypeID)
GO
/* ---- catalogue lists ---- */
IF OBJECT_ID('dbo.db_AddUpdateBrands') IS NOT NULL DROP PROCEDURE dbo.db_AddUpdateBrands
GO
CREATE PROCEDURE dbo.db_AddUpdateBrands @json nvarchar(max) AS
INSERT INTO Brands (BrandName) SELECT DISTINCT j.name FROM OPENJSON(@json) WITH (name nvarchar(200) '$.name') j
WHERE ISNULL(j.name, '') <> '' AND NOT EXISTS (SELECT 1 FROM Brands b WHERE b.BrandName = j.name)
GO
IF OBJECT_ID('dbo.db_AddUpdateManufacturers') IS NOT NULL DROP PROCEDURE dbo.db_AddUpdateManufacturers
GO
CREATE PROCEDURE dbo.db_AddUpdateManufacturers @json nvarchar(max) AS
INSERT INTO Seasons (Season) SELECT DISTINCT j.name FROM OPENJSON(@json) WITH (name nvarchar(200) '$.name') j
WHERE ISNULL(j.name, '') <> '' AND NOT EXISTS (SELECT 1 FROM Seasons s WHERE s.Season = j.name)
GO
IF OBJECT_ID('dbo.db_AddUpdateDepartments') IS NOT NULL DROP PROCEDURE dbo.db_AddUpdateDepartments
GO
CREATE PROCEDURE dbo.db_AddUpdateDepartments @json nvarchar(max) AS
INSERT INTO Classes (ClassName, WebID) SELECT j.name, j._id FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id', name nvarchar(200) '$.name') j
WHERE NOT EXISTS (SELECT 1 FROM Classes c WHERE c.WebID = j._id)
UPDATE Classes SET ClassName = (SELECT MAX(j.name) FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id', name nvarchar(200) '$.name') j WHERE j._id = Classes.WebID),
  ParentClassID = (SELECT MAX(p.ClassID) FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id', parent nvarchar(100) '$.parent') j
    INNER JOIN Classes p ON p.WebID = j.parent WHERE j._id = Classes.WebID)
WHERE WebID IN (SELECT j._id FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id') j)
GO
IF OBJECT_ID('dbo.db_AddUpdateVendor') IS NOT NULL DROP PROCEDURE dbo.db_AddUpdateVendor
GO
CREATE PROCEDURE dbo.db_AddUpdateVendor @json nvarchar(max), @StoreId int = NULL AS
INSERT INTO Vendors (Vendor, WebID, StoreID) SELECT j.name, j._id, @StoreId FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id', name nvarchar(200) '$.name') j
WHERE NOT EXISTS (SELECT 1 FROM Vendors v WHERE v.WebID = j._id OR v.Vendor = j.name)
UPDATE Vendors SET Vendor = (SELECT MAX(j.name) FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id', name nvarchar(200) '$.name') j WHERE j._id = Vendors.WebID)
WHERE WebID IN (SELECT j._id FROM OPENJSON(@json) WITH (_id nvarchar(100) '$._id') j)
GO
IF OBJECT_ID('dbo.db_getVendors') IS NOT NULL DROP PROCEDURE dbo.db_getVendors
GO
CREATE PROCEDURE dbo.db_getVendors AS
SELECT VendorID, Vendor FROM Vendors ORDER BY Vendor
GO
IF OBJECT_ID('dbo.db_getSeasons') IS NOT NULL DROP PROCEDURE dbo.db_getSeasons
GO
CREATE PROCEDURE dbo.db_getSeasons AS
SELECT SeasonID, Season, PrimaryVendorID FROM Seasons ORDER BY Season
GO
IF OBJECT_ID('dbo.db_UpdatePrimaryDistributor') IS NOT NULL DROP PROCEDURE dbo.db_UpdatePrimaryDistributor
GO
CREATE PROCEDURE dbo.db_UpdatePrimaryDistributor @SeasonId int, @VendorId int AS
UPDATE Seasons SET PrimaryVendorID = @VendorId WHERE SeasonID = @SeasonId
GO
IF OBJECT_ID('dbo.db_GetCategoryList') IS NOT NULL DROP PROCEDURE dbo.db_GetCategoryList
GO
CREATE PROCEDURE dbo.db_GetCategoryList AS
SELECT CAST(ClassID AS nvarchar(20)) AS category, ClassName AS categoryName, ParentClassID FROM Classes ORDER BY ClassName
GO
/* ---- series and user defined series groups ---- */
IF OBJECT_ID('dbo.db_GetSeriesCodeList') IS NOT NULL DROP PROCEDURE dbo.db_GetSeriesCodeList
GO
CREATE PROCEDURE dbo.db_GetSeriesCodeList @SearchFor nvarchar(200) = NULL, @IsActive bit = NULL, @SearchForCategory nvarchar(200) = NULL AS
SELECT s.Id AS _Id, s.SeriesCode, s.SeriesContent AS Description, s.Publisher, s.categoryName AS product_type, s.Frequency, s.status AS Active, s.Override
FROM Series s
WHERE (@IsActive IS NULL OR s.status = @IsActive) AND (ISNULL(@SearchForCategory, '') = '' OR s.categoryName = @SearchForCategory)
  AND (ISNULL(@SearchFor, '') = '' OR s.SeriesCode LIKE '%' + @SearchFor + '%' OR s.SeriesContent LIKE '%' + @SearchFor + '%')
ORDER BY s.SeriesCode
GO
IF OBJECT_ID('dbo.db_UpdateSeriesCode') IS NOT NULL DROP PROCEDURE dbo.db_UpdateSeriesCode
GO
CREATE PROCEDURE dbo.db_UpdateSeriesCode @_Id nvarchar(50), @IsActive bit AS
UPDATE Series SET status = @IsActive, SysTimeStamp = GETUTCDATE() WHERE Id = @_Id
GO
IF OBJECT_ID('dbo.db_GetSeriesList') IS NOT NULL DROP PROCEDURE dbo.db_GetSeriesList
GO
/* Series (with the customer's quantity when subscribed) followed by the user defined groups, whose _Id is blank. */
CREATE PROCEDURE dbo.db_GetSeriesList @CustomerID int = NULL, @SearchFor nvarchar(200) = NULL, @IsActive bit = NULL, @StatusTypeId int = NULL, @Category nvarchar(200) = NULL AS
SELECT s.Id AS _Id, s.SeriesCode, s.SeriesContent AS Description, s.categoryName AS CategoryName, s.Frequency, ISNULL(c.Qty, 1) AS Qty
FROM Series s LEFT JOIN CustomerSeriesCode c ON c.SeriesCode = s.SeriesCode AND c.CustomerID = @CustomerID AND c.StatusTypeId = @StatusTypeId
WHERE (@IsActive IS NULL OR s.status = @IsActive) AND (ISNULL(@Category, '') = '' OR s.categoryName = @Category)
  AND (ISNULL(@SearchFor, '') = '' OR s.SeriesCode LIKE '%' + @SearchFor + '%' OR s.SeriesContent LIKE '%' + @SearchFor + '%')
UNION ALL
SELECT '', CAST(g.Code AS nvarchar(50)), g.Description, '', '', 1 FROM UserDefinedSeriesGroups g
WHERE ISNULL(@Category, '') = '' AND (ISNULL(@SearchFor, '') = '' OR g.Description LIKE '%' + @SearchFor + '%')
ORDER BY 3
GO
IF OBJECT_ID('dbo.db_AddUpdateUserDefinedSeriesGroup') IS NOT NULL DROP PROCEDURE dbo.db_AddUpdateUserDefinedSeriesGroup
GO
CREATE PROCEDURE dbo.db_AddUpdateUserDefinedSeriesGroup @Code int = 0, @Description nvarchar(200) AS
IF ISNULL(@Code, 0) = 0
  INSERT INTO UserDefinedSeriesGroups (Description) VALUES (@Description)
ELSE
  UPDATE UserDefinedSeriesGroups SET Description = @Description WHERE Code = @Code
GO
IF OBJECT_ID('dbo.db_getUserDefinedSeriesGroups') IS NOT NULL DROP PROCEDURE dbo.db_getUserDefinedSeriesGroups
GO
CREATE PROCEDURE dbo.db_getUserDefinedSeriesGroups AS
SELECT Code, Description FROM UserDefinedSeriesGroups ORDER BY Description
GO
IF OBJECT_ID('dbo.db_getUserDefinedSeriesAlreadyInGroup') IS NOT NULL DROP PROCEDURE dbo.db_getUserDefinedSeriesAlreadyInGroup
GO
CREATE PROCEDURE dbo.db_getUserDefinedSeriesAlreadyInGroup @GroupCode int AS
SELECT s.Id, i.SeriesCode, ISNULL(s.SeriesContent, i.SeriesCode) AS Description
FROM UserDefinedSeriesGroupItems i LEFT JOIN Series s ON s.SeriesCode = i.SeriesCode WHERE i.GroupCode = @GroupCode ORDER BY i.SeriesCode
GO
IF OBJECT_ID('dbo.db_getAvailableSeriesByGroup') IS NOT NULL DROP PROCEDURE dbo.db_getAvailableSeriesByGroup
GO
CREATE PROCEDURE dbo.db_getAvailableSeriesByGroup @GroupCode int, @SearchText nvarchar(200) = NULL AS
SELECT s.Id, s.SeriesCode, s.SeriesContent AS Description FROM Series s
WHERE NOT EXISTS (SELECT 1 FROM UserDefinedSeriesGroupItems i WHERE i.GroupCode = @GroupCode AND i.SeriesCode = s.SeriesCode)
  AND (ISNULL(@SearchText, '') = '' OR s.SeriesCode LIKE '%' + @SearchText + '%' OR s.SeriesContent LIKE '%' + @SearchText + '%')
ORDER BY s.SeriesCode
GO
IF OBJECT_ID('dbo.db_AddSeriesToGroup') IS NOT NULL DROP PROCEDURE dbo.db_AddSeriesToGroup
GO
CREATE PROCEDURE dbo.db_AddSeriesToGroup @GroupCode int, @SeriesCode nvarchar(50) AS
IF NOT EXISTS (SELECT 1 FROM UserDefinedSeriesGroupItems WHERE GroupCode = @GroupCode AND SeriesCode = @SeriesCode)
  INSERT INTO UserDefinedSeriesGroupItems (GroupCode, SeriesCode) VALUES (@GroupCode, @SeriesCode)
GO
IF OBJECT_ID('dbo.db_DeleteSeriesToGroup') IS NOT NULL DROP PROCEDURE dbo.db_DeleteSeriesToGroup
GO
/* @SeriesCodeIds lists the codes to keep, quoted and comma separated: 'A', 'B'. */
CREATE PROCEDURE dbo.db_DeleteSeriesToGroup @GroupCode int, @SeriesCodeIds nvarchar(max) = NULL AS
DELETE FROM UserDefinedSeriesGroupItems WHERE GroupCode = @GroupCode AND ISNULL(@SeriesCodeIds, '') NOT LIKE '%''' + SeriesCode + '''%'
GO
/* ---- customers ---- */
IF OBJECT_ID('dbo.db_GetAllCustomers') IS NOT NULL DROP PROCEDURE dbo.db_GetAllCustomers
GO
CREATE PROCEDURE dbo.db_GetAllCustomers AS
SELECT CustomerID, StoreID, FirstName, LastName, Email FROM Customers WHERE Active = 1 ORDER BY LastName, FirstName
GO
IF OBJECT_ID('dbo.db_GetCustomerByEmail') IS NOT NULL DROP PROCEDURE dbo.db_GetCustomerByEmail
GO
CREATE PROCEDURE dbo.db_GetCustomerByEmail @email nvarchar(200) AS
SELECT c.*, ct.CustomerTypeName, ISNULL(c.FirstName, '') + ' ' + ISNULL(c.LastName, '') + CASE WHEN ISNULL(c.Company, '') = '' THEN '' ELSE ' (' + c.Company + ')' END AS CustomerNameWithCompany
FROM Customers c LEFT JOIN CustomerTypes ct ON ct.CustomerTypeID = c.CustomerTypeID WHERE LOWER(c.Email) = LOWER(@email)
GO
IF OBJECT_ID('dbo.db_GetCustomerDetails') IS NOT NULL DROP PROCEDURE dbo.db_GetCustomerDetails
GO
CREATE PROCEDURE dbo.db_GetCustomerDetails @CustomerMemberID nvarchar(50) = NULL, @CustomerWebID nvarchar(50) = NULL AS
SELECT c.*, ct.CustomerTypeName, ISNULL(s.BagBoard, 0) AS BagBoard, ISNULL(s.SubEmails, 0) AS SubEmails, ISNULL(s.BulkEmails, 0) AS BulkEmails,
  ISNULL(s.ContactMethod, 'Email') AS ContactMethod, ISNULL(s.EmailType, 'Html') AS EmailType, ISNULL(s.StdVarAll, 0) AS StdVarAll, ISNULL(s.CardVarAll, 0) AS CardVarAll,
  ISNULL(s.Suspended, 0) AS Suspended, ISNULL(s.PostSubIssues, 0) AS PostSubIssues, ISNULL(s.SubscriptionAddOns, 0) AS SubscriptionAddOns, ISNULL(s.MainCvr, 1) AS MainCvr
FROM Customers c LEFT JOIN CustomerTypes ct ON ct.CustomerTypeID = c.CustomerTypeID LEFT JOIN CustomerSettings s ON s.CustomerID = c.CustomerID AND s.StoreID = c.StoreID
WHERE (ISNULL(@CustomerMemberID, '') <> '' AND c.MemberID = @CustomerMemberID) OR (ISNULL(@CustomerWebID, '') NOT IN ('', '0') AND c.CustomerWebID = @CustomerWebID)
GO
IF OBJECT_ID('dbo.db_GetCustomerDetailsById') IS NOT NULL DROP PROCEDURE dbo.db_GetCustomerDetailsById
GO
CREATE PROCEDURE dbo.db_GetCustomerDetailsById @CustomerID int AS
SELECT c.*, ISNULL(s.BagBoard, 0) AS BagBoard, ISNULL(s.SubEmails, 0) AS SubEmails, ISNULL(s.BulkEmails, 0) AS BulkEmails,
  ISNULL(s.ContactMethod, 'Email') AS ContactMethod, ISNULL(s.EmailType, 'Html') AS EmailType, ISNULL(s.StdVarAll, 0) AS StdVarAll, ISNULL(s.CardVarAll, 0) AS CardVarAll,
  ISNULL(s.Suspended, 0) AS Suspended, ISNULL(s.PostSubIssues, 0) AS PostSubIssues, ISNULL(s.SubscriptionAddOns, 0) AS SubscriptionAddOns, ISNULL(s.MainCvr, 1) AS MainCvr
FROM Customers c LEFT JOIN CustomerSettings s ON s.CustomerID = c.CustomerID AND s.StoreID = c.StoreID WHERE c.CustomerID = @CustomerID
GO
IF OBJECT_ID('dbo.db_UpdateCustomerAttributeValues') IS NOT NULL DROP PROCEDURE dbo.db_UpdateCustomerAttributeValues
GO
CREATE PROCEDURE dbo.db_UpdateCustomerAttributeValues @CustomerID int, @StoreID int, @IsBagBoard bit = 0, @IsSubEmails bit = 0, @IsBulkEmails bit = 0,
  @ContactMethod nvarchar(20) = NULL, @EmailType nvarchar(20) = NULL, @IsStdVarAll bit = 0, @IsCardVarAll bit = 0, @IsSuspended bit = 0,
  @IsPostSubIssues bit = 0, @IsSubscriptionAddOns bit = 0 AS
IF NOT EXISTS (SELECT 1 FROM CustomerSettings WHERE CustomerID = @CustomerID AND StoreID = @StoreID)
  INSERT INTO CustomerSettings (CustomerID, StoreID) VALUES (@CustomerID, @StoreID)
UPDATE CustomerSettings SET BagBoard = ISNULL(CAST(@IsBagBoard AS int), 0), SubEmails = ISNULL(CAST(@IsSubEmails AS int), 0),
  BulkEmails = ISNULL(CAST(@IsBulkEmails AS int), 0), ContactMethod = @ContactMethod, EmailType = @EmailType, StdVarAll = ISNULL(CAST(@IsStdVarAll AS int), 0),
  CardVarAll = ISNULL(CAST(@IsCardVarAll AS int), 0), Suspended = ISNULL(CAST(@IsSuspended AS int), 0), PostSubIssues = ISNULL(CAST(@IsPostSubIssues AS int), 0),
  SubscriptionAddOns = ISNULL(CAST(@IsSubscriptionAddOns AS int), 0)
WHERE CustomerID = @CustomerID AND StoreID = @StoreID
GO
IF OBJECT_ID('dbo.db_GetCustomerBySeriesCode') IS NOT NULL DROP PROCEDURE dbo.db_GetCustomerBySeriesCode
GO
/* Active customers not subscribed to the series, matching the search text. */
CREATE PROCEDURE dbo.db_GetCustomerBySeriesCode @SeriesCode nvarchar(50), @SearchText nvarchar(200) = NULL AS
SELECT cu.CustomerID, cu.StoreID, cu.LastName, cu.FirstName, cu.Address, cu.Email, cu.Phone1 FROM Customers cu
WHERE cu.Active = 1 AND NOT EXISTS (SELECT 1 FROM CustomerSeriesCode c WHERE c.CustomerID = cu.CustomerID AND c.SeriesCode = @SeriesCode AND c.StatusTypeId = 210)
  AND (ISNULL(@SearchText, '') = '' OR cu.LastName LIKE '%' + @SearchText + '%' OR cu.FirstName LIKE '%' + @SearchText + '%' OR cu.Email LIKE '%' + @SearchText + '%')
ORDER BY cu.LastName, cu.FirstName
GO
IF OBJECT_ID('dbo.db_GetSubscritionCustomer') IS NOT NULL DROP PROCEDURE dbo.db_GetSubscritionCustomer
GO
CREATE PROCEDURE dbo.db_GetSubscritionCustomer @SeriesCode nvarchar(50), @SearchText nvarchar(200) = NULL AS
SELECT cu.CustomerID, cu.StoreID, cu.LastName, cu.FirstName, cu.Address, cu.Email, cu.Phone1, c.Qty
FROM CustomerSeriesCode c INNER JOIN Customers cu ON cu.CustomerID = c.CustomerID
WHERE c.SeriesCode = @SeriesCode AND c.StatusTypeId = 210
  AND (ISNULL(@SearchText, '') = '' OR cu.LastName LIKE '%' + @SearchText + '%' OR cu.FirstName LIKE '%' + @SearchText + '%' OR cu.Email LIKE '%' + @SearchText + '%')
ORDER BY cu.LastName, cu.FirstName
GO
/* ---- subscriptions ---- */
IF OBJECT_ID('dbo.db_CheckIfSubscriptionExist') IS NOT NULL DROP PROCEDURE dbo.db_CheckIfSubscriptionExist
GO
CREATE PROCEDURE dbo.db_CheckIfSubscriptionExist @SeriesCode nvarchar(50), @CustomerID int, @IsExist int = 0 OUTPUT AS
IF EXISTS (SELECT 1 FROM CustomerSeriesCode WHERE SeriesCode = @SeriesCode AND CustomerID = @CustomerID AND StatusTypeId = 210)
  SET @IsExist = 1
ELSE
  SET @IsExist = 0
GO
IF OBJECT_ID('dbo.db_CheckSubscriptonExistByCustomer') IS NOT NULL DROP PROCEDURE dbo.db_CheckSubscriptonExistByCustomer
GO
CREATE PROCEDURE dbo.db_CheckSubscriptonExistByCustomer @CustomerID int, @SeriesCode nvarchar(50), @StatusTypeId int AS
SELECT ISNULL(s.Id, c._id) AS _Id, c.SeriesCode, c.Description, c.Qty FROM CustomerSeriesCode c LEFT JOIN Series s ON s.SeriesCode = c.SeriesCode
WHERE c.CustomerID = @CustomerID AND c.SeriesCode = @SeriesCode AND c.StatusTypeId = @StatusTypeId
GO
IF OBJECT_ID('dbo.db_InsertCustomerSeriesCode') IS NOT NULL DROP PROCEDURE dbo.db_InsertCustomerSeriesCode
GO
CREATE PROCEDURE dbo.db_InsertCustomerSeriesCode @Id int = 0, @_id nvarchar(50) = NULL, @IsDelete bit = 0, @SeriesCode nvarchar(50), @Description nvarchar(500) = NULL,
  @Qty int = 1, @StartIssue int = 0, @EndIssue int = 0, @MainCvr bit = 1, @StdVar int = 0, @CardVar bit = 0, @EditVar int = 0, @PostSubIssue int = 0,
  @CustomerID int, @StatusTypeId int, @orderID int = 0 AS
IF ISNULL(CAST(@IsDelete AS int), 0) = 1
  DELETE FROM CustomerSeriesCode WHERE SeriesCode = @SeriesCode AND CustomerID = @CustomerID AND StatusTypeId = @StatusTypeId
ELSE
  INSERT INTO CustomerSeriesCode (Id, _id, SeriesCode, Description, Qty, StartIssue, EndIssue, MainCvr, StdVar, CardVar, EditVar, PostSubIssue, CustomerID, StatusTypeId, orderID)
  VALUES (ISNULL(@Id, 0), @_id, @SeriesCode, @Description, ISNULL(@Qty, 1), ISNULL(@StartIssue, 0), ISNULL(@EndIssue, 0), ISNULL(CAST(@MainCvr AS int), 1),
    ISNULL(@StdVar, 0), ISNULL(CAST(@CardVar AS int), 0), ISNULL(@EditVar, 0), ISNULL(@PostSubIssue, 0), @CustomerID, @StatusTypeId, ISNULL(@orderID, 0))
GO
IF OBJECT_ID('dbo.db_deleteSubscription') IS NOT NULL DROP PROCEDURE dbo.db_deleteSubscription
GO
CREATE PROCEDURE dbo.db_deleteSubscription @rowGUID uniqueidentifier = NULL, @SeriesCode nvarchar(50) = NULL, @CustomerID int = NULL AS
DELETE FROM CustomerSeriesCode WHERE rowguid = @rowGUID OR (SeriesCode = @SeriesCode AND CustomerID = @CustomerID AND StatusTypeId = 210)
GO
IF OBJECT_ID('dbo.db_deleteSubscriptionByCustomer') IS NOT NULL DROP PROCEDURE dbo.db_deleteSubscriptionByCustomer
GO
/* Removes the series' subscribers whose id is not in @CustomerIDs ("12, 57, 90"). */
CREATE PROCEDURE dbo.db_deleteSubscriptionByCustomer @SeriesCode nvarchar(50), @CustomerIDs nvarchar(max) = NULL AS
DELETE FROM CustomerSeriesCode WHERE SeriesCode = @SeriesCode AND StatusTypeId = 210
  AND ',' + REPLACE(ISNULL(@CustomerIDs, ''), ' ', '') + ',' NOT LIKE '%,' + CAST(CustomerID AS nvarchar(20)) + ',%'
GO
IF OBJECT_ID('dbo.db_UpdateSubscriptionAttributes') IS NOT NULL DROP PROCEDURE dbo.db_UpdateSubscriptionAttributes
GO
CREATE PROCEDURE dbo.db_UpdateSubscriptionAttributes @SeriesCode nvarchar(50), @StatusTypeId int, @CustomerID int, @IsMainCvr bit = 1, @IsStdVar bit = 0,
  @IsCardVar bit = 0, @IsEditVar bit = 0, @StartIssue int = 0, @EndIssue int = 0, @PostSubIssue bit = 0 AS
UPDATE CustomerSeriesCode SET MainCvr = ISNULL(CAST(@IsMainCvr AS int), 1), StdVar = ISNULL(CAST(@IsStdVar AS int), 0), CardVar = ISNULL(CAST(@IsCardVar AS int), 0),
  EditVar = ISNULL(CAST(@IsEditVar AS int), 0), StartIssue = ISNULL(@StartIssue, 0), EndIssue = ISNULL(@EndIssue, 0), PostSubIssue = ISNULL(CAST(@PostSubIssue AS int), 0)
WHERE SeriesCode = @SeriesCode AND CustomerID = @CustomerID AND StatusTypeId = @StatusTypeId
GO
IF OBJECT_ID('dbo.db_UpdateSubsAttributes') IS NOT NULL DROP PROCEDURE dbo.db_UpdateSubsAttributes
GO
CREATE PROCEDURE dbo.db_UpdateSubsAttributes @rowGuid uniqueidentifier, @IsMainCvr bit = 1, @IsStdVar bit = 0, @IsCardVar bit = 0, @IsEditVar bit = 0,
  @StartIssue int = 0, @EndIssue int = 0, @PostSubIssue bit = 0 AS
UPDATE CustomerSeriesCode SET MainCvr = ISNULL(CAST(@IsMainCvr AS int), 1), StdVar = ISNULL(CAST(@IsStdVar AS int), 0), CardVar = ISNULL(CAST(@IsCardVar AS int), 0),
  EditVar = ISNULL(CAST(@IsEditVar AS int), 0), StartIssue = ISNULL(@StartIssue, 0), EndIssue = ISNULL(@EndIssue, 0), PostSubIssue = ISNULL(CAST(@PostSubIssue AS int), 0)
WHERE rowguid = @rowGuid
GO
IF OBJECT_ID('dbo.db_UpdateSubscriptionQty') IS NOT NULL DROP PROCEDURE dbo.db_UpdateSubscriptionQty
GO
/* @rowGuid is an order line (subscription posting or special order). */
CREATE PROCEDURE dbo.db_UpdateSubscriptionQty @rowGuid uniqueidentifier, @Qty int AS
UPDATE TransactionDetails SET Qty = @Qty WHERE rowguid = @rowGuid
GO
IF OBJECT_ID('dbo.db_GetSubscriptions') IS NOT NULL DROP PROCEDURE dbo.db_GetSubscriptions
GO
CREATE PROCEDURE dbo.db_GetSubscriptions @CustomerID int, @CustomerStoreID int = NULL, @startdate datetime = NULL, @enddate datetime = NULL, @StoreID int = NULL,
  @SeriesCode nvarchar(50) = NULL, @query nvarchar(200) = NULL, @timezone decimal(9,2) = NULL, @showActiveOnly bit = 0 AS
SELECT c.rowguid AS Id, c._id AS _Id, c.SeriesCode, c.Description, c.Qty, c.MainCvr, c.StdVar, c.CardVar, c.EditVar, c.StartIssue, c.EndIssue, c.PostSubIssue, c.DateCreated
FROM CustomerSeriesCode c LEFT JOIN Series s ON s.SeriesCode = c.SeriesCode
WHERE c.CustomerID = @CustomerID AND c.StatusTypeId = 210 AND (@SeriesCode IS NULL OR c.SeriesCode = @SeriesCode)
  AND (@startdate IS NULL OR c.DateCreated >= @startdate) AND (@enddate IS NULL OR c.DateCreated <= @enddate)
  AND (ISNULL(@query, '') = '' OR c.SeriesCode LIKE '%' + @query + '%' OR c.Description LIKE '%' + @query + '%')
  AND (ISNULL(CAST(@showActiveOnly AS int), 0) = 0 OR ISNULL(CAST(s.status AS int), 1) = 1)
ORDER BY c.SeriesCode
GO
IF OBJECT_ID('dbo.db_GetSubscriptionBySeriesCodeByCustomer') IS NOT NULL DROP PROCEDURE dbo.db_GetSubscriptionBySeriesCodeByCustomer
GO
/* The issues of each series the customer has under @StatusType; @IsOrder = 0 leaves out issues already on one of the customer's orders. */
CREATE PROCEDURE dbo.db_GetSubscriptionBySeriesCodeByCustomer @CustomerID int, @CustomerStoreID int = NULL, @StatusType int, @IsOrder int = NULL AS
SELECT c.rowguid AS Id, ISNULL(c._id, '') AS _Id, s.Description, c.SeriesCode, s.Sku AS sku, s.Price1 AS price, c.Qty, g.foc_date, g.ship_date,
  ISNULL(g.variantType, 'Main') AS variantType, ISNULL((SELECT SUM(i.QtyOnHand) FROM Inventory i WHERE i.Sku = s.Sku), 0) AS QtyOnhand
FROM CustomerSeriesCode c INNER JOIN GCID_Data g ON g.series_code = c.SeriesCode INNER JOIN Skus s ON s.Sku = g.gcid_sku
WHERE c.CustomerID = @CustomerID AND c.StatusTypeId = @StatusType
  AND (@IsOrder IS NULL OR @IsOrder <> 0 OR NOT EXISTS (SELECT 1 FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid
    WHERE t.CustomerID = c.CustomerID AND t.TransactionTypeID = c.StatusTypeId AND td.Sku = s.Sku))
ORDER BY c.SeriesCode, s.Sku
GO
IF OBJECT_ID('dbo.db_GetCustomerSeriesCodeDetailsById') IS NOT NULL DROP PROCEDURE dbo.db_GetCustomerSeriesCodeDetailsById
GO
CREATE PROCEDURE dbo.db_GetCustomerSeriesCodeDetailsById @CustomerID int, @StatusType int, @IsOrder int = NULL AS
EXEC dbo.db_GetSubscriptionBySeriesCodeByCustomer @CustomerID, NULL, @StatusType, @IsOrder
GO
IF OBJECT_ID('dbo.db_GetOrderListBySeriesId') IS NOT NULL DROP PROCEDURE dbo.db_GetOrderListBySeriesId
GO
/* The customer's open orders of the type for the series whose Id is @_Id. */
CREATE PROCEDURE dbo.db_GetOrderListBySeriesId @CustomerID int, @StatusType int, @_Id nvarchar(50) = NULL AS
SELECT CAST(t.TransactionNumber AS nvarchar(20)) AS OrderName FROM Transactions t
WHERE t.CustomerID = @CustomerID AND t.TransactionTypeID = @StatusType AND t.Finalized = 0
  AND (ISNULL(@_Id, '') = '' OR dbo.GetAttribute('Transactions', CAST(t.rowguid AS nvarchar(50)), 'SubscriptionSeriesCode') IN (SELECT SeriesCode FROM Series WHERE Id = @_Id))
ORDER BY t.TransactionNumber
GO
IF OBJECT_ID('dbo.db_getSkuBySeriesCode') IS NOT NULL DROP PROCEDURE dbo.db_getSkuBySeriesCode
GO
CREATE PROCEDURE dbo.db_getSkuBySeriesCode @SeriesCode nvarchar(50) AS
SELECT s.Sku, s.Description, s.AvgCost, s.CurrentPrice, s.Price1, s.Taxable1, s.Taxable2, s.Taxable3, g.foc_date, g.ship_date AS shipdate,
  ISNULL(g.variantType, 'Main') AS variantType, g.variantIssueNumber
FROM GCID_Data g INNER JOIN Skus s ON s.Sku = g.gcid_sku WHERE g.series_code = @SeriesCode ORDER BY s.Sku
GO
IF OBJECT_ID('dbo.db_GetSubscriptionProductsBySeries') IS NOT NULL DROP PROCEDURE dbo.db_GetSubscriptionProductsBySeries
GO
CREATE PROCEDURE dbo.db_GetSubscriptionProductsBySeries @rowguid uniqueidentifier = NULL, @CustomerID int, @CustomerStoreID int = NULL, @StatusType int, @SeriesCode nvarchar(50) AS
SELECT td.rowguid, s.GCID AS _id, g.series_code AS SeriesCode, g.foc_date, g.ship_date, g.variantVariantNumber AS VariantNumber, g.variantIssueNumber,
  ISNULL(g.variantType, 'Main') AS variantType, td.Sku, td.Description, td.Qty, td.Price AS price
FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid INNER JOIN GCID_Data g ON g.gcid_sku = td.Sku LEFT JOIN Skus s ON s.Sku = td.Sku
WHERE t.CustomerID = @CustomerID AND t.TransactionTypeID = @StatusType AND g.series_code = @SeriesCode AND (@rowguid IS NULL OR td.rowguid = @rowguid)
ORDER BY td.Sku
GO
IF OBJECT_ID('dbo.db_GetVariantdData') IS NOT NULL DROP PROCEDURE dbo.db_GetVariantdData
GO
/* Special order and subscription lines with their variant data; 0 (or '0') in a filter means all. */
CREATE PROCEDURE dbo.db_GetVariantdData @CustomerId int = 0, @SeriesCode nvarchar(50) = '0', @VariantType nvarchar(50) = '0', @OrderType int = 0, @ShowQtyType nvarchar(10) = '0' AS
SELECT td.rowguid, g.series_code AS SeriesCode, ISNULL(c.MainCvr, 1) AS MainCvr, ISNULL(c.StdVar, 0) AS StdVar, ISNULL(c.CardVar, 0) AS CardVar,
  ISNULL(c.PostSubIssue, 0) AS PostSubIssue, g.variantVariantNumber AS VariantNumber, ISNULL(g.variantType, 'Main') AS variantType,
  dbo.GetCustomerName(t.CustomerID, t.CustomerStoreID) AS CustomerName, t.CustomerID, t.CustomerStoreID AS StoreID, td.Sku, td.Description, g.variantIssueNumber,
  CAST(td.Qty AS int) AS Qty
FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid INNER JOIN GCID_Data g ON g.gcid_sku = td.Sku
  LEFT JOIN CustomerSeriesCode c ON c.CustomerID = t.CustomerID AND c.SeriesCode = g.series_code AND c.StatusTypeId = t.TransactionTypeID
WHERE t.TransactionTypeID IN (203, 210) AND (ISNULL(@OrderType, 0) = 0 OR t.TransactionTypeID = @OrderType) AND (ISNULL(@CustomerId, 0) = 0 OR t.CustomerID = @CustomerId)
  AND (ISNULL(@SeriesCode, '0') = '0' OR g.series_code = @SeriesCode) AND (ISNULL(@VariantType, '0') = '0' OR LOWER(g.variantType) = LOWER(@VariantType))
  AND (ISNULL(@ShowQtyType, '0') = '0' OR td.Qty > 0)
ORDER BY g.series_code, td.Sku
GO
IF OBJECT_ID('dbo.GetSubscriptions') IS NOT NULL DROP PROCEDURE dbo.GetSubscriptions
GO
/* Subscription order lines whose order time (in local time) lies in the range. */
CREATE PROCEDURE dbo.GetSubscriptions @StartDate datetime, @EndDate datetime, @TimeZone decimal(9,2) = NULL, @SeriesCode nvarchar(50) = NULL,
  @CustomerID int = NULL, @CustomerStoreID int = NULL AS
SELECT td.Sku, td.Description, t.TransactionNumber, t.StoreID, c.Company, dbo.GetCustomerName(t.CustomerID, t.CustomerStoreID) AS Name, c.Email, t.TransactionTime,
  t.Memo, t.InvoiceNote, c.Phone1, c.CellPhone, t.rowguid AS Rowguid
FROM Transactions t INNER JOIN TransactionDetails td ON td.TransactionsRowguid = t.rowguid
  LEFT JOIN Customers c ON c.CustomerID = t.CustomerID AND c.StoreID = t.CustomerStoreID
WHERE t.TransactionTypeID = 210 AND dbo.ToLocalTime(@TimeZone, t.TransactionTime) BETWEEN @StartDate AND @EndDate
  AND (ISNULL(@SeriesCode, '') = '' OR dbo.GetAttribute('Transactions', CAST(t.rowguid AS nvarchar(50)), 'SubscriptionSeriesCode') = @SeriesCode)
  AND (@CustomerID IS NULL OR (t.CustomerID = @CustomerID AND t.CustomerStoreID = @CustomerStoreID))
ORDER BY t.TransactionTime, td.Sku
GO
/* ---- orders and transactions ---- */
IF OBJECT_ID('dbo.GetTransactionListing') IS NOT NULL DROP PROCEDURE dbo.GetTransactionListing
GO
/* @Query is a filter on Transactions t written by the caller. */
CREATE PROCEDURE dbo.GetTransactionListing @Query nvarchar(max) = NULL AS
DECLARE @sql nvarchar(max)
SET @sql = N'SELECT tt.TransactionTypeName AS TransactionType, t.StoreID, t.TransactionNumber, t.CustomerStoreID, t.CustomerID, c.Company,
  dbo.GetCustomerName(t.CustomerID, t.CustomerStoreID) AS Name, c.Email, t.TransactionTime, t.WebOrderStatus, t.TransactionTotal,
  CASE WHEN t.TransactionTypeID = 3 THEN t.TransactionTotal END AS PaymentAmount, '''' AS PmtType, t.TotalPaid, t.TransactionTotal - t.TotalPaid AS TotalOwing,
  t.TransactionReferenceNumber, t.Memo, t.InvoiceNote, dbo.GetTransactionReason(t.rowguid, 1) AS TransactionReason, c.GroupName, c.SubGroupName,
  c.Company AS ShippingCompany, c.FirstName AS ShippingFirstName, c.LastName AS ShippingLastName, c.ShippingAddress, c.ShippingCity, c.ShippingProvState,
  c.ShippingPostalZip, c.ShippingCountry, t.ShippingStatus, t.LastModifiedTime, t.TillName, t.PONumber, c.Phone1, c.CellPhone, t.ShopifySource,
  t.Attribute1, t.Attribute2, t.Attribute3, t.Attribute4, t.Attribute5, '''' AS TotalPaidDetails, t.TransactionTypeID, t.OriginalTransactionID,
  t.rowguid AS Rowguid, t.Ref2RowGuid, t.Finalized
FROM Transactions t LEFT JOIN TransactionTypes tt ON tt.TransactionTypeID = t.TransactionTypeID
  LEFT JOIN Customers c ON c.CustomerID = t.ShippingCustomerId AND c.StoreID = t.ShippingCustomerStoreId
WHERE ' + CASE WHEN ISNULL(@Query, N'') = N'' THEN N'1 = 1' ELSE @Query END + N' ORDER BY t.TransactionTime'
EXEC sp_executesql @sql
GO
IF OBJECT_ID('dbo.db_GetOrdersByTransactionType') IS NOT NULL DROP PROCEDURE dbo.db_GetOrdersByTransactionType
GO
/* The customer's order lines (orders of @StatusType and subscriptions), each with its item (Productnumber: the line's Sku, which the dashboard posts as the order's Sku); @Query adds conditions on t, o1 (ordered) and o2 (received). */
CREATE PROCEDURE dbo.db_GetOrdersByTransactionType @CustomerID int, @storeid int, @StartDate datetime, @EndDate datetime, @StatusType int,
  @Query nvarchar(max) = NULL, @TimeZone decimal(9,2) = NULL AS
DECLARE @sql nvarchar(max)
SET @sql = N'SELECT td.rowguid AS Rowguid, td.ItemStatus, td.Qty, t.TransactionNumber, td.Sku AS Productnumber, td.Description, td.Sku, t.Finalized
FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid
  LEFT JOIN InventoryOrderDetails iod ON td.rowguid = iod.TransactionDetailsRowguid
  LEFT JOIN InventoryOrders o1 ON iod.InventoryOrderID = o1.InventoryOrderID AND iod.InventoryOrderStoreID = o1.StoreID
  LEFT JOIN InventoryOrderReceiving ior ON td.rowguid = ior.TransactionDetailsRowguid
  LEFT JOIN InventoryOrders o2 ON ior.InventoryOrderID = o2.InventoryOrderID AND ior.InventoryOrderStoreID = o2.StoreID
WHERE t.CustomerID = @CustomerID AND t.CustomerStoreID = @storeid AND t.TransactionTypeID IN (@StatusType, 210)
  AND t.TransactionTime BETWEEN @StartDate AND @EndDate ' + ISNULL(@Query, N'') + N' ORDER BY t.TransactionNumber, td.LineNumber'
EXEC sp_executesql @sql, N'@CustomerID int, @storeid int, @StartDate datetime, @EndDate datetime, @StatusType int', @CustomerID, @storeid, @StartDate, @EndDate, @StatusType
GO
IF OBJECT_ID('dbo.InsertTransaction') IS NOT NULL DROP PROCEDURE dbo.InsertTransaction
GO
/* The proposed number is kept unless it is missing or already used in the store; then the next free one is taken. */
CREATE PROCEDURE dbo.InsertTransaction @TransactionNumber int = NULL OUTPUT, @TransactionGUID uniqueidentifier = NULL OUTPUT, @StoreID int, @TillNumber int = NULL,
  @TransactionTypeID int, @CustomerID int = NULL, @CustomerStoreID int = NULL, @ShippingCustomerId int = NULL, @ShippingCustomerStoreId int = NULL,
  @UserClerkID int = NULL, @UserClerkStoreID int = NULL, @CashierClerkID int = NULL, @CashierClerkStoreID int = NULL, @TaxRate1 decimal(19,4) = 0,
  @TaxRate2 decimal(19,4) = 0, @TaxRate3 decimal(19,4) = 0, @TaxAmount1 decimal(19,4) = 0, @TaxAmount2 decimal(19,4) = 0, @TaxAmount3 decimal(19,4) = 0,
  @TransactionSubTotal decimal(19,4) = 0, @TransactionTotal decimal(19,4) = 0, @ChangeDue decimal(19,4) = 0, @Memo nvarchar(max) = NULL,
  @InvoiceNote nvarchar(max) = NULL, @Finalized bit = 0, @TransactionExpiryDate datetime = NULL, @TillName nvarchar(100) = NULL, @PONumber nvarchar(100) = NULL,
  @ReasonID int = 0, @ReasonDetails nvarchar(400) = NULL, @TotalItems int = 0 AS
IF @TransactionGUID IS NULL SET @TransactionGUID = NEWID()
IF ISNULL(@TransactionNumber, 0) <= 0 OR EXISTS (SELECT 1 FROM Transactions WHERE TransactionNumber = @TransactionNumber AND StoreID = @StoreID)
  SELECT @TransactionNumber = ISNULL(MAX(TransactionNumber), 0) + 1 FROM Transactions WHERE StoreID = @StoreID
INSERT INTO Transactions (rowguid, TransactionNumber, StoreID, TillNumber, TillName, TransactionTypeID, CustomerID, CustomerStoreID, ShippingCustomerId,
  ShippingCustomerStoreId, UserClerkID, UserClerkStoreID, CashierClerkID, CashierClerkStoreID, TaxRate1, TaxRate2, TaxRate3, TaxAmount1, TaxAmount2, TaxAmount3,
  TransactionSubTotal, TransactionTotal, ChangeDue, Memo, InvoiceNote, Finalized, TransactionExpiryDate, PONumber, ReasonID, ReasonDetails, TotalItems, refRowguid)
VALUES (@TransactionGUID, @TransactionNumber, @StoreID, @TillNumber, @TillName, @TransactionTypeID, @CustomerID, @CustomerStoreID, @ShippingCustomerId,
  @ShippingCustomerStoreId, @UserClerkID, @UserClerkStoreID, @CashierClerkID, @CashierClerkStoreID, @TaxRate1, @TaxRate2, @TaxRate3,
  @TaxAmount1, @TaxAmount2, @TaxAmount3, @TransactionSubTotal, @TransactionTotal, @ChangeDue,
  @Memo, @InvoiceNote, ISNULL(@Finalized, 0), @TransactionExpiryDate, @PONumber, ISNULL(@ReasonID, 0), @ReasonDetails, ISNULL(@TotalItems, 0), @TransactionGUID)
GO
IF OBJECT_ID('dbo.InsertTransactionDetails') IS NOT NULL DROP PROCEDURE dbo.InsertTransactionDetails
GO
CREATE PROCEDURE dbo.InsertTransactionDetails @LineNumber int = 0, @StoreID int = NULL, @TransactionGUID uniqueidentifier, @TransactionStoreID int = NULL,
  @Sku nvarchar(100), @Dim1Alias nvarchar(25) = '', @Dim2Alias nvarchar(25) = '', @Dim3Alias nvarchar(25) = '', @Dim4Alias nvarchar(25) = '',
  @Description nvarchar(500) = NULL, @AvgCost decimal(19,4) = 0, @Qty decimal(19,4) = 0, @QtyBackOrder decimal(19,4) = 0, @Price1 decimal(19,4) = 0,
  @SystemPrice decimal(19,4) = 0, @Price decimal(19,4) = 0, @Location nvarchar(100) = NULL, @SalesClerkID int = NULL, @SalesClerkStoreID int = NULL,
  @Taxable1 bit = 0, @Taxable2 bit = 0, @Taxable3 bit = 0, @TaxAmount1 decimal(19,4) = 0, @TaxAmount2 decimal(19,4) = 0, @TaxAmount3 decimal(19,4) = 0,
  @TaxRate1 decimal(19,4) = 0, @TaxRate2 decimal(19,4) = 0, @TaxRate3 decimal(19,4) = 0, @TaxableAmount1 decimal(19,4) = 0, @TaxableAmount2 decimal(19,4) = 0,
  @TaxableAmount3 decimal(19,4) = 0, @TaxCode1 nvarchar(20) = NULL, @TaxCode2 nvarchar(20) = NULL, @TaxCode3 nvarchar(20) = NULL, @Points decimal(19,4) = 0,
  @Spiff decimal(19,4) = 0, @Note nvarchar(max) = NULL, @DiscountReasonCodeId int = 0, @DisCountReasonCodeDetail nvarchar(400) = NULL,
  @refRowGuid uniqueidentifier = NULL, @DisplayGroup nvarchar(100) = NULL, @SerialNumber nvarchar(100) = NULL, @ItemStatus nvarchar(50) = NULL,
  @RowGuid uniqueidentifier = NULL OUTPUT, @SpecialPointsName nvarchar(100) = NULL, @LeadingSku nvarchar(100) = NULL,
  @SkuOption nvarchar(400) = NULL AS
IF @RowGuid IS NULL SET @RowGuid = NEWID()
INSERT INTO TransactionDetails (rowguid, TransactionsRowguid, LineNumber, StoreID, TransactionStoreID, Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, Description,
  ClassID, VendorID, SeasonID, BrandID, AvgCost, Qty, QtyBackOrder, Price1, SystemPrice, Price, Location, SalesClerkID, SalesClerkStoreID, Taxable1, Taxable2, Taxable3,
  TaxAmount1, TaxAmount2, TaxAmount3, TaxRate1, TaxRate2, TaxRate3, TaxableAmount1, TaxableAmount2, TaxableAmount3, TaxCode1, TaxCode2, TaxCode3, Points, Spiff,
  Note, DiscountReasonCodeId, DisCountReasonCodeDetail, refRowGuid, DisplayGroup, SerialNumber, ItemStatus, SpecialPointsName, LeadingSku, SkuOption)
SELECT @RowGuid, @TransactionGUID, ISNULL(@LineNumber, 0), @StoreID, @TransactionStoreID, @Sku, ISNULL(@Dim1Alias, ''), ISNULL(@Dim2Alias, ''), ISNULL(@Dim3Alias, ''),
  ISNULL(@Dim4Alias, ''), @Description, (SELECT ClassID FROM Skus WHERE Sku = @Sku), (SELECT VendorID FROM Skus WHERE Sku = @Sku),
  (SELECT SeasonID FROM Skus WHERE Sku = @Sku), (SELECT BrandID FROM Skus WHERE Sku = @Sku), @AvgCost, @Qty, @QtyBackOrder,
  @Price1, @SystemPrice, @Price, @Location, @SalesClerkID, @SalesClerkStoreID, ISNULL(@Taxable1, 0), ISNULL(@Taxable2, 0),
  ISNULL(@Taxable3, 0), @TaxAmount1, @TaxAmount2, @TaxAmount3, @TaxRate1, @TaxRate2, @TaxRate3,
  @TaxableAmount1, @TaxableAmount2, @TaxableAmount3, @TaxCode1, @TaxCode2, @TaxCode3, @Points, @Spiff,
  @Note, ISNULL(@DiscountReasonCodeId, 0), @DisCountReasonCodeDetail, @refRowGuid, @DisplayGroup, @SerialNumber, @ItemStatus, @SpecialPointsName, @LeadingSku, @SkuOption
GO
IF OBJECT_ID('dbo.db_deleteOrder') IS NOT NULL DROP PROCEDURE dbo.db_deleteOrder
GO
CREATE PROCEDURE dbo.db_deleteOrder @TransactionNumber int AS
DELETE FROM TransactionDetails WHERE TransactionsRowguid IN (SELECT rowguid FROM Transactions WHERE TransactionNumber = @TransactionNumber)
DELETE FROM Transactions WHERE TransactionNumber = @TransactionNumber
GO
IF OBJECT_ID('dbo.resetPaymentReferences') IS NOT NULL DROP PROCEDURE dbo.resetPaymentReferences
GO
/* Recomputes what was paid on the transaction from the payments linked to it in RowGuidLink. */
CREATE PROCEDURE dbo.resetPaymentReferences @TransactionGUID uniqueidentifier AS
UPDATE Transactions SET TotalPaid = ISNULL((SELECT SUM(p.TransactionTotal) FROM RowGuidLink l INNER JOIN Transactions p ON p.rowguid = l.refRowguid
    WHERE l.invoiceRowguid = @TransactionGUID AND p.TransactionTypeID = 3), 0), LastModifiedTime = GETUTCDATE()
WHERE rowguid = @TransactionGUID
GO
/* ---- items and inventory ---- */
IF OBJECT_ID('dbo.GetSku_BySku') IS NOT NULL DROP PROCEDURE dbo.GetSku_BySku
GO
CREATE PROCEDURE dbo.GetSku_BySku @Sku nvarchar(100), @StoreID int = NULL, @TransactionGUID uniqueidentifier = NULL, @WebStoreID int = NULL AS
SELECT s.*, ISNULL((SELECT SUM(i.QtyOnHand) FROM Inventory i WHERE i.Sku = s.Sku AND i.StoreID = @StoreID), 0) AS QtyOnHand FROM Skus s WHERE s.Sku = @Sku
GO
IF OBJECT_ID('dbo.GetInventoryBySku') IS NOT NULL DROP PROCEDURE dbo.GetInventoryBySku
GO
CREATE PROCEDURE dbo.GetInventoryBySku @Sku nvarchar(100), @storeid int = NULL, @ShowAll int = 0, @InventoryOrderID int = NULL, @InventoryOrderStoreID int = NULL,
  @ShowMonthlySold int = NULL, @TransactionTypeID int = NULL AS
SELECT dbo.GetMainSku(s.Sku) AS MainSku, s.Sku, s.Description, i.StoreID, ISNULL(i.SysTimeStamp, s.SysTimeStamp) AS SysTimeStamp, ISNULL(i.QtyOnOrder, 0) AS QtyOnOrder,
  ISNULL((SELECT SUM(r.QtyReceived) FROM InventoryOrderReceiving r WHERE r.Sku = s.Sku AND r.StoreID = i.StoreID), 0) AS QtyReceived, ISNULL(i.QtyOnHand, 0) AS QtyOnHand
FROM Skus s LEFT JOIN Inventory i ON i.Sku = s.Sku AND (ISNULL(@ShowAll, 0) = 1 OR i.StoreID = @storeid)
WHERE s.Sku = @Sku
GO
IF OBJECT_ID('dbo.InsertInventoryItem') IS NOT NULL DROP PROCEDURE dbo.InsertInventoryItem
GO
CREATE PROCEDURE dbo.InsertInventoryItem @Sku nvarchar(100), @Dim1Alias nvarchar(25) = '', @Dim2Alias nvarchar(25) = '', @Dim3Alias nvarchar(25) = '',
  @Dim4Alias nvarchar(25) = '', @StoreID int, @Qty decimal(19,4) = 0 AS
IF NOT EXISTS (SELECT 1 FROM Inventory WHERE Sku = @Sku AND Dim1Alias = ISNULL(@Dim1Alias, '') AND Dim2Alias = ISNULL(@Dim2Alias, '')
    AND Dim3Alias = ISNULL(@Dim3Alias, '') AND Dim4Alias = ISNULL(@Dim4Alias, '') AND StoreID = @StoreID)
  INSERT INTO Inventory (Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, StoreID, QtyOnHand)
  VALUES (@Sku, ISNULL(@Dim1Alias, ''), ISNULL(@Dim2Alias, ''), ISNULL(@Dim3Alias, ''), ISNULL(@Dim4Alias, ''), @StoreID, @Qty)
GO
IF OBJECT_ID('dbo.UpdateInventoryItem') IS NOT NULL DROP PROCEDURE dbo.UpdateInventoryItem
GO
/* Sets the item's levels and, when @NewQty is given, its quantity on hand, recording the change as an adjustment. */
CREATE PROCEDURE dbo.UpdateInventoryItem @StoreID int = NULL, @ClerkID int = NULL, @ClerkStoreID int = NULL, @Sku nvarchar(100), @Dim1Alias nvarchar(25) = '',
  @Dim2Alias nvarchar(25) = '', @Dim3Alias nvarchar(25) = '', @Dim4Alias nvarchar(25) = '', @InventoryStoreID int, @QtyMax decimal(19,4) = NULL,
  @QtyMin decimal(19,4) = NULL, @QtyReorderPoint decimal(19,4) = NULL, @NewQty decimal(19,4) = NULL, @InventoryAdjustmentReasonID int = 0,
  @AdjustmentDetails nvarchar(400) = NULL AS
DECLARE @old decimal(19,4)
SET @Dim1Alias = ISNULL(@Dim1Alias, '')
SET @Dim2Alias = ISNULL(@Dim2Alias, '')
SET @Dim3Alias = ISNULL(@Dim3Alias, '')
SET @Dim4Alias = ISNULL(@Dim4Alias, '')
EXEC dbo.InsertInventoryItem @Sku, @Dim1Alias, @Dim2Alias, @Dim3Alias, @Dim4Alias, @InventoryStoreID, 0
SELECT @old = QtyOnHand FROM Inventory WHERE Sku = @Sku AND Dim1Alias = @Dim1Alias AND Dim2Alias = @Dim2Alias AND Dim3Alias = @Dim3Alias
  AND Dim4Alias = @Dim4Alias AND StoreID = @InventoryStoreID
UPDATE Inventory SET QtyMax = ISNULL(@QtyMax, QtyMax), QtyMin = ISNULL(@QtyMin, QtyMin), QtyReorderPoint = ISNULL(@QtyReorderPoint, QtyReorderPoint),
  QtyOnHand = ISNULL(@NewQty, QtyOnHand), SysTimeStamp = GETUTCDATE()
WHERE Sku = @Sku AND Dim1Alias = @Dim1Alias AND Dim2Alias = @Dim2Alias AND Dim3Alias = @Dim3Alias AND Dim4Alias = @Dim4Alias AND StoreID = @InventoryStoreID
IF @NewQty IS NOT NULL AND @NewQty <> @old
  INSERT INTO InventoryAdjustments (Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, StoreID, OldQty, NewQty, InventoryAdjustmentReasonID, AdjustmentDetails, ClerkID, ClerkStoreID)
  VALUES (@Sku, @Dim1Alias, @Dim2Alias, @Dim3Alias, @Dim4Alias, @InventoryStoreID, @old, @NewQty, @InventoryAdjustmentReasonID, @AdjustmentDetails, @ClerkID, @ClerkStoreID)
GO
IF OBJECT_ID('dbo.ResetInventoryQuantitiesBySku') IS NOT NULL DROP PROCEDURE dbo.ResetInventoryQuantitiesBySku
GO
/* Quantity committed = the sku's lines on open layaways, special orders and subscriptions of each store. */
CREATE PROCEDURE dbo.ResetInventoryQuantitiesBySku @Sku nvarchar(100) AS
INSERT INTO Inventory (Sku, StoreID) SELECT DISTINCT td.Sku, td.StoreID FROM TransactionDetails td
WHERE td.Sku = @Sku AND td.StoreID IS NOT NULL
  AND NOT EXISTS (SELECT 1 FROM Inventory i WHERE i.Sku = td.Sku AND i.StoreID = td.StoreID AND i.Dim1Alias = '' AND i.Dim2Alias = '' AND i.Dim3Alias = '' AND i.Dim4Alias = '')
UPDATE Inventory SET QtyCommitted = ISNULL((SELECT SUM(td.Qty) FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid
    WHERE td.Sku = Inventory.Sku AND td.StoreID = Inventory.StoreID AND t.Finalized = 0 AND t.TransactionTypeID IN (201, 203, 210)), 0)
WHERE Sku = @Sku
GO
IF OBJECT_ID('dbo.UpdateSkusQuickColumns') IS NOT NULL DROP PROCEDURE dbo.UpdateSkusQuickColumns
GO
CREATE PROCEDURE dbo.UpdateSkusQuickColumns @Sku nvarchar(100) AS
UPDATE Skus SET DepartmentFullName = dbo.getDepartmentFullName(ClassID), MainSku = dbo.GetMainSku(Sku), SysTimeStamp = GETUTCDATE() WHERE Sku = @Sku
GO
IF OBJECT_ID('dbo.InsertWebSkuUploadListSKUINFO') IS NOT NULL DROP PROCEDURE dbo.InsertWebSkuUploadListSKUINFO
GO
CREATE PROCEDURE dbo.InsertWebSkuUploadListSKUINFO @Sku nvarchar(100) AS
IF NOT EXISTS (SELECT 1 FROM WebSkuUploadList WHERE Sku = @Sku AND UploadType = 'SKUINFO')
  INSERT INTO WebSkuUploadList (Sku, UploadType) VALUES (@Sku, 'SKUINFO')
GO
IF OBJECT_ID('dbo.InsertInventoryItemLookup') IS NOT NULL DROP PROCEDURE dbo.InsertInventoryItemLookup
GO
CREATE PROCEDURE dbo.InsertInventoryItemLookup @NewLookup nvarchar(100), @Quantity int = 1, @Sku nvarchar(100), @Dim1Alias nvarchar(25) = '',
  @Dim2Alias nvarchar(25) = '', @Dim3Alias nvarchar(25) = '', @Dim4Alias nvarchar(25) = '', @StoreID int = NULL, @UPCTYPE nvarchar(20) = NULL,
  @ErrMsg nvarchar(200) = NULL OUTPUT, @InventoryOrderName nvarchar(50) = NULL, @ClerkID int = NULL, @ClerkStoreID int = NULL AS
SET @ErrMsg = ''
IF NOT EXISTS (SELECT 1 FROM Skus WHERE Sku = @Sku)
BEGIN
  SET @ErrMsg = 'Sku ' + ISNULL(@Sku, '') + ' does not exist.'
  RETURN 1
END
IF EXISTS (SELECT 1 FROM InventoryLookups WHERE Lookup = @NewLookup AND Sku <> @Sku)
BEGIN
  SET @ErrMsg = 'Lookup ' + @NewLookup + ' is already linked to another item.'
  RETURN 1
END
DELETE FROM InventoryLookups WHERE Lookup = @NewLookup
INSERT INTO InventoryLookups (Lookup, Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, Quantity, StoreID, UPCType)
VALUES (@NewLookup, @Sku, ISNULL(@Dim1Alias, ''), ISNULL(@Dim2Alias, ''), ISNULL(@Dim3Alias, ''), ISNULL(@Dim4Alias, ''), ISNULL(@Quantity, 1), @StoreID, @UPCTYPE)
RETURN 0
GO
IF OBJECT_ID('dbo.CreateVariationSku') IS NOT NULL DROP PROCEDURE dbo.CreateVariationSku
GO
/* Returns the variation of @Sku with this detail: "Existing:" + sku when @Sku is unknown or the variation exists, else a new sku copied from @Sku. */
CREATE PROCEDURE dbo.CreateVariationSku @Sku nvarchar(100), @variationSku nvarchar(100) = NULL, @VariationDetail nvarchar(400) = NULL, @StoreID int = NULL AS
DECLARE @v nvarchar(100)
IF NOT EXISTS (SELECT 1 FROM Skus WHERE Sku = @Sku)
BEGIN
  SELECT 'Existing:' + @Sku AS VariationSku
  RETURN
END
SELECT @v = MAX(VariationSku) FROM SkuVariations WHERE Sku = @Sku AND VariationDetail = @VariationDetail
IF @v IS NOT NULL
BEGIN
  SELECT 'Existing:' + @v AS VariationSku
  RETURN
END
SET @v = @variationSku
IF ISNULL(@v, '') = '' SET @v = @Sku + '-' + CAST((SELECT COUNT(*) + 1 FROM SkuVariations WHERE Sku = @Sku) AS nvarchar(10))
INSERT INTO Skus (Sku, Description, ProductNumber, ProductType, UnitName, ClassID, VendorID, SeasonID, BrandID, AttributeSetID, MainSku, AvgCost, Cost, ListCost,
  CurrentPrice, Price1, Taxable1, Taxable2, Taxable3, PriceIncludeTax)
SELECT @v, Description + ' ' + ISNULL(@VariationDetail, ''), ProductNumber, ProductType, UnitName, ClassID, VendorID, SeasonID, BrandID, AttributeSetID, @Sku,
  AvgCost, Cost, ListCost, CurrentPrice, Price1, Taxable1, Taxable2, Taxable3, PriceIncludeTax FROM Skus WHERE Sku = @Sku
INSERT INTO SkuVariations (Sku, VariationSku, VariationDetail, StoreID) VALUES (@Sku, @v, @VariationDetail, @StoreID)
SELECT @v AS VariationSku
GO
/* ---- purchase orders and receiving ---- */
IF OBJECT_ID('dbo.getNextPatternNumber') IS NOT NULL DROP PROCEDURE dbo.getNextPatternNumber
GO
/* The next name of the pattern @Type (prefix + counter); '' once the pattern is used up. */
CREATE PROCEDURE dbo.getNextPatternNumber @Type varchar(20), @NewSku nvarchar(15) = NULL OUTPUT AS
DECLARE @n int, @max int, @prefix nvarchar(10)
IF NOT EXISTS (SELECT 1 FROM PatternNumbers WHERE Type = @Type)
  INSERT INTO PatternNumbers (Type, Prefix, NextNumber, MaxNumber) VALUES (@Type, @Type, 1, 9999999)
SELECT @n = NextNumber, @max = MaxNumber, @prefix = Prefix FROM PatternNumbers WHERE Type = @Type
IF @n > @max
  SET @NewSku = ''
ELSE
BEGIN
  SET @NewSku = @prefix + CAST(@n AS nvarchar(10))
  UPDATE PatternNumbers SET NextNumber = @n + 1 WHERE Type = @Type
END
GO
IF OBJECT_ID('dbo.InsertInventoryOrder') IS NOT NULL DROP PROCEDURE dbo.InsertInventoryOrder
GO
/* Returns 1 when an order of that name exists already, else creates it and returns 0. */
CREATE PROCEDURE dbo.InsertInventoryOrder @InventoryOrderName nvarchar(50), @StoreID int, @ClerkID int = NULL, @ClerkStoreID int = NULL, @printTax1 bit = 0,
  @printTax2 bit = 0, @printTax3 bit = 0, @InventoryOrderID int = NULL OUTPUT AS
IF EXISTS (SELECT 1 FROM InventoryOrders WHERE InventoryOrderName = @InventoryOrderName)
BEGIN
  SET @InventoryOrderID = 0
  RETURN 1
END
INSERT INTO InventoryOrders (StoreID, InventoryOrderName, ClerkID, ClerkStoreID, LastClerkID, LastClerkStoreID, PrintTax1, PrintTax2, PrintTax3)
VALUES (@StoreID, @InventoryOrderName, @ClerkID, @ClerkStoreID, @ClerkID, @ClerkStoreID, ISNULL(@printTax1, 0), ISNULL(@printTax2, 0), ISNULL(@printTax3, 0))
SELECT @InventoryOrderID = MAX(InventoryOrderID) FROM InventoryOrders WHERE InventoryOrderName = @InventoryOrderName
RETURN 0
GO
IF OBJECT_ID('dbo.InsertInventoryOrderItem') IS NOT NULL DROP PROCEDURE dbo.InsertInventoryOrderItem
GO
/* Adds the quantity to the order's line for the item (a new line when none or @AddNewLine) and to the store's quantity on order. */
CREATE PROCEDURE dbo.InsertInventoryOrderItem @InventoryOrderID int, @InventoryOrderStoreID int, @Sku nvarchar(100), @Dim1Alias nvarchar(25) = '',
  @Dim2Alias nvarchar(25) = '', @Dim3Alias nvarchar(25) = '', @Dim4Alias nvarchar(25) = '', @OrderForStoreID int, @AddNewLine bit = 0, @Qty decimal(19,4),
  @BottleDeposit bit = 0, @ClerkId int = NULL, @ClerkStoreId int = NULL, @errmsg nvarchar(200) = NULL OUTPUT AS
SET @errmsg = ''
SET @Dim1Alias = ISNULL(@Dim1Alias, '')
SET @Dim2Alias = ISNULL(@Dim2Alias, '')
SET @Dim3Alias = ISNULL(@Dim3Alias, '')
SET @Dim4Alias = ISNULL(@Dim4Alias, '')
IF NOT EXISTS (SELECT 1 FROM Skus WHERE Sku = @Sku)
BEGIN
  SET @errmsg = 'Sku ' + ISNULL(@Sku, '') + ' does not exist.'
  RETURN 1
END
IF NOT EXISTS (SELECT 1 FROM InventoryOrders WHERE InventoryOrderID = @InventoryOrderID AND StoreID = @InventoryOrderStoreID)
BEGIN
  SET @errmsg = 'The order does not exist.'
  RETURN 1
END
IF ISNULL(CAST(@AddNewLine AS int), 0) = 0 AND EXISTS (SELECT 1 FROM InventoryOrderDetails WHERE InventoryOrderID = @InventoryOrderID
    AND InventoryOrderStoreID = @InventoryOrderStoreID AND StoreID = @OrderForStoreID AND Sku = @Sku AND Dim1Alias = @Dim1Alias AND Dim2Alias = @Dim2Alias
    AND Dim3Alias = @Dim3Alias AND Dim4Alias = @Dim4Alias)
  UPDATE InventoryOrderDetails SET QtyOrdered = QtyOrdered + @Qty WHERE InventoryOrderID = @InventoryOrderID AND InventoryOrderStoreID = @InventoryOrderStoreID
    AND StoreID = @OrderForStoreID AND Sku = @Sku AND Dim1Alias = @Dim1Alias AND Dim2Alias = @Dim2Alias AND Dim3Alias = @Dim3Alias AND Dim4Alias = @Dim4Alias
ELSE
  INSERT INTO InventoryOrderDetails (StoreID, InventoryOrderID, InventoryOrderStoreID, Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, QtyOrdered, Cost, BottleDeposit)
  SELECT @OrderForStoreID, @InventoryOrderID, @InventoryOrderStoreID, @Sku, @Dim1Alias, @Dim2Alias, @Dim3Alias, @Dim4Alias, @Qty, Cost, ISNULL(@BottleDeposit, 0)
  FROM Skus WHERE Sku = @Sku
EXEC dbo.InsertInventoryItem @Sku, @Dim1Alias, @Dim2Alias, @Dim3Alias, @Dim4Alias, @OrderForStoreID, 0
UPDATE Inventory SET QtyOnOrder = QtyOnOrder + @Qty WHERE Sku = @Sku AND Dim1Alias = @Dim1Alias AND Dim2Alias = @Dim2Alias AND Dim3Alias = @Dim3Alias
  AND Dim4Alias = @Dim4Alias AND StoreID = @OrderForStoreID
RETURN 0
GO
IF OBJECT_ID('dbo.UpdateInventoryOrder_Clerk') IS NOT NULL DROP PROCEDURE dbo.UpdateInventoryOrder_Clerk
GO
CREATE PROCEDURE dbo.UpdateInventoryOrder_Clerk @InventoryOrderID int, @StoreID int, @ClerkID int = NULL, @ClerkStoreID int = NULL AS
UPDATE InventoryOrders SET LastClerkID = @ClerkID, LastClerkStoreID = @ClerkStoreID, LastUpdateTime = GETUTCDATE()
WHERE InventoryOrderID = @InventoryOrderID AND StoreID = @StoreID
GO
IF OBJECT_ID('dbo.InsertInventoryOrderReceivingSet') IS NOT NULL DROP PROCEDURE dbo.InsertInventoryOrderReceivingSet
GO
/* Returns the new receiving set's id. */
CREATE PROCEDURE dbo.InsertInventoryOrderReceivingSet @InventoryOrderID int = NULL, @InventoryOrderStoreID int = NULL, @StoreID int, @ExchangeFactor decimal(19,8) = 0,
  @ShippingWithExchange decimal(19,4) = 0, @ShippingTotal decimal(19,4) = 0, @DutyWithExchange decimal(19,4) = 0, @DutyTotal decimal(19,4) = 0,
  @MiscWithExchange decimal(19,4) = 0, @MiscTotal decimal(19,4) = 0, @ClerkID int = NULL, @ClerkStoreID int = NULL, @ByTaxRate bit = 0,
  @SubtotalTax1Rate decimal(19,4) = 0, @ShippingTax1Rate decimal(19,4) = 0, @DutyTax1Rate decimal(19,4) = 0, @MiscTax1Rate decimal(19,4) = 0,
  @SubtotalTax2Rate decimal(19,4) = 0, @ShippingTax2Rate decimal(19,4) = 0, @DutyTax2Rate decimal(19,4) = 0, @MiscTax2Rate decimal(19,4) = 0,
  @SubtotalTax3Rate decimal(19,4) = 0, @ShippingTax3Rate decimal(19,4) = 0, @DutyTax3Rate decimal(19,4) = 0, @MiscTax3Rate decimal(19,4) = 0,
  @Tax1Amount decimal(19,4) = 0, @Tax2Amount decimal(19,4) = 0, @Tax3Amount decimal(19,4) = 0, @Notes nvarchar(max) = NULL AS
DECLARE @id int
INSERT INTO InventoryOrderReceivingSet (StoreID, InventoryOrderID, InventoryOrderStoreID, ExchangeFactor, ShippingWithExchange, ShippingTotal, DutyWithExchange,
  DutyTotal, MiscWithExchange, MiscTotal, ByTaxRate, Tax1Amount, Tax2Amount, Tax3Amount, ClerkID, ClerkStoreID, Notes)
VALUES (@StoreID, @InventoryOrderID, @InventoryOrderStoreID, @ExchangeFactor, @ShippingWithExchange, @ShippingTotal, @DutyWithExchange, @DutyTotal,
  @MiscWithExchange, @MiscTotal, ISNULL(@ByTaxRate, 0), @Tax1Amount, @Tax2Amount, @Tax3Amount, @ClerkID, @ClerkStoreID, @Notes)
SELECT @id = MAX(InventoryOrderReceivingSetID) FROM InventoryOrderReceivingSet WHERE StoreID = @StoreID
RETURN @id
GO
IF OBJECT_ID('dbo.ReceiveInventoryOrderItems') IS NOT NULL DROP PROCEDURE dbo.ReceiveInventoryOrderItems
GO
/* Receives the order lines listed in TEMP_ReceiveInventoryOrderItem into the set: receiving rows, line and store quantities. */
CREATE PROCEDURE dbo.ReceiveInventoryOrderItems @InventoryOrderReceivingSetID int, @InventoryOrderReceivingSetStoreID int, @ExchangeFactor decimal(19,8) = 0,
  @ShippingWithExchange bit = 0, @DutyWithExchange bit = 0, @MiscWithExchange bit = 0 AS
INSERT INTO InventoryOrderReceiving (InventoryOrderReceivingSetID, InventoryOrderReceivingSetStoreID, InventoryOrderID, InventoryOrderStoreID, InventoryOrderDetailID,
  StoreID, Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, QtyReceived, ShippingAmount, DutyAmount, MiscAmount, Location, TransactionDetailsRowguid)
SELECT @InventoryOrderReceivingSetID, @InventoryOrderReceivingSetStoreID, d.InventoryOrderID, d.InventoryOrderStoreID, d.InventoryOrderDetailID, ISNULL(x.StoreID, d.StoreID),
  d.Sku, d.Dim1Alias, d.Dim2Alias, d.Dim3Alias, d.Dim4Alias, ISNULL(x.Qty, 0), ISNULL(x.ShippingAmount, 0), ISNULL(x.DutyAmount, 0), ISNULL(x.MiscAmount, 0), x.Location,
  d.TransactionDetailsRowguid
FROM TEMP_ReceiveInventoryOrderItem x INNER JOIN InventoryOrderDetails d ON d.InventoryOrderDetailID = x.InventoryOrderDetailID
UPDATE InventoryOrderDetails SET QtyReceived = QtyReceived + (SELECT SUM(r.QtyReceived) FROM InventoryOrderReceiving r
    WHERE r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID AND r.InventoryOrderDetailID = InventoryOrderDetails.InventoryOrderDetailID)
WHERE InventoryOrderDetailID IN (SELECT r.InventoryOrderDetailID FROM InventoryOrderReceiving r WHERE r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID)
INSERT INTO Inventory (Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias, StoreID)
SELECT DISTINCT r.Sku, r.Dim1Alias, r.Dim2Alias, r.Dim3Alias, r.Dim4Alias, r.StoreID FROM InventoryOrderReceiving r
WHERE r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID AND NOT EXISTS (SELECT 1 FROM Inventory i WHERE i.Sku = r.Sku AND i.Dim1Alias = r.Dim1Alias
  AND i.Dim2Alias = r.Dim2Alias AND i.Dim3Alias = r.Dim3Alias AND i.Dim4Alias = r.Dim4Alias AND i.StoreID = r.StoreID)
UPDATE Inventory SET QtyOnHand = QtyOnHand + (SELECT SUM(r.QtyReceived) FROM InventoryOrderReceiving r WHERE r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID
    AND r.Sku = Inventory.Sku AND r.Dim1Alias = Inventory.Dim1Alias AND r.Dim2Alias = Inventory.Dim2Alias AND r.Dim3Alias = Inventory.Dim3Alias
    AND r.Dim4Alias = Inventory.Dim4Alias AND r.StoreID = Inventory.StoreID),
  QtyOnOrder = QtyOnOrder - (SELECT SUM(r.QtyReceived) FROM InventoryOrderReceiving r WHERE r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID
    AND r.Sku = Inventory.Sku AND r.Dim1Alias = Inventory.Dim1Alias AND r.Dim2Alias = Inventory.Dim2Alias AND r.Dim3Alias = Inventory.Dim3Alias
    AND r.Dim4Alias = Inventory.Dim4Alias AND r.StoreID = Inventory.StoreID), SysTimeStamp = GETUTCDATE()
WHERE EXISTS (SELECT 1 FROM InventoryOrderReceiving r WHERE r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID AND r.Sku = Inventory.Sku
  AND r.Dim1Alias = Inventory.Dim1Alias AND r.Dim2Alias = Inventory.Dim2Alias AND r.Dim3Alias = Inventory.Dim3Alias AND r.Dim4Alias = Inventory.Dim4Alias
  AND r.StoreID = Inventory.StoreID)
GO
IF OBJECT_ID('dbo.db_GetItemDetailsByItemNumber') IS NOT NULL DROP PROCEDURE dbo.db_GetItemDetailsByItemNumber
GO
/* The item whose product number, lookup or distributor item number / code is @ItemNumber, with its levels in the store. */
CREATE PROCEDURE dbo.db_GetItemDetailsByItemNumber @ItemNumber nvarchar(100), @StoreID int = NULL AS
SELECT s.Sku, s.Description, s.ProductNumber, CAST(ISNULL(i.QtyReorderPoint, 0) AS int) AS ReorderPointOldQty, CAST(ISNULL(i.QtyMin, 0) AS int) AS RestockLevelOldMinQty,
  CAST(ISNULL(i.QtyMax, 0) AS int) AS RestockLevelOldMaxQty, CAST(ISNULL(i.QtyOnHand, 0) AS int) AS QtyOnHand
FROM Skus s LEFT JOIN Inventory i ON i.Sku = s.Sku AND i.StoreID = @StoreID AND i.Dim1Alias = '' AND i.Dim2Alias = '' AND i.Dim3Alias = '' AND i.Dim4Alias = ''
WHERE s.ProductNumber = @ItemNumber OR s.Sku IN (SELECT Sku FROM InventoryLookups WHERE Lookup = @ItemNumber)
  OR s.Sku IN (SELECT gcid_sku FROM GCID_Data WHERE item_no = @ItemNumber OR item_code = @ItemNumber)
GO
IF OBJECT_ID('dbo.db_GetCycleSheetData') IS NOT NULL DROP PROCEDURE dbo.db_GetCycleSheetData
GO
/* The issue's ordering, receiving and sales figures; sales by week from the first receiving (weeks 1 to 5, then other). */
CREATE PROCEDURE dbo.db_GetCycleSheetData @Sku nvarchar(100) AS
DECLARE @rec datetime
SELECT @rec = MIN(ReceivedOnDate) FROM InventoryOrderReceiving WHERE Sku = @Sku
SELECT (SELECT MAX(variantIssueNumber) FROM GCID_Data WHERE gcid_sku = @Sku) AS IssueNumber, @Sku AS sku, @rec AS RecDate,
  ISNULL((SELECT SUM(QtyOrdered) FROM InventoryOrderDetails WHERE Sku = @Sku), 0) AS QtyOrd,
  ISNULL((SELECT SUM(QtyReceived) FROM InventoryOrderReceiving WHERE Sku = @Sku), 0) AS QtyRec,
  ISNULL((SELECT SUM(c.Qty) FROM CustomerSeriesCode c INNER JOIN GCID_Data g ON g.series_code = c.SeriesCode WHERE g.gcid_sku = @Sku AND c.StatusTypeId = 210), 0) AS SubQty,
  0 AS BackIssue, ISNULL((SELECT SUM(QtyOnHand) FROM Inventory WHERE Sku = @Sku), 0) AS RackQty,
  SUM(CASE WHEN k = 1 AND w = 1 THEN q ELSE 0 END) AS Week1OffRackSold, SUM(CASE WHEN k = 1 AND w = 2 THEN q ELSE 0 END) AS Week2OffRackSold,
  SUM(CASE WHEN k = 1 AND w = 3 THEN q ELSE 0 END) AS Week3OffRackSold, SUM(CASE WHEN k = 1 AND w = 4 THEN q ELSE 0 END) AS Week4OffRackSold,
  SUM(CASE WHEN k = 1 AND w = 5 THEN q ELSE 0 END) AS Week5OffRackSold, SUM(CASE WHEN k = 1 AND w = 6 THEN q ELSE 0 END) AS OtherOffRackSold,
  SUM(CASE WHEN k = 210 AND w = 1 THEN q ELSE 0 END) AS Week1SubSold, SUM(CASE WHEN k = 210 AND w = 2 THEN q ELSE 0 END) AS Week2SubSold,
  SUM(CASE WHEN k = 210 AND w = 3 THEN q ELSE 0 END) AS Week3SubSold, SUM(CASE WHEN k = 210 AND w = 4 THEN q ELSE 0 END) AS Week4SubSold,
  SUM(CASE WHEN k = 210 AND w = 5 THEN q ELSE 0 END) AS Week5SubSold, SUM(CASE WHEN k = 210 AND w = 6 THEN q ELSE 0 END) AS OtherSubSold,
  SUM(CASE WHEN k = 203 AND w = 1 THEN q ELSE 0 END) AS Week1SOSold, SUM(CASE WHEN k = 203 AND w = 2 THEN q ELSE 0 END) AS Week2SOSold,
  SUM(CASE WHEN k = 203 AND w = 3 THEN q ELSE 0 END) AS Week3SOSold, SUM(CASE WHEN k = 203 AND w = 4 THEN q ELSE 0 END) AS Week4SOSold,
  SUM(CASE WHEN k = 203 AND w = 5 THEN q ELSE 0 END) AS Week5SOSold, SUM(CASE WHEN k = 203 AND w = 6 THEN q ELSE 0 END) AS OtherSOSold,
  0 AS Week1TransOut, 0 AS Week2TransOut, 0 AS Week3TransOut, 0 AS Week4TransOut, 0 AS Week5TransOut, 0 AS OtherTransOut,
  0 AS Week1InvOnHand, 0 AS Week2InvOnHand, 0 AS Week3InvOnHand, 0 AS Week4InvOnHand, 0 AS Week5InvOnHand,
  ISNULL((SELECT SUM(QtyOnHand) FROM Inventory WHERE Sku = @Sku), 0) AS OtherInvOnHand,
  ISNULL((SELECT SUM(NewQty - OldQty) FROM InventoryAdjustments WHERE Sku = @Sku), 0) AS InvAdj,
  ISNULL((SELECT SUM(QtyCommitted) FROM Inventory WHERE Sku = @Sku), 0) AS ComtdQty
FROM (SELECT 0 AS k, 6 AS w, 0 AS q
  UNION ALL
  SELECT CASE WHEN t.TransactionTypeID = 1 AND ISNULL(td.ItemStatus, '') = '' THEN 1 WHEN t.TransactionTypeID = 1 AND td.ItemStatus = 'OnSpecialOrder' THEN 203
      WHEN t.TransactionTypeID = 1 THEN 210 ELSE 0 END,
    CASE WHEN t.TransactionTime < DATEADD(day, 7, @rec) THEN 1 WHEN t.TransactionTime < DATEADD(day, 14, @rec) THEN 2
      WHEN t.TransactionTime < DATEADD(day, 21, @rec) THEN 3 WHEN t.TransactionTime < DATEADD(day, 28, @rec) THEN 4
      WHEN t.TransactionTime < DATEADD(day, 35, @rec) THEN 5 ELSE 6 END, td.Qty
  FROM TransactionDetails td INNER JOIN Transactions t ON t.rowguid = td.TransactionsRowguid WHERE td.Sku = @Sku AND t.Finalized = 1) x
GO
/* ---- reconcile, returns, AR schedule, licence, logs ---- */
IF OBJECT_ID('dbo.db_SaveReconcileTempData') IS NOT NULL DROP PROCEDURE dbo.db_SaveReconcileTempData
GO
CREATE PROCEDURE dbo.db_SaveReconcileTempData @DistributorType nvarchar(100), @json nvarchar(max) = NULL AS
IF EXISTS (SELECT 1 FROM ReconcileTempData WHERE DistributorType = @DistributorType)
  UPDATE ReconcileTempData SET Json = @json, LastUpdated = GETUTCDATE() WHERE DistributorType = @DistributorType
ELSE
  INSERT INTO ReconcileTempData (DistributorType, Json) VALUES (@DistributorType, @json)
GO
IF OBJECT_ID('dbo.db_GetReconcileTempData') IS NOT NULL DROP PROCEDURE dbo.db_GetReconcileTempData
GO
/* The lines saved for the distributor, one row per line of the saved JSON list. */
CREATE PROCEDURE dbo.db_GetReconcileTempData @DistributorType nvarchar(100), @StoreId int = NULL AS
DECLARE @json nvarchar(max)
SELECT @json = Json FROM ReconcileTempData WHERE DistributorType = @DistributorType
SELECT ISNULL(j.Sku, '') AS Sku, ISNULL(j.ItemNumber, '') AS ItemNumber, j.Description, ISNULL(j.Qty, 0) AS Qty, ISNULL(j.Cost, '0') AS Cost,
  ISNULL(j.Price, '0') AS Price, j.PONumber, ISNULL(j.ReorderPointOldQty, 0) AS ReorderPointOldQty, ISNULL(j.ReorderPointNewQty, 0) AS ReorderPointNewQty,
  ISNULL(j.RestockLevelOldMinQty, 0) AS RestockLevelOldMinQty, ISNULL(j.RestockLevelNewMinQty, 0) AS RestockLevelNewMinQty,
  ISNULL(j.RestockLevelOldMaxQty, 0) AS RestockLevelOldMaxQty, ISNULL(j.RestockLevelNewMaxQty, 0) AS RestockLevelNewMaxQty, ISNULL(j.Accept, 0) AS Accept
FROM OPENJSON(ISNULL(@json, N'[]')) WITH (Sku nvarchar(100) '$.Sku', ItemNumber nvarchar(100) '$.ItemNumber', Description nvarchar(500) '$.Description',
  Qty int '$.Qty', Cost nvarchar(50) '$.Cost', Price nvarchar(50) '$.Price', PONumber nvarchar(100) '$.PONumber', ReorderPointOldQty int '$.ReorderPointOldQty',
  ReorderPointNewQty int '$.ReorderPointNewQty', RestockLevelOldMinQty int '$.RestockLevelOldMinQty', RestockLevelNewMinQty int '$.RestockLevelNewMinQty',
  RestockLevelOldMaxQty int '$.RestockLevelOldMaxQty', RestockLevelNewMaxQty int '$.RestockLevelNewMaxQty', Accept bit '$.Accept') j
GO
IF OBJECT_ID('dbo.db_InsertAutorizedReturnsData') IS NOT NULL DROP PROCEDURE dbo.db_InsertAutorizedReturnsData
GO
CREATE PROCEDURE dbo.db_InsertAutorizedReturnsData @PONumber nvarchar(100) = NULL, @InvoiceDate datetime = NULL, @STKNumber nvarchar(100) = NULL,
  @DiamondNumber nvarchar(100) = NULL, @QtyAllow int = 0, @ReturnQty int = 0, @QtyRTD int = 0, @QtyOnHand int = 0, @CommitQty int = 0, @QtyAvaialable int = 0,
  @StrippedCover bit = 0, @Name nvarchar(500) = NULL, @ReturnDate datetime = NULL AS
INSERT INTO AuthorizedReturns (PONumber, InvoiceDate, STKNumber, DiamondNumber, QtyAllow, ReturnQty, QtyRTD, QtyOnHand, CommitQty, QtyAvailable, StrippedCover, Name, ReturnDate)
VALUES (@PONumber, @InvoiceDate, @STKNumber, @DiamondNumber, ISNULL(@QtyAllow, 0), ISNULL(@ReturnQty, 0), ISNULL(@QtyRTD, 0), ISNULL(@QtyOnHand, 0),
  ISNULL(@CommitQty, 0), ISNULL(@QtyAvaialable, 0), ISNULL(@StrippedCover, 0), @Name, @ReturnDate)
GO
IF OBJECT_ID('dbo.db_GetARSchedule') IS NOT NULL DROP PROCEDURE dbo.db_GetARSchedule
GO
CREATE PROCEDURE dbo.db_GetARSchedule @rowGuid uniqueidentifier AS
SELECT * FROM ARSchedules WHERE rowguid = @rowGuid
GO
IF OBJECT_ID('dbo.db_getLicenseDetails') IS NOT NULL DROP PROCEDURE dbo.db_getLicenseDetails
GO
CREATE PROCEDURE dbo.db_getLicenseDetails @ComputerName nvarchar(100) AS
SELECT ComputerName, LicenseNumber, LastUpdated FROM QuariRelLicenses WHERE ComputerName = @ComputerName
GO
IF OBJECT_ID('dbo.db_UpdateLicenseDetails') IS NOT NULL DROP PROCEDURE dbo.db_UpdateLicenseDetails
GO
CREATE PROCEDURE dbo.db_UpdateLicenseDetails @LicenseNumber nvarchar(200), @ComputerName nvarchar(100) AS
IF EXISTS (SELECT 1 FROM QuariRelLicenses WHERE ComputerName = @ComputerName)
  UPDATE QuariRelLicenses SET LicenseNumber = @LicenseNumber, LastUpdated = GETUTCDATE() WHERE ComputerName = @ComputerName
ELSE
  INSERT INTO QuariRelLicenses (ComputerName, LicenseNumber) VALUES (@ComputerName, @LicenseNumber)
GO
IF OBJECT_ID('dbo.db_InsertLogs') IS NOT NULL DROP PROCEDURE dbo.db_InsertLogs
GO
CREATE PROCEDURE dbo.db_InsertLogs @time datetime = NULL, @isSuccess bit = 0, @Description nvarchar(max) = NULL, @requestedFrom nvarchar(200) = NULL AS
INSERT INTO QuariRelLogs (LogTime, IsSuccess, Description, RequestedFrom) VALUES (ISNULL(@time, GETUTCDATE()), ISNULL(@isSuccess, 0), @Description, @requestedFrom)
GO
IF OBJECT_ID('dbo.db_AddUpdateGCIDData') IS NOT NULL DROP PROCEDURE dbo.db_AddUpdateGCIDData
GO
CREATE PROCEDURE dbo.db_AddUpdateGCIDData @json nvarchar(max), @Type nvarchar(100) = NULL, @FirstSetting nvarchar(100) = NULL, @SecondSetting nvarchar(100) = NULL,
  @ThirdSetting nvarchar(100) = NULL, @FourthSetting nvarchar(100) = NULL AS
INSERT INTO Series (Id, SeriesCode, SeriesContent) SELECT DISTINCT j.series_code, j.series_code, j.series_name
FROM OPENJSON(@json) WITH (series_code nvarchar(50) '$.series_code', series_name nvarchar(500) '$.series_name') j
WHERE ISNULL(j.series_code, '') <> '' AND NOT EXISTS (SELECT 1 FROM Series s WHERE s.SeriesCode = j.series_code)
INSERT INTO Skus (Sku, Description, CurrentPrice) SELECT j.sku, j.description, ISNULL(j.price, 0)
FROM OPENJSON(@json) WITH (sku nvarchar(100) '$.sku', description nvarchar(500) '$.description', price decimal(19,4) '$.price') j
WHERE NOT EXISTS (SELECT 1 FROM Skus k WHERE k.Sku = j.sku)
DELETE FROM GCID_Data WHERE gcid_sku IN (SELECT j.sku FROM OPENJSON(@json) WITH (sku nvarchar(100) '$.sku') j)
INSERT INTO GCID_Data (gcid_sku, item_no, item_code, series_code, foc_date, ship_date) SELECT j.sku, j.item_no, j.item_code, j.series_code, j.foc_date, j.ship_date
FROM OPENJSON(@json) WITH (sku nvarchar(100) '$.sku', item_no nvarchar(100) '$.item_no', item_code nvarchar(100) '$.item_code', series_code nvarchar(50) '$.series_code',
  foc_date nvarchar(50) '$.foc_date', ship_date nvarchar(50) '$.ship_date') j
GO
