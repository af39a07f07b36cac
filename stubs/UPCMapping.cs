// Stand-in for the exchange's UPC mapping service. See Program.cs.
using System;
using System.Data;
using System.Linq;

namespace Stub
{
    public partial class Exchange
    {
        static readonly DataTable ProductSpec = Spec("Products", "SupplierProductCode|ProductName|Pack|UPC");

        /// <summary>
        /// Each user's product profile and partner codes; changed rows wait for its download.
        /// </summary>
        readonly Mailbox Products, Partners;

        public void UploadsforUPCMapping(string DeveloperID, string UserID, string Password, byte[] DocumentBinary)
        {
            Products.Keep(UserID, Parse(DocumentBinary, ProductSpec), "SupplierProductCode");
        }

        public void UploadsforPartnerMapping(string DeveloperID, string UserID, string Password, byte[] DocumentBinary)
        {
            DataTable partners = Parse(DocumentBinary, Spec("Partners", "PartnerID|PartnerCode"));
            partners.Columns.Add("PartnerName").SetOrdinal(1);
            foreach (DataRow row in partners.Rows)
                row["PartnerName"] = Partner((string)row["PartnerID"]);
            Partners.Keep(UserID, partners, "PartnerID");
        }

        public DataTable UPCMappingWithProductName(string UserID, string Password, string Productname)
        {
            DataTable table = ProductSpec.Clone();
            table.Columns.Add("UserID").SetOrdinal(0);
            foreach (DataRow row in Products.Rows.Where(r => r["ProductName"].ToString().IndexOf(Productname ?? "", StringComparison.OrdinalIgnoreCase) >= 0))
                table.Rows.Add(row["From"], row["SupplierProductCode"], row["ProductName"], row["Pack"], row["UPC"]);
            return table;
        }

        public DataTable DownloadProductsWithUPC(string UserID, string Password)
        {
            return Products.Download(UserID);
        }

        public DataTable DownloadPartnersWithID(string UserID, string Password)
        {
            return Partners.Download(UserID);
        }

        public void ConfirmDownloadforPartnersMapping(Guid BatchID)
        {
            ConfirmDownload(BatchID);
        }

        /// <summary>
        /// The users who mapped the caller as a partner, with the code they gave it.
        /// </summary>
        public DataTable GetMyPartners(string UserID, string Password)
        {
            DataTable table = Spec("MyPartners", "PartnerID|PartnerName|PartnerCode");
            foreach (DataRow row in Partners.Rows.Where(r => (string)r["PartnerID"] == UserID))
                table.Rows.Add(row["From"], users[(string)row["From"]].Name, row["PartnerCode"]);
            return table;
        }
    }
}
