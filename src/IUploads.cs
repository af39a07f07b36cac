/*
 * Declares the COM contract for four file uploads: prices, scheme offers, stocks and user-category
 * mapping. All four take identical parameters (three credentials and a file path) and return
 * nothing. The proxy, server-choice and URL properties share the same object.
 */
namespace EDE2 {
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUploads {
        [DispId(0)]
        void Prices(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(1)]
        void SchemeOffers(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(2)]
        void Stocks(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(3)]
        void UserCategoryMapping(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(4)]
        string ProxyAddress { get; set; }

        [DispId(5)]
        string ProxyUsername { get; set; }

        [DispId(6)]
        string ProxyPassword { get; set; }

        /// <summary>
        /// Marshalled to COM as VARIANT_BOOL, where true is -1 rather than 1.
        /// </summary>
        [DispId(7)]
        bool UseProductionServer { get; set; }

        [DispId(8)]
        string ServiceUrl { get; set; }
    }
}
