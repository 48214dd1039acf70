/*
 * Downloads a product data file into a GCIDResponse folder at the drive root and unpacks it, links
 * a scanned code to a SKU, records transaction lines, and fetches vendor, manufacturer, brand and
 * category lists in pages of 500. Database work goes through SQLCtrl: parameters are collected
 * with AddParam, then a query or stored procedure is run, and each method creates its own SQLCtrl.
 * AddTransactionLine calls itself to split serial-numbered quantities into single units, and CallVendors feeds the result
 * of FetchVendors into db_AddUpdateVendor. Every web call is wrapped in Task.Run and waited on, so each
 * public method here blocks its caller until it is done.
 */
using CustomControls;
using QuariRel.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuariRel.Shared.RestHelperEntity;
using Newtonsoft.Json;

namespace QuariRel
{
    static partial class Utils
    {
        /// <summary>
        /// Returns the path of the file to read. For an archive this is the JSON file expected
        /// inside the folder it is unpacked into; otherwise it is the downloaded file itself.
        /// Example: with FileName "x/data.json" on drive C:, the file is saved as
        /// C:\GCIDResponse/data.zip, unpacked into C:\GCIDResponse/data, and the method returns
        /// C:\GCIDResponse/data/data.json.
        /// </summary>
        public static string DownloadCatalogueFile(string Link,string FileName)
        {
            string Out = string.Empty;

            if (FileName.Contains(".json"))
            {
                // A .json name is fetched as its .zip archive, so the zip branch below applies
                // from here on.
                FileName = FileName.Replace(".json", ".zip");
            }

            var wc = new System.Net.WebClient();
            var drive = System.IO.Path.GetPathRoot(Application.ExecutablePath);
            string folderName = drive + "GCIDResponse";
            // Substring keeps the slash, so "a/b/data.zip" becomes "/data.zip" and joins
            // folderName with a separator. A name with no slash is left bare, which gives
            // "...GCIDResponsedata.zip". That path's parent is the drive root, so the check below
            // rejects it.
            int pos = FileName.LastIndexOf('/');
            if (pos != -1)
                FileName = FileName.Substring(pos);
            // Both the download path and the extraction folder must resolve to entries directly
            // inside folderName. A name like "/../x.zip" resolves to the drive root and throws
            // before anything is written.
            if (!IsDirectChild(folderName, folderName + FileName) || !IsDirectChild(folderName, folderName + FileName.Replace(".zip", "")))
                throw new ArgumentException("Invalid file name: " + FileName, nameof(FileName));
            if (!Directory.Exists(folderName))
                Directory.CreateDirectory(folderName);

            // WebClient.DownloadFile replaces any file already at this path, so each call stores a
            // fresh copy.
            wc.DownloadFile(new Uri(Link), folderName + FileName);
            // Any earlier extraction folder is removed first, because ZipFile.ExtractToDirectory
            // throws when a file it would write already exists.
            if (Directory.Exists(folderName + FileName.Replace(".zip", "")))
            {
                try
                {
                    Directory.Delete(folderName + FileName.Replace(".zip", "") , true);
                }
                catch (IOException err)
                {
                    // A failed delete is only logged, so the extraction below may then throw on
                    // the leftover files.
                    HelperMethods.addActionLog("Utils SaveJsonInDbFromAPI : new,  Delete a directory and all subdirectories with Directory static method Error: " + err.Message);
                }
                    
            }

            // The expected JSON shares the archive's base name and sits at the root of the
            // extracted folder. This path is not checked for existence.
            Out = folderName + FileName.Replace(".zip", "")+ FileName.Replace(".zip", ".json");
            if (FileName.Contains(".zip"))
            {
                ZipFile.ExtractToDirectory(folderName + FileName, folderName + FileName.Replace(".zip", ""));
            }
            else
            {
                // A name without .zip is returned as downloaded and is not unpacked.
                Out = folderName + FileName;
            }

            return Out;
        }

        /// <summary>
        /// True when the resolved parent of path equals folder, after both are made absolute and
        /// their trailing separators are trimmed. The comparison ignores case, as Windows paths do.
        /// GetDirectoryName returns null for a root such as C:\, and that case counts as not a
        /// child.
        /// </summary>
        private static bool IsDirectChild(string folder, string path)
        {
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string parent = Path.GetDirectoryName(Path.GetFullPath(path));
            return parent != null && string.Equals(parent.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), fullFolder, StringComparison.OrdinalIgnoreCase);
        }
    

        /// <summary>
        /// Links the scanned code Search to SKU. An optional count prefix is split off first. Any
        /// existing link of the code to a different item is logged and removed.
        /// InsertInventoryItemLookup then stores the new link, and two more procedures refresh the
        /// item.
        /// </summary>
        public static void AddItemLookup(string Search, string SKU, string Type)
        {
            int Quantity = 0;
            // A prefix of one to three characters before the first star, followed by more text, is
            // read as a pack quantity. Example: "6*012345678905" gives Quantity 6 and Search
            // "012345678905". Inputs such as "*123" and "12*" are left as typed.
            if(Search.IndexOf ("*")> 0 && Search.IndexOf("*") < 4 && !Search.EndsWith("*") && HelperMethods.isDecimal (Search.Substring (0,Search.IndexOf("*")))== HelperMethods.TypeCheckReturn.Decimal)
            {
                Quantity = HelperMethods.ConvertToInt(Search.Substring(0, Search.IndexOf("*")));
                Search = Search.Substring(Search.IndexOf("*") + 1);
            }
            // The loop body always ends in break, so it runs at most once and only logs. Codes
            // starting with 2 are still linked.
            while (HelperMethods.isUPCA(Search))
            {
                if (Search.StartsWith("2"))
                {
                    HelperMethods.addActionLog("Add_Lookups Warning: UPCs begin with a 2 are reserved for items sold by variable weight, such as meats and vegetables, are packaged by the store.");
                }
                break;
            }
            string ReturnMessage ="";
            using (SQLCtrl mySqlCtl = new SQLCtrl(false, false, 1))
            {
                mySqlCtl.AddParam(Search.TrimEnd(), "@Lookup", SqlDbType.NVarChar);
                mySqlCtl.AddParam(SKU, "@Sku", SqlDbType.NVarChar);
                // Looks for a row with the same code whose item code, built by SkuDim2Code from
                // the SKU and its dimension aliases, differs from SKU. Only the first match is
                // read and logged.
                mySqlCtl.ReaderQuery("SELECT dbo.SkuDim2Code(ilk.Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias) as code,s.description,s.productnumber FROM InventoryLookups ilk WITH (NOLOCK) left join Skus s WITH (NOLOCK) on ilk.sku=s.sku WHERE Lookup = @Lookup and dbo.SkuDim2Code(ilk.Sku, Dim1Alias, Dim2Alias, Dim3Alias, Dim4Alias)!=@Sku");
                if (mySqlCtl.sqlReader.Read())
                {
                    HelperMethods.addActionLog("Add_Lookups Warning: The Lookup " + Search.TrimEnd() + " is already being linked to \n" + mySqlCtl.sqlReader["code"].ToString() + " " + mySqlCtl.sqlReader["description"].ToString() + " " + mySqlCtl.sqlReader["productnumber"].ToString());
                    // The delete filters on Lookup alone, so every row for this code is removed
                    // before the new link is inserted, including any row that already pointed to
                    // SKU.
                    mySqlCtl.ExecuteNonQuery("delete InventoryLookups WHERE Lookup = @Lookup");
               }
                mySqlCtl.Close();
            }
            using (SQLCtrl mySqlCtl = new SQLCtrl(false, false, 9999))
            {
                mySqlCtl.AddParam(Search, "@NewLookup", SqlDbType.NVarChar);
                // @Quantity is sent only for counts above one; otherwise the procedure receives no
                // value for it.
                if (Quantity > 1) mySqlCtl.AddParam(Quantity, "@Quantity", SqlDbType.Int);
                mySqlCtl.AddParam(SKU, "@Sku", SqlDbType.NVarChar);
                mySqlCtl.AddParam("", "@Dim1Alias", SqlDbType.NVarChar);
                mySqlCtl.AddParam("", "@Dim2Alias", SqlDbType.NVarChar);
                mySqlCtl.AddParam("", "@Dim3Alias", SqlDbType.NVarChar);
                mySqlCtl.AddParam("", "@Dim4Alias", SqlDbType.NVarChar);
                mySqlCtl.AddParam(Stores.StoreID, "@StoreID", SqlDbType.Int);
                mySqlCtl.AddParam(Type, "@UPCTYPE", SqlDbType.NVarChar);
                mySqlCtl.AddParam(ReturnMessage, "@ErrMsg", SqlDbType.NVarChar, ParameterDirection.Output);
                // ADO.NET requires a Size on a variable-length output parameter. The value 200
                // caps the length of the message the procedure can return.
                mySqlCtl.Parameters["@ErrMsg"].Size = 200;
                mySqlCtl.AddParam("", "@InventoryOrderName", SqlDbType.NVarChar);
                mySqlCtl.AddParam(Users.CurrentUserClerkID, "@ClerkID", SqlDbType.Int);
                mySqlCtl.AddParam(Users.CurrentUserClerkStoreID, "@ClerkStoreID", SqlDbType.Int);
                mySqlCtl.RunProc("InsertInventoryItemLookup");
                ReturnMessage = mySqlCtl.Parameters["@ErrMsg"].Value.ToString();
   
                // This runs while @Sku is still in the parameter list. The list is cleared only
                // afterwards, so that the next procedure gets @Sku alone.
                mySqlCtl.ExecuteNonQuery("exec UpdateSkusQuickColumns @Sku");
                mySqlCtl.Parameters.Clear();
                mySqlCtl.AddParam(SKU, "@Sku", System.Data.SqlDbType.NVarChar);
                mySqlCtl.RunProc("InsertWebSkuUploadListSKUINFO");
                mySqlCtl.Close();
            }
        }

        /// <summary>
        /// Inserts one transaction line through InsertTransactionDetails, using clerk 1, no tax and
        /// empty extras. If the quantity is above one and the SKU has any row in
        /// InventorySerialNumbers, the line is instead split by calling AddTransactionLine again: one call per
        /// whole unit, plus a last call for what remains. line.Qty is changed in place and holds
        /// that last value when the method returns.
        /// </summary>
        public static void AddTransactionLine(QuariRel.Shared.RestHelperEntity.TransactionDetails line)
        {
            SQLCtrl mySqlCtl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120);
            decimal Qty = HelperMethods.ConvertToDecimal(line.Qty);

            if (Qty > 1)
            {
                using (SQLCtrl mySqlCtl1 = mySqlCtl)
                {
                    mySqlCtl1.Parameters.Clear();
                    mySqlCtl1.AddParam(line.Sku, "@Sku", System.Data.SqlDbType.NVarChar);

                    // Only whether a row exists matters here; the SKU's serial rows are not
                    // matched to the line.
                    mySqlCtl1.ReaderQuery("select * FROM InventorySerialNumbers with (nolock) WHERE sku=@Sku");
                    if(mySqlCtl1.sqlReader.Read())
                    {
                        // Example: Qty 2.5 makes two calls with "1" and leaves 0.5 for the final
                        // call. Qty 3 makes two calls with "1" and a final call with 1. Calls with
                        // Qty 1 skip the serial check, which needs Qty above 1, so the recursion
                        // goes only one level deep.
                        while (Qty > 1)
                        {
                            line.Qty = "1";
                            AddTransactionLine(line);
                            Qty -= 1;
                        }
                        line.Qty = Qty.ToString();
                        AddTransactionLine(line);
                        mySqlCtl1.Close();
                        return;
                    }
                    else
                    {
                        mySqlCtl1.Close();
                    }
                }
            }
            // A new SQLCtrl is needed because, when Qty is above one and the SKU has no serial
            // rows, the using block above has already disposed the first one.
            if (Qty <= 1) mySqlCtl.Dispose();
            mySqlCtl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120);
            using (SQLCtrl mySqlCtl1 = mySqlCtl)
            {
                mySqlCtl1.Parameters.Clear();
                mySqlCtl1.AddParam(line.lineNumer, "@LineNumber", System.Data.SqlDbType.Int);
                mySqlCtl1.AddParam(line.customerStoreID, "@StoreID", System.Data.SqlDbType.Int);               
                // new Guid throws FormatException when TransactionGUID is not a GUID string, so
                // nothing is inserted in that case.
                mySqlCtl1.AddParam(new Guid(line.TransactionGUID), "@TransactionGUID", System.Data.SqlDbType.UniqueIdentifier);
                mySqlCtl1.AddParam(Stores.StoreID, "@TransactionStoreID", System.Data.SqlDbType.Int);
                mySqlCtl1.AddParam(line.Sku, "@Sku", System.Data.SqlDbType.NVarChar);
                mySqlCtl1.AddParam("", "@Dim1Alias", SqlDbType.NVarChar);
                mySqlCtl1.AddParam("", "@Dim2Alias", SqlDbType.NVarChar);
                mySqlCtl1.AddParam("", "@Dim3Alias", SqlDbType.NVarChar);
                mySqlCtl1.AddParam("", "@Dim4Alias", SqlDbType.NVarChar);
                mySqlCtl1.AddParam(line.Description, "@Description", System.Data.SqlDbType.NVarChar);
                mySqlCtl1.AddParam(HelperMethods.ConvertToDecimal(line.AvgCost), "@AvgCost", System.Data.SqlDbType.Decimal);
                // This is read again from line.Qty, so during a split it is the unit or the
                // remainder set by the calling AddTransactionLine.
                mySqlCtl1.AddParam(HelperMethods.ConvertToDecimal(line.Qty), "@Qty", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(HelperMethods.ConvertToDecimal(line.Price), "@Price1", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(HelperMethods.ConvertToDecimal(line.SystemPrice), "@SystemPrice", System.Data.SqlDbType.Decimal);
                // The same Price value is sent for both @Price1 and @Price.
                mySqlCtl1.AddParam(HelperMethods.ConvertToDecimal(line.Price), "@Price", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(1, "@SalesClerkID", System.Data.SqlDbType.Int);
                mySqlCtl1.AddParam(1, "@SalesClerkStoreID", System.Data.SqlDbType.Int);
                mySqlCtl1.AddParam(false, "@Taxable1", System.Data.SqlDbType.Bit);
                mySqlCtl1.AddParam(false, "@Taxable2", System.Data.SqlDbType.Bit);
                mySqlCtl1.AddParam(false, "@Taxable3", System.Data.SqlDbType.Bit);
                mySqlCtl1.AddParam(0m, "@TaxAmount1", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxAmount2", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxAmount3", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxRate1", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxRate2", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxRate3", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxableAmount1", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxableAmount2", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam(0m, "@TaxableAmount3", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam("", "@TaxCode1", System.Data.SqlDbType.VarChar);
                mySqlCtl1.AddParam("", "@TaxCode2", System.Data.SqlDbType.VarChar);
                mySqlCtl1.AddParam("", "@TaxCode3", System.Data.SqlDbType.VarChar);
                mySqlCtl1.AddParam(0, "@Points", System.Data.SqlDbType.Int);
                mySqlCtl1.AddParam(0, "@Spiff", System.Data.SqlDbType.Decimal);
                mySqlCtl1.AddParam("", "@Note", System.Data.SqlDbType.NVarChar);
                mySqlCtl1.AddParam(0, "@DiscountReasonCodeId", System.Data.SqlDbType.Int);
                mySqlCtl1.AddParam("", "@DisCountReasonCodeDetail", System.Data.SqlDbType.NVarChar);
                mySqlCtl1.AddParam(DBNull.Value, "@refRowGuid", System.Data.SqlDbType.UniqueIdentifier);
                mySqlCtl1.AddParam("", "@DisplayGroup", System.Data.SqlDbType.NVarChar);
                mySqlCtl1.AddParam("", "@SerialNumber", System.Data.SqlDbType.NVarChar);
                mySqlCtl1.AddParam("", "@ItemStatus", System.Data.SqlDbType.NVarChar);

                mySqlCtl1.RunProc("InsertTransactionDetails");
                mySqlCtl1.Close();
            }

        }
        /// <summary>
        /// Posts the license key in a CommonRequest to ApiGetVendors and deserializes the text
        /// result as a vendor list. If the result is null, an empty list is returned. Task.Run
        /// followed by Wait makes the call synchronous, so the calling thread blocks until the
        /// response arrives.
        /// </summary>
        public static List<QuariRel.Shared.RestHelperEntity.Vendor> FetchVendors()
        {
            List<Shared.RestHelperEntity.Vendor> rvendor = new List<Shared.RestHelperEntity.Vendor>();
            CommonRequest request = new CommonRequest()
            {
                license_key = _sampleLicenseKey,
                internal_request = true
            };
            string json = JsonConvert.SerializeObject(request);
            HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

            var restCall= Task.Run(() => ApiGetVendors(httpContent));
            restCall.Wait();
            if(restCall!=null && restCall.Result!=null)
            {
                rvendor = JsonConvert.DeserializeObject<List<Shared.RestHelperEntity.Vendor>>(restCall.Result.ToString());
            }

            return rvendor;
        }

        /// <summary>
        /// Pages through the "manufacturers" list 500 items at a time, at offsets 0, 500, 1000 and
        /// so on, for at most 50 pages (25,000 items). It stops at the first page with no data. A
        /// page whose call returns null is skipped, and the next offset is still requested.
        /// </summary>
        public static List<QuariRel.Shared.RestHelperEntity.CommonListResponse> FetchManufacturers()
        {
            List<QuariRel.Shared.RestHelperEntity.CommonListResponse> manufacturers = new List<Shared.RestHelperEntity.CommonListResponse>();
            int pageSize = 500;
            int item = 0;
            for (; item < 50; item++)
            {
                ActivateLicenseRequest request = new ActivateLicenseRequest()
                {
                    type = "manufacturers",
                    license_key = _sampleLicenseKey,
                    internal_request = true,
                    limit = pageSize,
                    offset = item * pageSize
                };
                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                var restCall = Task.Run(() => ApiGetList(httpContent));
                restCall.Wait();

                if (restCall != null && restCall.Result != null)
                {
                     Shared.RestHelperEntity.commonOtherListResponse CommonCallResposne = JsonConvert.DeserializeObject<Shared.RestHelperEntity.commonOtherListResponse>(restCall.Result.ToString());
                    if (CommonCallResposne.data.Count > 0)
                    {
                        foreach (var CommonListResponse in CommonCallResposne.data)
                        {
                            // Entries with a blank name are dropped. Contains relies on the Equals
                            // of CommonListResponse to skip entries repeated across pages.
                            if (!string.IsNullOrWhiteSpace(CommonListResponse.name) && !manufacturers.Contains(CommonListResponse))
                                manufacturers.Add(CommonListResponse);
                        }
                    }
                    else break;
                    
                }
            }

            return manufacturers;
        }


        
        /// <summary>
        /// Pages the "brand" list the same way as FetchManufacturers, with the same 50-page cap, blank-name filter
        /// and repeat check.
        /// </summary>
        public static List<QuariRel.Shared.RestHelperEntity.CommonListResponse> FetchBrands()
        {
            List<QuariRel.Shared.RestHelperEntity.CommonListResponse> brands = new List<Shared.RestHelperEntity.CommonListResponse>();
            int pageSize = 500;
            int item = 0;
            for (; item < 50; item++)
            {
                ActivateLicenseRequest request = new ActivateLicenseRequest()
                {
                    type = "brand",
                    license_key = _sampleLicenseKey,
                    internal_request = true,
                    limit = pageSize,
                    offset = item * pageSize
                };
                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                var restCall = Task.Run(() => ApiGetList(httpContent));
                restCall.Wait();

                if (restCall != null && restCall.Result != null)
                {
                    Shared.RestHelperEntity.commonOtherListResponse CommonCallResposne = JsonConvert.DeserializeObject<Shared.RestHelperEntity.commonOtherListResponse>(restCall.Result.ToString());
                    if (CommonCallResposne.data.Count > 0)
                    {
                        foreach (var CommonListResponse in CommonCallResposne.data)
                        {
                            if (!string.IsNullOrWhiteSpace(CommonListResponse.name) && !brands.Contains(CommonListResponse))
                                brands.Add(CommonListResponse);
                        }
                    }
                    else break;

                }
            }

            return brands;
        }

        /// <summary>
        /// Pages the "category" list like FetchManufacturers, but sends CustomerInfo.licenseKey, calls
        /// ApiGetCategory and deserializes each page as a CategoryResponse. It stops at the first
        /// page with no data.
        /// </summary>
        public static List<QuariRel.Shared.RestHelperEntity.CategoryList> FetchCategories()
        {
            List<QuariRel.Shared.RestHelperEntity.CategoryList> categories = new List<Shared.RestHelperEntity.CategoryList>();
            int pageSize = 500;
            int item = 0;
            for (; item < 50; item++)
            {
                ActivateLicenseRequest request = new ActivateLicenseRequest()
                {
                    type = "category",
                    license_key = CustomerInfo.licenseKey,
                    internal_request = true,
                    limit = pageSize,
                    offset = item * pageSize
                };
                string json = JsonConvert.SerializeObject(request);
                HttpContent httpContent = new StringContent(json, Encoding.UTF8, "application/json");

                var restCall = Task.Run(() => ApiGetCategory(httpContent));
                restCall.Wait();

                if (restCall != null && restCall.Result != null)
                {
                    Shared.RestHelperEntity.CategoryResponse CommonCallResposne = JsonConvert.DeserializeObject<Shared.RestHelperEntity.CategoryResponse>(restCall.Result.ToString());
                    if (CommonCallResposne.data.Count > 0)
                    {
                        foreach (var CommonListResponse in CommonCallResposne.data)
                        {
                            categories.Add(CommonListResponse);
                        }
                    }
                    else break;

                }
            }

            return categories;
        }


        /// <summary>
        /// Fetches vendors through FetchVendors and, only when some come back, sends the whole list to
        /// db_AddUpdateVendor together with the clerk's store ID. An empty result writes nothing.
        /// </summary>
        public static void CallVendors()
        {
            var svendors=FetchVendors();
            if(svendors.Count > 0)
            {
                // The list is serialized again so that the procedure receives every vendor as a
                // single NVarChar value in one call.
                string json = JsonConvert.SerializeObject(svendors);
           
                using (SQLCtrl mySqlCtl = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 120))
                {
                    mySqlCtl.Parameters.Clear();
                    mySqlCtl.AddParam(json, "@json", System.Data.SqlDbType.NVarChar);
                    mySqlCtl.AddParam(Users.CurrentUserClerkStoreID, "@StoreId", System.Data.SqlDbType.NVarChar); 
                    mySqlCtl.RunProc("db_AddUpdateVendor");
                    mySqlCtl.sqlReader.Read();
                    mySqlCtl.Close();
                }
            }
            
        }
    }
}
