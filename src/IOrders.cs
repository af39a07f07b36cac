/*
 * Declares the COM contract for orders, supplier queries and purchase uploads. Orders follow the
 * same send-and-fetch pattern as the other document interfaces. The supplier stock, price, scheme
 * and comparison queries take only UserID and Password with no DeveloperID, and pass products, and
 * optionally suppliers, as single strings. Fetches return a DataTable, or a string from forms that
 * also take a file path. All members share one object's proxy and server settings.
 */
namespace EDE2 {
    using System.Data;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOrders {
        /// <summary>
        /// Takes every argument in one string. The Bulk form below takes credentials separately and
        /// the orders as a DataTable.
        /// </summary>
        [DispId(0)]
        void OrdersFromUser(string ArgsPipeSeprated);

        [DispId(1)]
        void OrdersFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtOrders);

        [DispId(2)]
        DataTable OrdersToUser(string DeveloperID, string UserID, string Password);

        [DispId(3)]
        string OrdersToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(4)]
        string OrdersToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Narrows the fetch to one buyer and order number. It has a DataTable form and an
        /// XML-with-path form only.
        /// </summary>
        [DispId(5)]
        DataTable OrdersToUserByBuyerID(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber);

        [DispId(6)]
        string OrdersToUserByBuyerIDXML(string DeveloperID, string UserID, string Password, string BuyerID, string OrderNumber, string FileWithPath);

        [DispId(7)]
        DataTable OrdersToUserByBatchID(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(8)]
        DataTable OrderEnquiryToUser(string DeveloperID, string UserID, string Password);

        [DispId(9)]
        string OrderEnquiryToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(10)]
        string OrderEnquiryToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Takes only a batch id, with no credentials.
        /// </summary>
        [DispId(11)]
        void ConfirmDownload(string BatchID);

        /// <summary>
        /// Each supplier query has a plain form on Products and a ByID form that adds a Suppliers
        /// string before Products. Every one of them has a DataTable form and an XML form with a
        /// file path.
        /// </summary>
        [DispId(12)]
        DataTable StocksFromSupplier(string UserID, string Password, string Products);

        [DispId(13)]
        string StocksFromSupplierXML(string UserID, string Password, string Products, string FileWithPath);

        [DispId(14)]
        DataTable StocksFromSupplierByID(string UserID, string Password, string Suppliers, string Products);

        [DispId(15)]
        string StocksFromSupplierByIDXML(string UserID, string Password, string Suppliers, string Products, string FileWithPath);

        [DispId(16)]
        DataTable PricesFromSupplier(string UserID, string Password, string Products);

        [DispId(17)]
        string PricesFromSupplierXML(string UserID, string Password, string Products, string FileWithPath);

        [DispId(18)]
        DataTable PricesFromSupplierByID(string UserID, string Password, string Suppliers, string Products);

        [DispId(19)]
        string PricesFromSupplierByIDXML(string UserID, string Password, string Suppliers, string Products, string FileWithPath);

        [DispId(20)]
        DataTable SchemesFromSupplier(string UserID, string Password, string Products);

        [DispId(21)]
        string SchemesFromSupplierXML(string UserID, string Password, string Products, string FileWithPath);

        [DispId(22)]
        DataTable SchemesFromSupplierByID(string UserID, string Password, string Suppliers, string Products);

        [DispId(23)]
        string SchemesFromSupplierByIDXML(string UserID, string Password, string Suppliers, string Products, string FileWithPath);

        /// <summary>
        /// Comparison comes in three styles: a direct call on Products; a Request that returns a
        /// plain string and takes no path; and a Response that takes a ReferenceId in place of
        /// Products.
        /// </summary>
        [DispId(24)]
        DataTable CompareSuppliers(string UserID, string Password, string Products);

        [DispId(25)]
        string CompareSuppliersXML(string UserID, string Password, string Products, string FileWithPath);

        [DispId(26)]
        string CompareSuppliersCSV(string UserID, string Password, string Products, string FileWithPath);

        [DispId(27)]
        string CompareSuppliersRequest(string UserID, string Password, string Products);

        [DispId(28)]
        DataTable CompareSuppliersResponse(string UserID, string Password, string ReferenceId);

        [DispId(29)]
        string CompareSuppliersResponseXML(string UserID, string Password, string ReferenceId, string FileWithPath);

        [DispId(30)]
        string CompareSuppliersResponseCSV(string UserID, string Password, string ReferenceId, string FileWithPath);

        /// <summary>
        /// waitSeconds is a 32-bit int, which COM sees as a long. This Wait style keeps Products as
        /// its input, like the direct compare.
        /// </summary>
        [DispId(31)]
        DataTable CompareSuppliersWait(string UserID, string Password, string Products, int waitSeconds);

        [DispId(32)]
        string CompareSuppliersWaitXML(string UserID, string Password, string Products, int waitSeconds, string FileWithPath);

        [DispId(33)]
        string CompareSuppliersWaitCSV(string UserID, string Password, string Products, int waitSeconds, string FileWithPath);

        /// <summary>
        /// Takes only the two credentials and no product filter.
        /// </summary>
        [DispId(34)]
        DataTable LastUpdates(string UserID, string Password);

        [DispId(35)]
        string LastUpdatesXML(string UserID, string Password, string FileWithPath);

        [DispId(36)]
        string LastUpdatesCSV(string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Purchases are sent as a DataTable or from a file. The table parameter is named
        /// dtInvoices even though the operation sends purchases.
        /// </summary>
        [DispId(37)]
        void PurchaseFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtInvoices);

        [DispId(38)]
        void PurchaseFromUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(39)]
        string ProxyAddress { get; set; }

        [DispId(40)]
        string ProxyUsername { get; set; }

        [DispId(41)]
        string ProxyPassword { get; set; }

        /// <summary>
        /// Marshalled to COM as VARIANT_BOOL, where true is -1.
        /// </summary>
        [DispId(42)]
        bool UseProductionServer { get; set; }

        [DispId(43)]
        string ServiceUrl { get; set; }
    }
}
