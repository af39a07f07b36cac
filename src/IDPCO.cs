/*
 * Declares the COM contract for DPCO calls: a reset that returns nothing and a ceiling-price
 * mapping that returns a DataTable. Both take the same three credentials, and the interface also
 * carries proxy and server-choice settings.
 */
namespace EDE2 {
    using System.Data;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDPCO {
        [DispId(0)]
        void DPCOReset(string DeveloperID, string UserID, string Password);

        [DispId(1)]
        DataTable DPCOCeilingPriceMapping(string DeveloperID, string UserID, string Password);

        [DispId(2)]
        string ProxyAddress { get; set; }

        [DispId(3)]
        string ProxyUsername { get; set; }

        [DispId(4)]
        string ProxyPassword { get; set; }

        [DispId(5)]
        bool UseProductionServer { get; set; }
    }
}
