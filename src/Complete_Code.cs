using System.Data;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using EDE2.wsOrders;
using EDE2.wsEDEInvoices;


namespace EDE2
{
  /// <summary>
  /// AutoDual publishes a class interface laid out in the order of the public members, so
  /// inserting, removing or reordering public members breaks COM clients compiled against it.
  /// Late-bound callers create this class by the ProgId "EDE2.Orders", and IOrders is offered to
  /// COM clients as the event source interface.
  /// </summary>
  [ComSourceInterfaces(typeof(IOrders))]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [ProgId("EDE2.Orders")]
  [ComVisible(true)]
    public class Orders : IOrders, IDisposable
    {
        #region Setting Data Members and public Properties

        string _ProxyAddress = null;
        /// <summary>
        /// IP Address & Port No. of Proxy.
        /// </summary>
        public string ProxyAddress
        {
            get
            {
                return _ProxyAddress;
            }
            set
            {
                _ProxyAddress = value;
            }
        }

        string _ProxyUsername = null;
        /// <summary>
        /// UserName for accessing proxy server.
        /// </summary>
        public string ProxyUsername
        {
            get
            {
                return _ProxyUsername;
            }
            set
            {
                _ProxyUsername = value;
            }
        }

        string _ProxyPassword = null;
        /// <summary>
        /// Password of User of Proxy.
        /// </summary>
        public string ProxyPassword
        {
            get
            {
                return _ProxyPassword;
            }
            set
            {
                _ProxyPassword = value;
            }
        }

        bool _UseProductionServer = true;
        /// <summary>
        /// Flag for using the production server.
        /// </summary>
        public bool UseProductionServer
        {
            get
            {
                return _UseProductionServer;
            }
            set
            {
                _UseProductionServer = value;
            }
        }

        string _ServiceUrl = null;
        /// <summary>
        /// Complete Url of webservice, that will be used in place of Default one
        /// defined in reference, 
        /// blank or null, would cause Default Url to be used.
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                return _ServiceUrl;
            }
            set
            {
                _ServiceUrl = value;
            }
        }

        #endregion

        #region Orders

        /// <summary>
        /// Upload Orders/Cancellations Seprated by CrLnfnName and Columns Separated by '|' in a string
        /// </summary>
        /// <param name="ArgsPipeSeprated">
        /// Insert:
        /// 0. Developer ID
        /// 1. User ID
        /// 2. Password
        /// 3. Order Number
        /// 4. Order Date
        /// 5. Supplier ID
        /// 6. Supplier Product Code
        /// 7. UPC
        /// 8. Buyer Product Code
        /// 9. Buyer Product Name
        /// 10. Buyer Pack Name
        /// 11. Order Quantity
        /// 12. Free Quantity
        /// 13. Remarks
        /// 
        /// Cancel:
        /// 0. Developer ID
        /// 1. User ID
        /// 2. Password
        /// 3. Order Number
        /// 4. Order Date
        /// 5. Supplier ID
        /// 6. Supplier Product Code
        /// 7. UPC
        /// 8. Buyer Product Code
        /// 9. Buyer Product Name
        /// 10. Buyer Pack Name
        /// 11. Order Quantity given Zero
        /// 12. Free Quantity given Zero
        /// 13. Remarks: "Cancel"
        /// </param>
        public void OrdersFromUser(string ArgsPipeSeprated)
        {
            try
            {
                string DeveloperID, UserID, Password,
                    BuyerOrderNumber, SupplierID,
                    SupplierProductCode, SupplierProductUPC,
                    BuyerProductCode, BuyerProductName, BuyerPackName, Remarks;

                double OrderQty, FreeQty;

                DateTime BuyerOrderDate;

                // The text must split into exactly 14 fields, that is 13 pipes. No field may
                // contain '|', the password included, or the later fields shift and the count
                // check fails. An empty string gives one field and is rejected.
                string[] Parameters = Common.FilterText(ArgsPipeSeprated).Split('|');

                if (Parameters.Length < 14 || Parameters.Length > 14)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid!");

                DeveloperID = Parameters[0];
                UserID = Parameters[1];
                Password = Parameters[2];
                BuyerOrderNumber = Parameters[3];
                // Dates are read in en-GB order, day before month, whatever the machine's culture.
                // Text that is not a date throws FormatException.
                BuyerOrderDate = Convert.ToDateTime(Parameters[4], new System.Globalization.CultureInfo("en-GB"));
                SupplierID = Parameters[5];
                SupplierProductCode = Parameters[6];
                SupplierProductUPC = Parameters[7];
                BuyerProductCode = Parameters[8];
                BuyerProductName = Parameters[9];
                BuyerPackName = Parameters[10];
                // TryParse leaves 0 when the text is not a number. A blank or malformed quantity
                // is therefore sent as 0, the value a cancellation uses, rather than failing.
                double.TryParse(Parameters[11], out OrderQty);
                double.TryParse(Parameters[12], out FreeQty);
                Remarks = Parameters[13];

                // A new client is created and disposed for each call. Proxy and URL properties
                // changed between calls therefore apply to the next call.
                using (wsOrders.Orders orders = new wsOrders.Orders())
                {
                    //1. Set Proxy
                    Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                    //2. Set Url
                    Common.SetUrl(orders, ServiceUrl);

                    //3. Call
                    orders.OrdersFromUser(DeveloperID, UserID, Password,
                        BuyerOrderNumber, BuyerOrderDate, SupplierID,
                        SupplierProductCode, SupplierProductUPC,
                        BuyerProductCode, BuyerProductName, BuyerPackName,
                        OrderQty, FreeQty, Remarks);
                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Bulk Upload of Orders/Cancellations seprated by Columns
        /// </summary>
        /// <param name="dtOrders">
        /// Columns required:
        /// 0. OrderNumber
        /// 1. Date
        /// 2. SupplierID
        /// 3. SupplierProductCode
        /// 4. UPC
        /// 5. BuyerProductCode
        /// 6. BuyerProductName
        /// 7. BuyerProductPack
        /// 8. Quantity
        /// 9. FreeQuantity
        /// 10. Remarks
        /// 
        /// Cancellations will have Quantity: 0
        /// and Free Quantity: 0
        /// and Remarks: "Cancel"
        /// </param>
        public void OrdersFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtOrders)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                orders.OrdersFromUserBulk(DeveloperID, UserID, Password, dtOrders);
            }
        }

        /// <summary>
        /// Upload Orders/Cancellations in CSV File.
        /// </summary>
        /// <param name="FileWithPath">
        /// CSV columns Separated by '|' and each new record is seprated by CrLfName
        /// Columns:
        /// 0. Order Number
        /// 1. Order Date
        /// 2. Supplier ID
        /// 3. Supplier Product Code
        /// 4. UPC
        /// 5. Buyer Product Code
        /// 6. Buyer Product Name
        /// 7. Buyer Pack Name
        /// 8. Order Quantity
        /// 9. Free Quantity
        /// 10. Remarks ( Cancel / Normal )
        /// </param>
        public void OrdersFromUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = new System.Data.DataTable("Orders");
            long RowCount = 1;

            try
            {
                // These names and types are the table shape OrdersFromUserBulk sends, and callers
                // building their own table can copy them. Date and the two quantity columns are
                // typed, so rows hold DateTime and double values, not text.
                dt.Columns.Add("OrderNumber", typeof(string));
                dt.Columns.Add("Date", typeof(DateTime));
                dt.Columns.Add("SupplierID", typeof(string));
                dt.Columns.Add("SupplierProductCode", typeof(string));
                dt.Columns.Add("UPC", typeof(string));
                dt.Columns.Add("BuyerProductCode", typeof(string));
                dt.Columns.Add("BuyerProductName", typeof(string));
                dt.Columns.Add("BuyerProductPack", typeof(string));
                dt.Columns.Add("Quantity", typeof(double));
                dt.Columns.Add("FreeQuantity", typeof(double));
                dt.Columns.Add("Remarks", typeof(string));

                string FileNameFormatted = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

                using (System.IO.TextReader sr = new System.IO.StreamReader(System.IO.File.OpenRead(FileNameFormatted)))
                {
                    string Line;

                    while ((Line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // The credentials are put in front of each line only so AddRowOrders
                            // can use the same 14-field layout as OrdersFromUser. It does not
                            // store fields 0 to 2, and the credentials reach the service once,
                            // with the bulk call. Each file line therefore needs exactly 11
                            // fields, and a blank line gives 4 and stops the import.
                            AddRowOrders(DeveloperID + "|" + UserID + "|" + Password + "|" + Line, dt);
                        }
                        catch (Exception ex)
                        {
                            // RowCount starts at 1, so the message names the file line as a person
                            // counts it. Any bad line ends the whole import.
                            throw new Exception(string.Format("Row {0}: {1}", RowCount, ex.Message), ex);
                        }

                        RowCount++;
                    }

                    sr.Close();
                }

                // The upload starts only after every line has parsed, so a file with any bad line
                // sends nothing.
                OrdersFromUserBulk(DeveloperID, UserID, Password, dt);

            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// "|" seprated columns
        /// 0. Developer ID
        /// 1. User ID
        /// 2. Password
        /// 3. Order Number
        /// 4. Order Date
        /// 5. Supplier ID
        /// 6. Supplier Product Code
        /// 7. UPC
        /// 8. Buyer Product Code
        /// 9. Buyer Product Name
        /// 10. Buyer Pack Name
        /// 11. Order Quantity
        /// 12. Free Quantity
        /// 13. Remarks ( Cancel / Normal )
        /// </summary>
        /// <param name="ArgsPipeSeprated"></param>
        private void AddRowOrders(string ArgsPipeSeprated, DataTable dt)
        {
            try
            {
                string DeveloperID, UserID, Password,
                    BuyerOrderNumber, SupplierID,
                    SupplierProductCode, SupplierProductUPC,
                    BuyerProductCode, BuyerProductName, BuyerPackName, Remarks;

                double OrderQty, FreeQty;

                DateTime BuyerOrderDate;

                string[] Parameters = Common.FilterText(ArgsPipeSeprated).Split('|');

                // Same 14-field rule as OrdersFromUser. Fields 0 to 2 are counted but not written
                // to the row.
                if (Parameters.Length < 14 || Parameters.Length > 14)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid!");

                DeveloperID = Parameters[0];
                UserID = Parameters[1];
                Password = Parameters[2];
                BuyerOrderNumber = Parameters[3];
                BuyerOrderDate = Convert.ToDateTime(Parameters[4], new System.Globalization.CultureInfo("en-GB"));
                SupplierID = Parameters[5];
                SupplierProductCode = Parameters[6];
                SupplierProductUPC = Parameters[7];
                BuyerProductCode = Parameters[8];
                BuyerProductName = Parameters[9];
                BuyerPackName = Parameters[10];
                double.TryParse(Parameters[11], out OrderQty);
                double.TryParse(Parameters[12], out FreeQty);
                Remarks = Parameters[13];

                // The row takes the table's schema, so dt must already have the eleven named
                // columns. A missing name throws ArgumentException.
                DataRow dr = dt.NewRow();

                dr["OrderNumber"] = BuyerOrderNumber;
                dr["Date"] = BuyerOrderDate;
                dr["SupplierID"] = SupplierID;
                dr["SupplierProductCode"] = SupplierProductCode;
                dr["UPC"] = SupplierProductUPC;
                dr["BuyerProductCode"] = BuyerProductCode;
                dr["BuyerProductName"] = BuyerProductName;
                dr["BuyerProductPack"] = BuyerPackName;
                dr["Quantity"] = OrderQty;
                dr["FreeQuantity"] = FreeQty;
                dr["Remarks"] = Remarks;

                dt.Rows.Add(dr);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region OrderEnquiry

        /// <summary>
        /// Orders Awaiting download from user
        /// </summary>
        /// <returns>
        /// 0. Batch ID
        /// 1. Individual Order ID
        /// 2. Order Number
        /// 3. Order Date
        /// 4. Buyer ID
        /// 5. Supplier ID
        /// 6. Buyer Branch ID
        /// 7. Supplier Code
        /// 8. Order Entry Date
        /// 9. Buyer Login ID
        /// 10. Entry FromServerType
        /// 11. Processed ReadyMade
        /// 12. Cancelled
        /// 13. Submission Date
        /// 14. Error Entry
        /// 15. Error Remarks
        /// 16. Order Download Statuscon
        /// 17. Supplier PO No
        /// 18. Supplier PO Date
        /// </returns>
        public DataTable OrderEnquiryToUser(string DeveloperID, string UserID, string Password)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.OrderEnquiryToUser(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// XML File
        /// </summary>
        /// <returns>Full Root Path of File</returns>
        public string OrderEnquiryToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = OrderEnquiryToUser(DeveloperID, UserID, Password);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Comma Seprated File
        /// </summary>
        /// <returns>Full Root Path of File</returns>
        public string OrderEnquiryToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = OrderEnquiryToUser(DeveloperID, UserID, Password);

            return Common.WriteCSV(dt, FileWithPath);
        }

        #endregion

        #region OrdersToUser

        /// <summary>
        /// Downloads suppliers' order.
        /// Creates datatable as returned by the service function
        /// </summary>
        public DataTable OrdersToUser(string DeveloperID, string UserID, string Password)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.OrdersToUser(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// 1. Downloaded File in Reading Friendly Format for eyes, | seprated columns each record in new line.
        /// Columns
        /// 0. ReportPath
        /// 1. Order Number
        /// 2. Buyer Product Name - Quantity
        /// </summary>
        /// <param name="FileWithPath">Default path used if null or blank</param>
        /// <returns>Root/Default path of file</returns>
        public string OrdersToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = OrdersToUser(DeveloperID, UserID, Password);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// 2. Downloaded File in Machine Readable Comma Format for Reading into Order Entry Software.
        /// Columns:
        /// 0. Serial No.
        /// 1. Order Number
        /// 2. Order Date	
        /// 3. Supplier/Wholesaler GLN
        /// 4. Supplier/Wholesaler Product Code
        /// 5. Supplier/Wholesaler UPC
        /// 6. Buyer Product Code
        /// 7. Buyer Product Name
        /// 8. Buyer Product Pack
        /// 9. Order Quantity
        /// 10. Free Quantity
        /// 11. Remarks
        /// 12. ReportPath
        /// </summary>
        /// <param name="FileWithPath">This file would be later imported into MSAccess Table, "*" in file names would be replaced with Date and Time values of ReportPath, columns will be Quote seperated</param>
        /// <returns>Root/Default path of file</returns>
        public string OrdersToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = OrdersToUser(DeveloperID, UserID, Password);

            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Downloaded and Automatically Confirms the Download, 
        /// i.e. doesn't show the same data next time.
        /// 1. Downloaded File in Reading Friendly Format for eyes, | seprated columns each record in new line.
        /// Columns
        /// 0. ReportPath
        /// 1. Order Number
        /// 2. Buyer Product Name - Quantity
        /// </summary>
        /// <param name="FileWithPath">Default path used if null or blank</param>
        /// <returns>Root/Default path of file</returns>
        public string OrdersToUserXMLNConfirm(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = OrdersToUser(DeveloperID, UserID, Password);

            if (dt.Rows.Count > 0)
            {
                // The file is written first, so a failed write leaves the batch unconfirmed.
                // Confirms using the BatchID of the first row, so that column must exist and hold
                // a Guid string. With no rows, nothing is confirmed, no file is written and an
                // empty string is returned.
                string xml = Common.WriteXML(dt, FileWithPath);
                ConfirmDownload(dt.Rows[0]["BatchID"].ToString());

                return xml;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Downloaded and Automatically Confirms the Download, 
        /// i.e. doesn't show the same data next time.
        /// 2. Downloaded File in Machine Readable Comma Format for Reading into Order Entry Software.
        /// Columns:
        /// 0. Serial No.
        /// 1. Order Number
        /// 2. Order Date	
        /// 3. Supplier/Wholesaler GLN
        /// 4. Supplier/Wholesaler Product Code
        /// 5. Supplier/Wholesaler UPC
        /// 6. Buyer Product Code
        /// 7. Buyer Product Name
        /// 8. Buyer Product Pack
        /// 9. Order Quantity
        /// 10. Free Quantity
        /// 11. Remarks
        /// 12. ReportPath
        /// </summary>
        /// <param name="FileWithPath">This file would be later imported into MSAccess Table, "*" in file names would be replaced with Date and Time values of ReportPath, columns will be Quote seperated</param>
        public void OrdersToUserCSVNConfirm(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = OrdersToUser(DeveloperID, UserID, Password);

            if (dt.Rows.Count > 0)
            {
                // With no rows, nothing is confirmed and no file is written. This method returns
                // nothing, so the caller cannot tell that case from a successful write.
                Common.WriteCSV(dt, FileWithPath);

                ConfirmDownload(dt.Rows[0]["BatchID"].ToString());
            }
        }

        /// <summary>
        /// Downloads suppliers' order.
        /// Creates datatable as returned by the service function
        /// </summary>
        public DataTable OrdersToUserByBuyerID(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.OrdersToUserByBuyerID(DeveloperID, UserID, Password, BuyerID, OrderNumber);
            }
        }

        /// <summary>
        /// Downloaded orders of the given buyer written to an XML file.
        /// </summary>
        /// <returns>Root/Default path of file</returns>
        public string OrdersToUserByBuyerIDXML(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber, string FileWithPath)
        {
            DataTable dt = OrdersToUserByBuyerID(DeveloperID, UserID, Password, BuyerID, OrderNumber);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Downloads suppliers' order.
        /// Creates datatable as returned by the service function
        /// </summary>
        public DataTable OrdersToUserByBatchID(string DeveloperID, string UserID, string Password, string BatchID)
        {
            // The batch id must be a Guid string. A malformed value throws FormatException and
            // null throws ArgumentNullException, both before any client is created.
            Guid guidBatchID = new System.Guid(BatchID);
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.OrdersToUserByBatchID(DeveloperID, UserID, Password, guidBatchID);
            }
        }

        /// <summary>
        /// Confirms fetch of data done by Supplier or Wholesaler
        /// </summary>
        public void ConfirmDownload(string BatchID)
        {
            // The id is parsed first, so a malformed BatchID fails without contacting the service.
            Guid guidBatchID = new System.Guid(BatchID);
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                orders.ConfirmDownload(guidBatchID);
            }
        }

        #endregion

        #region Stocks

        /// <summary>
        /// Returns Stocks of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public DataTable StocksFromSupplier(string UserID, string Password, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.StocksFromSupplier(UserID, Password, Products);
            }
        }

        /// <summary>
        /// Returns Stocks of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string StocksFromSupplierXML(string UserID, string Password, string Products, string FileWithPath)
        {
            DataTable dt = StocksFromSupplier(UserID, Password, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Returns Stocks of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Suppliers">ID seprated by '|', Null or Blank for All</param>
        /// <param name="Products">ID seprated by '|', Null or Blank for All</param>
        /// <returns>Table</returns>
        public DataTable StocksFromSupplierByID(string UserID, string Password, string Suppliers, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.StocksFromSupplierByID(UserID, Password, Suppliers, Products);
            }
        }

        /// <summary>
        /// Returns Stocks of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Suppliers">ID seprated by '|', Null or Blank for All</param>
        /// <param name="Products">ID seprated by '|', Null or Blank for All</param>
        /// <returns>Table</returns>
        public string StocksFromSupplierByIDXML(string UserID, string Password, string Suppliers, string Products, string FileWithPath)
        {
            DataTable dt = StocksFromSupplierByID(UserID, Password, Suppliers, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        #endregion

        #region Prices

        /// <summary>
        /// Returns Prices of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public DataTable PricesFromSupplier(string UserID, string Password, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.PricesFromSupplier(UserID, Password, Products);
            }
        }

        /// <summary>
        /// Returns Prices of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string PricesFromSupplierXML(string UserID, string Password, string Products, string FileWithPath)
        {
            DataTable dt = PricesFromSupplier(UserID, Password, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Returns Prices of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Suppliers">ID seprated by '|', Null or Blank for All</param>
        /// <param name="Products">ID seprated by '|', Null or Blank for All</param>
        /// <returns>Table</returns>
        public DataTable PricesFromSupplierByID(string UserID, string Password, string Suppliers, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.PricesFromSupplierByID(UserID, Password, Suppliers, Products);
            }
        }

        /// <summary>
        /// Returns Prices of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Suppliers">ID seprated by '|', Null or Blank for All</param>
        /// <param name="Products">ID seprated by '|', Null or Blank for All</param>
        /// <returns>Table</returns>
        public string PricesFromSupplierByIDXML(string UserID, string Password, string Suppliers, string Products, string FileWithPath)
        {
            DataTable dt = PricesFromSupplierByID(UserID, Password, Suppliers, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        #endregion

        #region Schemes

        /// <summary>
        /// Returns Schemes of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public DataTable SchemesFromSupplier(string UserID, string Password, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.SchemesFromSupplier(UserID, Password, Products);
            }
        }

        /// <summary>
        /// Returns Schemes of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string SchemesFromSupplierXML(string UserID, string Password, string Products, string FileWithPath)
        {
            DataTable dt = SchemesFromSupplier(UserID, Password, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Returns Schemes of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Suppliers">ID seprated by '|', Null or Blank for All</param>
        /// <param name="Products">ID seprated by '|', Null or Blank for All</param>
        /// <returns>Table</returns>
        public DataTable SchemesFromSupplierByID(string UserID, string Password, string Suppliers, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.SchemesFromSupplierByID(UserID, Password, Suppliers, Products);
            }
        }

        /// <summary>
        /// Returns Schemes of Product for requested Suppliers from user.
        /// </summary>
        /// <param name="Suppliers">ID seprated by '|', Null or Blank for All</param>
        /// <param name="Products">ID seprated by '|', Null or Blank for All</param>
        /// <returns>Table</returns>
        public string SchemesFromSupplierByIDXML(string UserID, string Password, string Suppliers, string Products, string FileWithPath)
        {
            DataTable dt = SchemesFromSupplierByID(UserID, Password, Suppliers, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        #endregion

        #region CompareSuppliers

        /// <summary>
        /// Returns Availibility of Supplier with that product
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public DataTable CompareSuppliers(string UserID, string Password, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.CompareSuppliers(UserID, Password, Products);
            }
        }

        /// <summary>
        /// Returns Availibility of Supplier with that product
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string CompareSuppliersXML(string UserID, string Password, string Products, string FileWithPath)
        {
            DataTable dt = CompareSuppliers(UserID, Password, Products);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Returns Availibility of Supplier with that product
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string CompareSuppliersCSV(string UserID, string Password, string Products, string FileWithPath)
        {
            DataTable dt = CompareSuppliers(UserID, Password, Products);

            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// This function uses CompareSuppliersRequest and CompareSuppliersResponse sequentially to emulate same behaviour as CompareSuppliers
        /// No. of consecutive requests are made until all requested products' data is received, or waitSeconds expires.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public DataTable CompareSuppliersWait(string UserID, string Password, string Products, int waitSeconds)
        {
            try
            {
                // These phrases are matched as substrings of the lower-cased service error text,
                // so they must stay in lower case.
                string strRequestAlreadyProcessed = "request already processed";
                string strNotProcessed = "request not yet processed";

                // The deadline uses the local clock and is compared only after a failed response
                // call. Successful batches therefore keep the loop going until IsNextFetch is 0. A
                // waitSeconds of zero or less ends the wait at the first failure.
                DateTime dtExpires = DateTime.Now.AddSeconds(waitSeconds);

                using (wsOrders.Orders orders = new wsOrders.Orders())
                {
                    //1. Set Proxy
                    Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                    //2. Set Url
                    Common.SetUrl(orders, ServiceUrl);

                    //Sends Request
                    string clientRefID = orders.CompareSuppliersRequest(UserID, Password, Products);

                    DataTable dtRet = null;
                    // Polls the service for one request and ends in three ways. It stops when the
                    // last row of a batch has IsNextFetch "0", when the service reports the
                    // request as already processed, or when a call fails after the deadline. Any
                    // other error goes to the caller.
                    while (true)
                    {
                        try
                        {
                            //Reads Response
                            DataTable dt = orders.CompareSuppliersResponse(UserID, Password, clientRefID);

                            // The first non-null batch becomes the result table and later batches
                            // are merged into it. The returned table therefore carries the schema
                            // of the first batch received.
                            if (dtRet == null)
                                dtRet = dt;
                            else if (dt != null)
                                dtRet.Merge(dt);

                            // A null or empty batch that arrives without an error does not end the
                            // loop. The next response is requested at once, without the two-second
                            // pause.
                            if (dt != null &&
                                dt.Rows.Count > 0)
                            {
                                //end while if IsNextFetch Flag Is 0 or this was the last batch
                                if (dt.Columns.Contains("IsNextFetch"))
                                {
                                    // Only the last row of the batch decides whether more data
                                    // follows. The value is compared as text, so a stored number 0
                                    // and the string "0" both end the loop.
                                    if (dt.Rows[dt.Rows.Count - 1]["IsNextFetch"] != null &&
                                        dt.Rows[dt.Rows.Count - 1]["IsNextFetch"].ToString() == "0")
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The order of these checks matters. "Already processed" is tested
                            // first, so a finished request ends normally even past the deadline.
                            // The deadline is tested before "not yet processed", so a request
                            // still pending at expiry stops the wait instead of sleeping again.
                            if (ex.Message.ToLower().Contains(strRequestAlreadyProcessed))
                            {
                                break; //last request already processed
                            }
                            else if (DateTime.Now > dtExpires)
                            {
                                break; //timeout
                            }
                            else if (ex.Message.ToLower().Contains(strNotProcessed))
                            {
                                // Waits two seconds between polls while the request is pending.
                                // With waitSeconds of 10 that allows about five retries, and fewer
                                // when each call itself takes time.
                                System.Threading.Thread.Sleep(2000);
                                continue; // wait for 2 more seconds and try again
                            }
                            else
                                throw; //unrecognised error
                        }

                        //control only reaches here if IsNextFetch = 1 or none of above cases,
                        //this would build new batches or request more data.
                    }

                    // Nothing arrived before the loop ended. An empty table with named columns is
                    // returned instead of null, so the XML and CSV writers still get headers and
                    // callers can read columns by name.
                    if (dtRet == null)
                    {
                        dtRet = new DataTable("CompareSuppliers");
                        dtRet.Columns.Add("SupplierID", typeof(string));
                        dtRet.Columns.Add("UPC", typeof(string));
                        dtRet.Columns.Add("SupplierProductCode", typeof(string));
                        dtRet.Columns.Add("SupplierProductName", typeof(string));
                        dtRet.Columns.Add("SupplierProductPack", typeof(string));
                        dtRet.Columns.Add("Price", typeof(double));
                        dtRet.Columns.Add("SchemeQuantity", typeof(double));
                        dtRet.Columns.Add("FreeQuantity", typeof(double));
                        dtRet.Columns.Add("MinQuantity", typeof(double));
                        dtRet.Columns.Add("SchemePercentage", typeof(double));
                        dtRet.Columns.Add("SchemeStart", typeof(DateTime));
                        dtRet.Columns.Add("SchemeExpires", typeof(DateTime));
                        dtRet.Columns.Add("SchemeRemarks", typeof(string));
                        dtRet.Columns.Add("StockAvailability", typeof(int));
                        dtRet.Columns.Add("StockLastUpdated", typeof(DateTime));
                        dtRet.Columns.Add("MRP", typeof(double));
                        dtRet.Columns.Add("StockQty", typeof(double));
                        dtRet.Columns.Add("ReferenceID", typeof(string));
                        dtRet.Columns.Add("IsNextFetch", typeof(int));
                    }

                    return dtRet;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This function uses CompareSuppliersRequest and CompareSuppliersResponse sequentially to emulate same behaviour as CompareSuppliers
        /// No. of consecutive requests are made until all requested products' data is received, or waitSeconds expires.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string CompareSuppliersWaitXML(string UserID, string Password, string Products, int waitSeconds, string FileWithPath)
        {
            DataTable dt = CompareSuppliersWait(UserID, Password, Products, waitSeconds);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// This function uses CompareSuppliersRequest and CompareSuppliersResponse sequentially to emulate same behaviour as CompareSuppliers
        /// No. of consecutive requests are made until all requested products' data is received, or waitSeconds expires.
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Table</returns>
        public string CompareSuppliersWaitCSV(string UserID, string Password, string Products, int waitSeconds, string FileWithPath)
        {
            DataTable dt = CompareSuppliersWait(UserID, Password, Products, waitSeconds);

            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Requests Availibility of Supplier with that product
        /// </summary>
        /// <param name="Products">All Defined</param>
        /// <returns>Reference ID of the request</returns>
        public string CompareSuppliersRequest(string UserID, string Password, string Products)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.CompareSuppliersRequest(UserID, Password, Products);
            }
        }

        /// <summary>
        /// Returns Availibility of Supplier with that product
        /// </summary>
        /// <returns>Table</returns>
        public DataTable CompareSuppliersResponse(string UserID, string Password, string ReferenceId)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.CompareSuppliersResponse(UserID, Password, ReferenceId);
            }
        }

        /// <summary>
        /// Returns Availibility of Supplier with that product
        /// </summary>
        /// <returns>Table</returns>
        public string CompareSuppliersResponseXML(string UserID, string Password, string ReferenceId, string FileWithPath)
        {
            DataTable dt = CompareSuppliersResponse(UserID, Password, ReferenceId);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Returns Availibility of Supplier with that product
        /// </summary>
        /// <returns>Table</returns>
        public string CompareSuppliersResponseCSV(string UserID, string Password, string ReferenceId, string FileWithPath)
        {
            DataTable dt = CompareSuppliersResponse(UserID, Password, ReferenceId);

            return Common.WriteCSV(dt, FileWithPath);
        }

        #endregion

        #region LastUpdates

        /// <summary>
        /// Returns Suppliers who updated their:
        /// 0. Stock
        /// 1. Price
        /// 2. Scheme
        /// Format:
        /// SupplierID, LastUpdatedTypeName, LastUpdated
        /// LastUpdatedTypeName: outof ( Stock, Price, Scheme)
        /// Use this function to ask for updates when you request for Stock / Price / Scheme
        /// </summary>
        /// <returns>Table</returns>
        public DataTable LastUpdates(string UserID, string Password)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                return orders.LastUpdates(UserID, Password);
            }
        }

        /// <summary>
        /// Returns Suppliers who updated their:
        /// 0. Stock
        /// 1. Price
        /// 2. Scheme
        /// </summary>
        /// <returns>Table</returns>
        public string LastUpdatesXML(string UserID, string Password, string FileWithPath)
        {
            DataTable dt = LastUpdates(UserID, Password);

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Returns Suppliers who updated their:
        /// 0. Stock
        /// 1. Price
        /// 2. Scheme
        /// </summary>
        /// <returns>Table</returns>
        public string LastUpdatesCSV(string UserID, string Password, string FileWithPath)
        {
            DataTable dt = LastUpdates(UserID, Password);

            return Common.WriteCSV(dt, FileWithPath);
        }

        #endregion

        #region PurchaseSchedule

        /// <summary>
        /// Bulk Upload of Purchase Schedule entries
        /// </summary>
        /// <param name="DeveloperID"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        /// <param name="dtPurchase">
        /// Columns required:
        /// 0. SupplierID
        /// 1. BillNumber
        /// 2. BillDate
        /// 3. NetAmount
        /// </param>
        public void PurchaseFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtPurchase)
        {
            using (wsOrders.Orders orders = new wsOrders.Orders())
            {
                //1. Set Proxy
                Common.SetProxy(orders, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Set Url
                Common.SetUrl(orders, ServiceUrl);

                //3. Call
                orders.PurchaseFromUserBulk(DeveloperID, UserID, Password, dtPurchase);
            }
        }

        /// <summary>
        /// Upload Purchases in CSV File, records Seprated by CrLnfName and Columns Separated by '|'
        /// </summary>
        /// <param name="FileWithPath">
        /// Columns:
        /// 0. Supplier ID
        /// 1. Bill Number
        /// 2. Bill Date
        /// 3. Net Amount
        /// </param>
        public void PurchaseFromUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = new System.Data.DataTable("Purchases");
            long RowCount = 1;

            try
            {

                dt.Columns.Add("SupplierID", typeof(string));
                dt.Columns.Add("BillNumber", typeof(string));
                dt.Columns.Add("BillDate", typeof(DateTime));
                dt.Columns.Add("NetAmount", typeof(double));

                string FileNameFormatted = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);

                using (System.IO.TextReader sr = new System.IO.StreamReader(System.IO.File.OpenRead(FileNameFormatted)))
                {
                    string Line;

                    while ((Line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // The three credential fields plus the four purchase fields make the 7
                            // fields AddRowPurchases expects. Each file line therefore needs
                            // exactly 4 fields, that is 3 pipes.
                            AddRowPurchases(Common.FilterText(DeveloperID + "|" + UserID + "|" + Password + "|" + Line), dt);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(string.Format("Row {0}: {1}", RowCount, ex.Message), ex);
                        }

                        RowCount++;
                    }

                    sr.Close();
                }

                // As with orders, nothing is uploaded unless every line has parsed.
                PurchaseFromUserBulk(DeveloperID, UserID, Password, dt);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds a Purchase row from Columns Separated by '|' in a string
        /// </summary>
        /// <param name="ArgsPipeSeprated">
        /// Insert:
        /// 0. Developer ID
        /// 1. User ID
        /// 2. Password
        /// 3. Supplier ID
        /// 4. Bill Number
        /// 5. Bill Date
        /// 6. Net Amount
        /// </param>
        private void AddRowPurchases(string ArgsPipeSeprated, DataTable dt)
        {
            string DeveloperID, UserID, Password,
                SupplierID, BillNumber;
            DateTime BillDate;
            double dNetAmount = 0;

            try
            {

                string[] Parameters = Common.FilterText(ArgsPipeSeprated).Split('|');

                // Exactly 7 fields are accepted: the three credentials followed by SupplierID,
                // BillNumber, BillDate and NetAmount.
                if (Parameters.Length < 7 || Parameters.Length > 7)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid! (Required 4)");

                DeveloperID = Parameters[0];
                UserID = Parameters[1];
                Password = Parameters[2];
                SupplierID = Parameters[3];
                BillNumber = Parameters[4];
                // Read day before month, as for order dates.
                BillDate = Convert.ToDateTime(Parameters[5], new System.Globalization.CultureInfo("en-GB"));
                // An amount that is not a number is stored as 0.
                double.TryParse(Parameters[6], out dNetAmount);

                DataRow dr = dt.NewRow();

                dr["SupplierID"] = SupplierID;
                dr["BillNumber"] = BillNumber;
                dr["BillDate"] = BillDate;
                dr["NetAmount"] = dNetAmount;

                dt.Rows.Add(dr);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose Function
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }

    /// <summary>
    /// The same COM rules apply as for Orders: with AutoDual the order of public members is part of
    /// the binary contract. COM clients create this class by the ProgId "EDE.Invoices", which
    /// differs from the EDE2 prefix used by Orders.
    /// </summary>
    [ComSourceInterfaces(typeof(IInvoices))]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("EDE.Invoices")]
    [ComVisible(true)]
    public class EDEInvoices : IEDEInvoices, IDisposable
    {
        #region Setting Data Members and public Properties

        wsEDEInvoices.Invoices invoice = null;

        string _ProxyAddress = null;
        /// <summary>
        /// IP Address & Port No. of Proxy.
        /// </summary>
        public string ProxyAddress
        {
            get
            {
                return _ProxyAddress;
            }
            set
            {
                _ProxyAddress = value;
            }
        }

        string _ProxyUsername = null;
        /// <summary>
        /// UserName for accessing proxy server.
        /// </summary>
        public string ProxyUsername
        {
            get
            {
                return _ProxyUsername;
            }
            set
            {
                _ProxyUsername = value;
            }
        }

        string _ProxyPassword = null;
        /// <summary>
        /// Password of User of Proxy.
        /// </summary>
        public string ProxyPassword
        {
            get
            {
                return _ProxyPassword;
            }
            set
            {
                _ProxyPassword = value;
            }
        }

        #endregion

        #region InvoicesToBuyer

        /// <summary>
        /// Downloads any new Invoices or creates datatable with 0 rows
        /// in case there are no new invoices.
        /// </summary>
        public DataTable InvoicesToUser(string DeveloperID, string UserID, string Password)
        {
            // This class has no ServiceUrl, so only the proxy is set and the address from the
            // invoice web reference is used. Each call opens and disposes its own client.
            using (wsEDEInvoices.Invoices invoices = new wsEDEInvoices.Invoices())
            {
                //1. Set Proxy
                Common.SetProxy(invoices, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Call
                return invoices.DownloadInvoices(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// 1. Downloaded File in Reading Friendly Format for eyes.
        /// Columns
        /// 0. Invoice Date 
        /// 1. File Nomenclature
        /// 2. Supplier ID
        /// 3. Supplier Code
        /// 4. Invoice Number
        /// 5. Reference Invoice Number
        /// 6. Amount
        /// 7. User ID
        /// 8. Batch ID
        /// </summary>
        /// <returns>Full Root path of file downloaded</returns>
        public string InvoicesToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);

            foreach (DataRow dr in dt.Rows)
            {
                // The saved name is the invoice date text with its slashes removed, a hyphen, then
                // the bare file name from the service. If the column holds a DateTime, its text
                // follows the current culture. DataRow column lookup ignores case, so
                // "Invoicedate" finds the column as long as only one name matches.
                string FileSaveName = dr["Invoicedate"].ToString().Replace("/", string.Empty) + "-" + Path.GetFileName(dr["FileNomenclature"].ToString());
                FileSaveName = Common.RootFileNameAndEnsureTargetFolderExists(FileSaveName);

                using (System.IO.FileStream fs = System.IO.File.Create(FileSaveName))
                {
                    // Each row must carry its file content as a byte array in ByteData.
                    Byte[] ByteData = dr["ByteData"] as byte[];

                    fs.Write(ByteData, 0, ByteData.Length);
                    fs.Close();
                }
            }

            // Removed after the loop because the loop reads it. The written XML then holds only
            // the invoice details.
            dt.Columns.Remove("ByteData");

            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// 2. Downloaded File in Machine Readable Comma Format for Reading into Order Entry Software.
        /// Columns:
        /// 0. Invoice Date
        /// 1. File Nomenclature
        /// 2. Supplier ID
        /// 3. Supplier Code
        /// 4. Invoice Number
        /// 5. Reference Invoice Number
        /// 6. Amount
        /// 7. User ID
        /// 8. Batch ID
        /// </summary>
        /// <returns>Full Root path of file downloaded</returns>
        public string InvoicesToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);

            foreach (DataRow dr in dt.Rows)
            {
                // Same naming as InvoicesToUserXML. File.Create overwrites, so rows that produce
                // the same name leave only the last file.
                string FileSaveName = dr["Invoicedate"].ToString().Replace("/", string.Empty) + "-" + Path.GetFileName(dr["FileNomenclature"].ToString());
                FileSaveName = Common.RootFileNameAndEnsureTargetFolderExists(FileSaveName);

                using (System.IO.FileStream fs = System.IO.File.Create(FileSaveName))
                {
                    Byte[] ByteData = dr["ByteData"] as byte[];

                    fs.Write(ByteData, 0, ByteData.Length);
                    fs.Close();
                }
            }

            // As in the XML variant, the file contents are dropped only after every file is
            // written.
            dt.Columns.Remove("ByteData");

            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Downloads any invoices available, creates new files in Folder
        /// 
        /// 1. Downloaded File in Reading Friendly Format for eyes.
        /// Columns
        /// 0. Invoice Date 
        /// 1. File Nomenclature
        /// 2. Supplier ID
        /// 3. Supplier Code
        /// 4. Invoice Number
        /// 5. Reference Invoice Number
        /// 6. Amount
        /// 7. User ID
        /// 8. Batch ID
        /// 
        /// Confirms
        /// </summary>
        /// <param name="FileWithPath"></param>
        /// <returns>Full Root path of file written, or empty if no invoices were downloaded</returns>
        public string InvoicesToUserXMLNConfirm(string DeveloperID, string UserID, string Password, string Folder, string FileWithPath)
        {
            DataTable dtAll = null;

            // Keeps downloading until a call returns no rows. Each batch is confirmed before the
            // next call, and the class's own description says a confirmed batch is not returned
            // again. That confirmation is what lets a later call come back empty.
            while (true)
            {
                DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);

                if (dt.Rows.Count > 0)
                {
                    // The first batch is copied so the accumulated table stays separate from dt.
                    // Later batches are merged into that copy.
                    if (dtAll == null)
                        dtAll = dt.Copy();
                    else
                        dtAll.Merge(dt);

                    foreach (DataRow dr in dt.Rows)
                    {
                        // Path.GetFileName drops any directory part sent by the service, so every
                        // file lands in Folder. Unlike InvoicesToUserXML, no date prefix is added.
                        // File.Create replaces an existing file, so two invoices with the same
                        // file name, in one batch or across batches, leave only the last one.
                        string FileSaveName = Path.GetFileName(dr["FileNomenclature"].ToString());
                        FileSaveName = Folder + "\\" + FileSaveName;
                        FileSaveName = Common.RootFileNameAndEnsureTargetFolderExists(FileSaveName);

                        using (System.IO.FileStream fs = System.IO.File.Create(FileSaveName))
                        {
                            Byte[] ByteData = dr["ByteData"] as byte[];

                            fs.Write(ByteData, 0, ByteData.Length);
                            fs.Close();
                        }
                    }

                    // The BatchID of the first row of this batch is confirmed, and it must be a
                    // Guid string. Otherwise ConfirmDownload throws after the files are written
                    // and before the batch is confirmed.
                    ConfirmDownload(dt.Rows[0]["BatchID"].ToString());
                }
                else
                {
                    break; //no more data while(true)
                }
            }

            // With no invoices at all, no summary file is written and an empty string is returned.
            if (dtAll != null && dtAll.Rows.Count > 0)
            {
                // ByteData is dropped only after every file has been written from it. The summary
                // then lists invoice details without the file contents.
                dtAll.Columns.Remove("ByteData");

                return Common.WriteXML(dtAll, FileWithPath);
            }

            return string.Empty;
        }

        /// <summary>
        /// Downloads any invoices available, creates new files in Folder
        /// 
        /// 2. Downloaded File in Machine Readable Comma Format.
        /// Columns
        /// 0. Invoice Date 
        /// 1. File Nomenclature
        /// 2. Supplier ID
        /// 3. Supplier Code
        /// 4. Invoice Number
        /// 5. Reference Invoice Number
        /// 6. Amount
        /// 7. User ID
        /// 8. Batch ID
        /// 
        /// Confirms
        /// </summary>
        /// <param name="FileWithPath"></param>
        /// <returns>Full Root path of file written, or empty if no invoices were downloaded</returns>
        public string InvoicesToUserCSVNConfirm(string DeveloperID, string UserID, string Password, string Folder, string FileWithPath)
        {
            DataTable dtAll = null;

            while (true)
            {
                // Same loop as InvoicesToUserXMLNConfirm; only the summary writer differs.
                DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);

                if (dt.Rows.Count > 0)
                {
                    if (dtAll == null)
                        dtAll = dt.Copy();
                    else
                        dtAll.Merge(dt);

                    foreach (DataRow dr in dt.Rows)
                    {
                        string FileSaveName = Path.GetFileName(dr["FileNomenclature"].ToString());
                        FileSaveName = Folder + "\\" + FileSaveName;
                        FileSaveName = Common.RootFileNameAndEnsureTargetFolderExists(FileSaveName);

                        using (System.IO.FileStream fs = System.IO.File.Create(FileSaveName))
                        {
                            Byte[] ByteData = dr["ByteData"] as byte[];

                            fs.Write(ByteData, 0, ByteData.Length);
                            fs.Close();
                        }
                    }

                    ConfirmDownload(dt.Rows[0]["BatchID"].ToString());
                }
                else
                {
                    break; //no more data while(true)
                }
            }

            if (dtAll != null && dtAll.Rows.Count > 0)
            {
                dtAll.Columns.Remove("ByteData");

                return Common.WriteCSV(dtAll, FileWithPath);
            }

            return string.Empty;
        }

        /// <summary>
        /// Confirms fetch of data done 
        /// </summary>
        public void ConfirmDownload(string BatchID)
        {
            // Parsed before the client is created, so a malformed id fails without a call.
            Guid guidBatchID = new Guid(BatchID);
            using (wsEDEInvoices.Invoices invoices = new wsEDEInvoices.Invoices())
            {
                //1. Set Proxy
                Common.SetProxy(invoices, ProxyAddress, ProxyUsername, ProxyPassword);

                //2. Call
                invoices.ConfirmDownload(guidBatchID);
            }
        }

        #endregion

        #region IDisposable Members

        private void InitInvoices()
        {
            if (invoice != null)
            {
                invoice = new wsEDEInvoices.Invoices();
                EDE2.Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
            }
        }

        bool disposed = false;
        /// <summary>
        /// Disposes Resources Consumed
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases the managed members. SuppressFinalize keeps a derived class
            // with a finalizer from running it after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes Connection Objects
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, so invoice is disposed at most once.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (invoice != null)
                        invoice.Dispose();
                }
            }
            this.disposed = true;
        }

        #endregion
    }
}
