/*
 * Declares the COM contract for product-code and partner mapping. It fetches product and partner
 * lists as a DataTable, or as a string from XML and CSV forms that take a file or path argument.
 * It also offers two uploads and two download confirmations.
 */
namespace EDE2 {
    using System.Data;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUPCMapping {
        [DispId(0)]
        DataTable UPCMappingWithProductName(string UserID, string Password, string Productname);

        [DispId(1)]
        DataTable DownloadProductsWithUPC(string UserID, string Password);

        /// <summary>
        /// Each download has a plain variant and an NConfirm variant with the same parameters, both
        /// for products and for partners. GetMyPartners and the product-name lookup have no
        /// NConfirm variant.
        /// </summary>
        [DispId(2)]
        DataTable DownloadProductsWithUPCNConfirm(string UserID, string Password);

        [DispId(3)]
        DataTable DownloadPartnersWithIDNConfirm(string UserID, string Password);

        [DispId(4)]
        DataTable DownloadPartnersWithID(string UserID, string Password);

        [DispId(5)]
        DataTable GetMyPartners(string UserID, string Password);

        [DispId(6)]
        string UPCMappingWithProductNameXML(string UserID, string Password, string Productname, string FileWithPath);

        [DispId(7)]
        string UPCMappingWithProductNameCSV(string UserID, string Password, string Productname, string FileWithPath);

        [DispId(8)]
        string DownloadProductsWithUPCXML(string UserID, string Password, string FileWithPath);

        [DispId(9)]
        string DownloadProductsWithUPCCSV(string UserID, string Password, string FileWithPath);

        [DispId(10)]
        string DownloadProductsWithUPCXMLNConfirm(string UserID, string Password, string FileWithPath);

        [DispId(11)]
        string DownloadProductsWithUPCCSVNConfirm(string UserID, string Password, string FileWithPath);

        /// <summary>
        /// These partner downloads name their path parameter fileName, where the product ones use
        /// FileWithPath. Late-bound callers that pass named arguments must use the name exactly as
        /// declared here.
        /// </summary>
        [DispId(12)]
        string DownloadPartnersWithIDXML(string UserID, string Password, string fileName);

        [DispId(13)]
        string DownloadPartnersWithIDCSV(string UserID, string Password, string fileName);

        [DispId(14)]
        string DownloadPartnersWithIDXMLNConfirm(string UserID, string Password, string fileName);

        [DispId(15)]
        string DownloadPartnersWithIDCSVNConfirm(string UserID, string Password, string fileName);

        [DispId(16)]
        string GetMyPartnersXML(string UserID, string Password, string FileWithPath);

        [DispId(17)]
        string GetMyPartnersCSV(string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Both uploads take a DeveloperID, which none of the fetches in this interface take.
        /// </summary>
        [DispId(18)]
        void UploadsforUPCMapping(string DeveloperID, string UserID, string Password, string fileName);

        [DispId(19)]
        void UploadsforPartnerMapping(string DeveloperID, string UserID, string Password, string fileName);

        /// <summary>
        /// There are two confirmations, a general one and one for partner mapping. Both take only a
        /// batch id.
        /// </summary>
        [DispId(20)]
        void ConfirmDownload(string BatchID);

        [DispId(21)]
        void ConfirmDownloadforPartnersMapping(string BatchID);

        [DispId(22)]
        string ProxyAddress { get; set; }

        [DispId(23)]
        string ProxyUsername { get; set; }

        [DispId(24)]
        string ProxyPassword { get; set; }

        /// <summary>
        /// Marshalled to COM as VARIANT_BOOL, where true is -1.
        /// </summary>
        [DispId(25)]
        bool UseProductionServer { get; set; }

        [DispId(26)]
        string ServiceUrl { get; set; }
    }
}
