/*
 * Declares the COM contract for sending and fetching debit and credit notes. Each note kind has
 * the same set of operations: a single-string send, a DataTable send, a file send, and fetches
 * that return either a DataTable or a string. The proxy, server-choice and URL properties sit on
 * the same interface as the operations, so one object holds both the settings and the calls.
 */
namespace EDE2 {
    using System.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual means clients can bind late through IDispatch by the DispId values below, or early
    /// through the vtable, whose slot order follows declaration order. Reordering or renumbering
    /// members breaks clients that are already compiled.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICrDrNotes {
        [DispId(0)]
        void DebitNotesFromUser(string ArgsPipeSeprated);

        [DispId(1)]
        void DebitNotesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dt);

        [DispId(2)]
        void DebitNotesFromUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(3)]
        DataTable DebitNotesToUser(string DeveloperID, string UserID, string Password);

        [DispId(4)]
        string DebitNotesToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        /// <summary>
        /// Fetching by partner and note number adds two strings to the credentials. Only this
        /// lookup and the plain fetch have a string-returning twin that also takes a file path; the
        /// batch lookup has none.
        /// </summary>
        [DispId(5)]
        DataTable DebitNotesToUserByCompanionID(string DeveloperID, string UserID, string Password, string PartnerID, string DebitNoteNumber);

        [DispId(6)]
        string DebitNotesToUserByCompanionIDXML(string DeveloperID, string UserID, string Password, string PartnerID, string DebitNoteNumber, string FileWithPath);

        [DispId(7)]
        DataTable DebitNotesToUserByBatchID(string DeveloperID, string UserID, string Password, string BatchID);

        [DispId(8)]
        void CreditNotesFromUser(string ArgsPipeSeprated);

        [DispId(9)]
        void CreditNotesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dt);

        [DispId(10)]
        void CreditNotesFromUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(11)]
        DataTable CreditNotesToUser(string DeveloperID, string UserID, string Password);

        [DispId(12)]
        string CreditNotesToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath);

        [DispId(13)]
        DataTable CreditNotesToUserByCompanionID(string DeveloperID, string UserID, string Password, string PartnerID, string CreditNoteNumber);

        [DispId(14)]
        string CreditNotesToUserByCompanionIDXML(string DeveloperID, string UserID, string Password, string PartnerID, string CreditNoteNumber, string FileWithPath);

        [DispId(15)]
        DataTable CreditNotesToUserByBatchID(string DeveloperID, string UserID, string Password, string BatchID);

        /// <summary>
        /// Takes only a batch id, with no credentials.
        /// </summary>
        [DispId(16)]
        void ConfirmDownload(string BatchID);

        [DispId(17)]
        string ProxyAddress { get; set; }

        [DispId(18)]
        string ProxyUsername { get; set; }

        [DispId(19)]
        string ProxyPassword { get; set; }

        /// <summary>
        /// Marshalled to COM as VARIANT_BOOL, where true is -1 rather than 1.
        /// </summary>
        [DispId(20)]
        bool UseProductionServer { get; set; }

        [DispId(21)]
        string ServiceUrl { get; set; }
    }
}
