// Stand-in for the exchange's Orders and Uploads services. See Program.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Stub
{
    public partial class Exchange
    {
        readonly Mailbox Orders;

        static readonly Dictionary<string, DataTable> ListSpecs = new Dictionary<string, DataTable>
        {
            { "Price", Spec("Prices", "UPC|SupplierProductCode|SupplierProductName|SupplierProductPack|Price:Double|MRP:Double") },
            { "Stock", Spec("Stocks", "UPC|SupplierProductCode|StockQty:Double") },
            { "Scheme", Spec("Schemes", "UPC|SupplierProductCode|SchemeQuantity:Double|FreeQuantity:Double|MinQuantity:Double|SchemePercentage:Double|SchemeStart:DateTime|SchemeExpires:DateTime|SchemeRemarks") },
            { "UserCategory", Spec("UserCategories", "BuyerID|Category") },
        };

        /// <summary>
        /// Each kind of list, by the supplier that sent it.
        /// </summary>
        readonly Dictionary<string, SortedDictionary<string, DataTable>> lists = ListSpecs.Keys.ToDictionary(k => k, k => new SortedDictionary<string, DataTable>());
        readonly DataTable lastUpdates = Spec("LastUpdates", "SupplierID|LastUpdatedTypeName|LastUpdated:DateTime");
        readonly Dictionary<string, CompareRequest> compareRequests = new Dictionary<string, CompareRequest>();
        readonly List<DataTable> purchases = new List<DataTable>();

        class CompareRequest
        {
            public string UPCCodes;
            public int Next;
            public bool Done;
        }

        // Uploads service

        public void Prices(string DeveloperID, string UserID, string Password, byte[] Input)
        {
            KeepList("Price", UserID, Input);
        }

        public void Stocks(string DeveloperID, string UserID, string Password, byte[] Input)
        {
            KeepList("Stock", UserID, Input);
        }

        public void SchemeOffers(string DeveloperID, string UserID, string Password, byte[] Input)
        {
            KeepList("Scheme", UserID, Input);
        }

        public void UserCategoryMapping(string DeveloperID, string UserID, string Password, byte[] Input)
        {
            KeepList("UserCategory", UserID, Input);
        }

        /// <summary>
        /// A file replaces the sender's earlier list of its kind; prices, stocks and schemes stamp
        /// LastUpdates.
        /// </summary>
        void KeepList(string kind, string supplier, byte[] file)
        {
            DataTable list = Parse(file, ListSpecs[kind]);
            if (list.Columns.Contains("BuyerID"))
                foreach (DataRow row in list.Rows)
                    Partner((string)row["BuyerID"]);
            lists[kind][supplier] = list;
            if (kind == "UserCategory")
                return;
            (LastUpdate(supplier, kind) ?? lastUpdates.Rows.Add(supplier, kind))["LastUpdated"] = DateTime.Now;
        }

        DataRow LastUpdate(string supplier, string kind)
        {
            return lastUpdates.Select().FirstOrDefault(r => (string)r["SupplierID"] == supplier && (string)r["LastUpdatedTypeName"] == kind);
        }

        /// <summary>
        /// Rows of every supplier's list of that kind, filtered by '|'-separated SupplierIDs, UPCs
        /// and supplier product codes (blank for all).
        /// </summary>
        DataTable List(string kind, string suppliers, string upcs, string codes)
        {
            DataTable table = ListSpecs[kind].Clone();
            table.Columns.Add("SupplierID").SetOrdinal(0);
            foreach (KeyValuePair<string, DataTable> list in lists[kind])
                foreach (DataRow row in list.Value.Rows)
                    if (In(suppliers, list.Key) && In(upcs, row["UPC"]) && In(codes, row["SupplierProductCode"]))
                        table.Rows.Add(new object[] { list.Key }.Concat(row.ItemArray).ToArray());
            return table;
        }

        // Orders service

        public void OrdersFromUser(string DeveloperID, string UserID, string Password, string OrderNumber, DateTime Date, string SupplierID, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double Quantity, double FreeQuantity, string Remarks)
        {
            Orders.Post(this, UserID, RequestLine(), "SupplierID");
        }

        public void OrdersFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtOrders)
        {
            Orders.Post(this, UserID, dtOrders, "SupplierID");
        }

        public DataTable OrdersToUser(string DeveloperID, string UserID, string Password)
        {
            return Orders.Download(UserID);
        }

        public DataTable OrdersToUserByBuyerID(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber)
        {
            return Orders.Find(UserID, BuyerID, "OrderNumber", OrderNumber);
        }

        public DataTable OrdersToUserByBatchID(string DeveloperID, string UserID, string Password, Guid BatchID)
        {
            return Orders.Batch(UserID, BatchID);
        }

        public DataTable OrderEnquiryToUser(string DeveloperID, string UserID, string Password)
        {
            DataTable table = Orders.Sent(UserID);
            table.Columns.Add("Cancelled", typeof(bool));
            foreach (DataRow row in table.Rows)
                row["Cancelled"] = string.Equals(row["Remarks"].ToString(), "Cancel", StringComparison.OrdinalIgnoreCase);
            return table;
        }

        public DataTable PricesFromSupplier(string UserID, string Password, string Products)
        {
            return List("Price", null, Products, null);
        }

        public DataTable PricesFromSupplierByID(string UserID, string Password, string Suppliers, string Products)
        {
            return List("Price", Suppliers, null, Products);
        }

        public DataTable SchemesFromSupplier(string UserID, string Password, string UPCCodes)
        {
            return List("Scheme", null, UPCCodes, null);
        }

        public DataTable SchemesFromSupplierByID(string UserID, string Password, string Suppliers, string Products)
        {
            return List("Scheme", Suppliers, null, Products);
        }

        public DataTable StocksFromSupplier(string UserID, string Password, string UPCCodes)
        {
            return List("Stock", null, UPCCodes, null);
        }

        public DataTable StocksFromSupplierByID(string UserID, string Password, string Suppliers, string Products)
        {
            return List("Stock", Suppliers, null, Products);
        }

        /// <summary>
        /// One row per supplier and UPC, its price, scheme and stock joined.
        /// </summary>
        public DataTable CompareSuppliers(string UserID, string Password, string UPCCodes)
        {
            DataTable table = Spec("CompareSuppliers", "SupplierID|UPC|SupplierProductCode|SupplierProductName|SupplierProductPack|Price:Double|SchemeQuantity:Double|FreeQuantity:Double|MinQuantity:Double|SchemePercentage:Double|SchemeStart:DateTime|SchemeExpires:DateTime|SchemeRemarks|StockAvailability:Int32|StockLastUpdated:DateTime|MRP:Double|StockQty:Double|ReferenceID|IsNextFetch:Int32");
            foreach (string kind in new[] { "Price", "Scheme", "Stock" })
            {
                foreach (DataRow line in List(kind, null, UPCCodes, null).Rows)
                {
                    DataRow row = table.Select().FirstOrDefault(r => r["SupplierID"].Equals(line["SupplierID"]) && r["UPC"].Equals(line["UPC"]));
                    if (row == null)
                        row = table.Rows.Add(line["SupplierID"], line["UPC"]);
                    foreach (DataColumn column in line.Table.Columns)
                        row[column.ColumnName] = line[column];
                    row["StockAvailability"] = kind == "Stock" && (double)line["StockQty"] > 0 ? 1 : 0;
                    if (kind == "Stock")
                        row["StockLastUpdated"] = LastUpdate((string)line["SupplierID"], kind)["LastUpdated"];
                    row["ReferenceID"] = "";
                    row["IsNextFetch"] = 0;
                }
            }
            table.DefaultView.Sort = "SupplierID, UPC";
            return table.DefaultView.ToTable();
        }

        public string CompareSuppliersRequest(string UserID, string Password, string UPCCodes)
        {
            string reference = Guid.NewGuid().ToString();
            compareRequests[reference] = new CompareRequest { UPCCodes = UPCCodes };
            return reference;
        }

        /// <summary>
        /// The next supplier's rows of the request, IsNextFetch 1 while more suppliers follow.
        /// </summary>
        public DataTable CompareSuppliersResponse(string UserID, string Password, string ReferenceID)
        {
            CompareRequest request;
            if (ReferenceID == null || !compareRequests.TryGetValue(ReferenceID, out request))
                throw new Exception("Invalid ReferenceID");
            if (request.Done)
                throw new Exception("Request already processed");
            DataTable all = CompareSuppliers(UserID, Password, request.UPCCodes);
            List<object> suppliers = all.Select().Select(r => r["SupplierID"]).Distinct().ToList();
            DataTable table = all.Clone();
            foreach (DataRow row in all.Select().Where(r => request.Next < suppliers.Count && r["SupplierID"].Equals(suppliers[request.Next])))
            {
                row["ReferenceID"] = ReferenceID;
                row["IsNextFetch"] = request.Next < suppliers.Count - 1 ? 1 : 0;
                table.ImportRow(row);
            }
            request.Next++;
            request.Done = request.Next >= suppliers.Count;
            return table;
        }

        public DataTable LastUpdates(string UserID, string Password)
        {
            return lastUpdates.Copy();
        }

        public void PurchaseFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtPurchase)
        {
            foreach (DataRow row in dtPurchase.Rows)
                Partner(row["SupplierID"].ToString());
            purchases.Add(dtPurchase);
            Console.WriteLine("Purchases from {0}: {1} entries, bills {2}", UserID, dtPurchase.Rows.Count,
                string.Join(",", dtPurchase.Select().Select(r => r["SupplierID"] + "/" + r["BillNumber"])));
        }
    }
}
