/*
 * Declares the COM contract for invoices and payment status. Invoices can be sent as one packed
 * string or as a DataTable. Invoices and enquiries can be fetched in three shapes: a DataTable, or
 * a string from an XML or CSV form that also takes a file path. Payment status is fetched per
 * batch in the same three shapes. Connection settings are properties on the same interface, so
 * each call depends on the values set on that object.
 */
namespace EDE2 {
    using System.Data;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoices {
        /// <summary>
        /// Packs every argument, credentials included, into one string. The Bulk form takes the
        /// credentials separately and the invoices as a DataTable.
        /// </summary>
        [DispId(0)]
        void InvoicesFromUser(string ArgsPipeSeprated);

        [DispId(1)]
        void InvoicesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtInvoices);

        [DispId(2)]
        DataTable InvoicesToUser(string DeveloperID, string UserID, string Password);

        [DispId(3)]
        string InvoicesToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(4)]
        string InvoicesToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Narrows the fetch to one supplier and bill number. Its string twin adds a file path, but
        /// there is no CSV form of this lookup.
        /// </summary>
        [DispId(5)]
        DataTable InvoicesToUserBySupplierID(string DeveloperID, string UserID, string Password, string SupplierID, string BillNumber);

        [DispId(6)]
        string InvoicesToUserBySupplierIDXML(string DeveloperID, string UserID, string Password, string SupplierID, string BillNumber, string FileWithPath);

        [DispId(7)]
        DataTable InvoicesToUserByBatchID(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(8)]
        void ConfirmDownload(string BatchID);

        /// <summary>
        /// Enquiries follow the same three-shape pattern as the plain invoice fetch and take no
        /// batch id.
        /// </summary>
        [DispId(9)]
        DataTable InvoiceEnquiryToBuyer(string DeveloperID, string UserID, string Password);

        [DispId(10)]
        string InvoiceEnquiryToBuyerXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(11)]
        string InvoiceEnquiryToBuyerCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Payment status comes in five groups: initiation for payee and for payer, debit for payee
        /// and for payer, and credit for payee only. Each group has a DataTable, an XML and a CSV
        /// form, and each form is keyed by BatchID.
        /// </summary>
        [DispId(12)]
        DataTable PaymentInitiationStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(13)]
        string PaymentInitiationStatusforPayeeXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(14)]
        string PaymentInitiationStatusforPayeeCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(15)]
        DataTable PaymentInitiationStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(16)]
        string PaymentInitiationStatusforPayerXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(17)]
        string PaymentInitiationStatusforPayerCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(18)]
        DataTable PaymentDebitStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(19)]
        string PaymentDebitStatusforPayeeXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(20)]
        string PaymentDebitStatusforPayeeCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(21)]
        DataTable PaymentDebitStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(22)]
        string PaymentDebitStatusforPayerXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(23)]
        string PaymentDebitStatusforPayerCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(24)]
        DataTable PaymentCreditStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(25)]
        string PaymentCreditStatusforPayeeXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        [DispId(26)]
        string PaymentCreditStatusforPayeeCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath);

        /// <summary>
        /// The proxy properties are strings marshalled as BSTR. Each property's get and put share
        /// the one DispId shown.
        /// </summary>
        [DispId(27)]
        string ProxyAddress { get; set; }

        [DispId(28)]
        string ProxyUsername { get; set; }

        [DispId(29)]
        string ProxyPassword { get; set; }

        /// <summary>
        /// Marshalled to COM as VARIANT_BOOL, where true is -1.
        /// </summary>
        [DispId(30)]
        bool UseProductionServer { get; set; }

        [DispId(31)]
        string ServiceUrl { get; set; }
    }
}
