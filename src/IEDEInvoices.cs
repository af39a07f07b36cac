/*
 * Declares the COM contract for fetching invoices as a DataTable or as a string, with a path
 * argument for the string forms.
 */
namespace EDE2 {
    using System.Data;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEDEInvoices {
        [DispId(0)]
        DataTable InvoicesToUser(string DeveloperID, string UserID, string Password);

        [DispId(1)]
        string InvoicesToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(2)]
        string InvoicesToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Takes only a batch id. Unlike most sibling interfaces, this one exposes no
        /// UseProductionServer or ServiceUrl property.
        /// </summary>
        [DispId(3)]
        void ConfirmDownload(string BatchID);

        [DispId(4)]
        string ProxyAddress { get; set; }

        [DispId(5)]
        string ProxyUsername { get; set; }

        [DispId(6)]
        string ProxyPassword { get; set; }
    }
}
