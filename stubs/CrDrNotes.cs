// Stand-in for the exchange's credit and debit notes service. See Program.cs.
using System;
using System.Data;

namespace Stub
{
    public partial class Exchange
    {
        readonly Mailbox DebitNotes, CreditNotes;

        public void DebitNotesFromUser(string DeveloperID, string UserID, string Password, string DebitNoteNumber, DateTime Date, string SupplierID, string Reason, string SupplierProductCode, string UPC, string BuyerProductCode, string BuyerProductName, string BuyerProductPack, double MRP, string Batch, DateTime? Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity)
        {
            DebitNotes.Post(this, UserID, RequestLine(), "SupplierID");
        }

        public void CreditNotesFromUser(string DeveloperID, string UserID, string Password, string CreditNoteNumber, DateTime Date, string BuyerID, string Reason, string BuyerProductCode, string UPC, string SupplierProductCode, string SupplierProductName, string SupplierProductPack, double MRP, string Batch, DateTime? Expiry, int PackConversionRatio, double QuantityLoose, double FreeQuantityLoose, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, string Remarks, double DeductableBeforeDiscount, double BaseSchemeQuantity, double BaseSchemeFreeQuantity)
        {
            CreditNotes.Post(this, UserID, RequestLine(), "BuyerID");
        }

        public void DebitNotesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtDtNotes)
        {
            DebitNotes.Post(this, UserID, dtDtNotes, "SupplierID");
        }

        public void CreditNotesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtCrNotes)
        {
            CreditNotes.Post(this, UserID, dtCrNotes, "BuyerID");
        }

        public DataTable DebitNotesToUser(string DeveloperID, string UserID, string Password)
        {
            return DebitNotes.Download(UserID);
        }

        public DataTable CreditNotesToUser(string DeveloperID, string UserID, string Password)
        {
            return CreditNotes.Download(UserID);
        }

        public DataTable DebitNotesToUserByCompanionID(string DeveloperID, string UserID, string Password, string PartnerID, string DebitNoteNumber)
        {
            return DebitNotes.Find(UserID, PartnerID, "DebitNoteNumber", DebitNoteNumber);
        }

        public DataTable CreditNotesToUserByCompanionID(string DeveloperID, string UserID, string Password, string PartnerID, string CreditNoteNumber)
        {
            return CreditNotes.Find(UserID, PartnerID, "CreditNoteNumber", CreditNoteNumber);
        }

        public DataTable DebitNotesToUserByBatchID(string DeveloperID, string UserID, string Password, Guid BatchID)
        {
            return DebitNotes.Batch(UserID, BatchID);
        }

        public DataTable CreditNotesToUserByBatchID(string DeveloperID, string UserID, string Password, Guid BatchID)
        {
            return CreditNotes.Batch(UserID, BatchID);
        }
    }
}
