// Stand-in for the exchange's Invoices and EDE invoices services. See Program.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stub
{
    public partial class Exchange
    {
        readonly Mailbox Invoices;

        /// <summary>
        /// The EDE invoices service keeps its own batches and confirmations of bills, apart from
        /// the Invoices service's: bill keys by batch, and the confirmed keys.
        /// </summary>
        readonly Dictionary<Guid, List<string>> edeBatches = new Dictionary<Guid, List<string>>();
        readonly HashSet<string> edeConfirmed = new HashSet<string>();

        // Invoices service

        public void InvoicesFromUser(string DeveloperID, string UserID, string Password, string BillNumber, DateTime BillDate, string ChallanNumber, DateTime ChallanDate, string BuyerID, string Reason, string BuyerProductCode, string UPC, string SupplierProductCode, string SupplierProductName, string SupplierProductPack, double MRP, string Batch, DateTime? Expiry, double Quantity, double FreeQuantity, double Rate, double Amount, float Discount, double DiscountAmount, float AddlScheme, double AddlSchemeAmount, float AddlDiscount, double AddlDiscountAmount, double DeductableBeforeDiscount, bool MRPInclusiveTax, string VATApplication, float VAT, float AddlTax, float CST, float SGST, float CGST, float IGST, double BaseSchemeQuantity, double BaseSchemeFreeQuantity, DateTime PaymentDueDate, string Remarks)
        {
            Invoices.Post(this, UserID, RequestLine(), "BuyerID");
        }

        public void InvoicesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtInvoices)
        {
            Invoices.Post(this, UserID, dtInvoices, "BuyerID");
        }

        public DataTable InvoicesToUser(string DeveloperID, string UserID, string Password)
        {
            return Invoices.Download(UserID);
        }

        public DataTable InvoicesToUserBySupplierID(string DeveloperID, string UserID, string Password, string SupplierID, string BillNumber)
        {
            return Invoices.Find(UserID, SupplierID, "BillNumber", BillNumber);
        }

        public DataTable InvoicesToUserByBatchID(string DeveloperID, string UserID, string Password, Guid BatchID)
        {
            return Invoices.Batch(UserID, BatchID);
        }

        public DataTable InvoiceEnquiryToBuyer(string DeveloperID, string UserID, string Password)
        {
            return Invoices.Sent(UserID);
        }

        public DataTable PaymentInitiationStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID)
        {
            return Payments(UserID, BatchID, "From", "Not initiated");
        }

        public DataTable PaymentInitiationStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID)
        {
            return Payments(UserID, BatchID, "To", "Not initiated");
        }

        public DataTable PaymentDebitStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID)
        {
            return Payments(UserID, BatchID, "From", "Not debited");
        }

        public DataTable PaymentDebitStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID)
        {
            return Payments(UserID, BatchID, "To", "Not debited");
        }

        public DataTable PaymentCreditStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID)
        {
            return Payments(UserID, BatchID, "From", "Not credited");
        }

        /// <summary>
        /// One row per bill of the batch where the caller is the payee (From, the supplier) or the
        /// payer (To, the buyer). No payment is ever started here, so the status says so.
        /// </summary>
        DataTable Payments(string user, string batchID, string side, string status)
        {
            Guid batch;
            if (!Guid.TryParse(batchID, out batch))
                throw new Exception("Invalid BatchID " + batchID);
            DataTable table = Spec("PaymentStatus", "SupplierID|BuyerID|BillNumber|Amount:Double|PaymentDueDate:DateTime|Status");
            foreach (var bill in Invoices.Rows.Where(r => r["BatchID"].Equals(batch) && (string)r[side] == user).GroupBy(r => new { From = (string)r["From"], To = (string)r["To"], Bill = r["BillNumber"].ToString() }))
                table.Rows.Add(bill.Key.From, bill.Key.To, bill.Key.Bill, bill.Sum(r => Convert.ToDouble(r["Amount"])), bill.First()["PaymentDueDate"], status);
            if (table.Rows.Count == 0)
                throw new Exception("Unknown BatchID");
            return table;
        }

        // EDE invoices service

        /// <summary>
        /// One row per bill sent to the caller and not confirmed here, with the bill's lines as a
        /// '|'-separated file.
        /// </summary>
        public DataTable DownloadInvoices(string DeveloperID, string UserID, string Password)
        {
            DataTable table = Spec("Invoices", "InvoiceDate|FileNomenclature|SupplierID|SupplierCode|InvoiceNumber|ReferenceInvoiceNumber|Amount:Double|UserID|BatchID:Guid|ByteData:Byte[]");
            Guid batch = Guid.NewGuid();
            List<string> keys = new List<string>();
            foreach (var bill in Invoices.Rows.Where(r => (string)r["To"] == UserID).GroupBy(r => (string)r["From"] + "_" + r["BillNumber"]))
            {
                if (edeConfirmed.Contains(bill.Key + "|" + UserID))
                    continue;
                keys.Add(bill.Key + "|" + UserID);
                DataRow first = bill.First();
                string supplier = (string)first["From"];
                DataRow mapping = Partners.Rows.FirstOrDefault(r => (string)r["From"] == UserID && (string)r["PartnerID"] == supplier);
                string text = string.Join("\r\n", bill.Select(r => string.Join("|", r.ItemArray.Skip(Mailbox.Meta).Select(Text))));
                table.Rows.Add(Text(first["BillDate"]), bill.Key + ".txt", supplier,
                    mapping == null ? supplier : mapping["PartnerCode"], first["BillNumber"], first["ChallanNumber"],
                    bill.Sum(r => Convert.ToDouble(r["Amount"])), UserID, batch, Encoding.UTF8.GetBytes(text));
            }
            if (keys.Count > 0)
                edeBatches[batch] = keys;
            return table;
        }

        bool ConfirmEDE(Guid batch)
        {
            List<string> keys;
            if (!edeBatches.TryGetValue(batch, out keys))
                return false;
            edeConfirmed.UnionWith(keys);
            return true;
        }

        static string Text(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
