// Stand-in for the exchange's MTD file uploads and DPCO ceiling price services. See Program.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Stub
{
    public partial class Exchange
    {
        readonly DataTable files = Spec("Files", "UserID|Kind|Bytes:Int32|Lines:Int32|Uploaded:DateTime");
        readonly DataTable ceilingPrices;
        readonly Dictionary<string, HashSet<string>> ceilingReturned = new Dictionary<string, HashSet<string>>();

        public void FileUpload2010Patch(string DeveloperID, string UserID, string Password, byte[] DocumentBinary)
        {
            KeepFile(UserID, "2010Patch", DocumentBinary);
        }

        public void FileUploadDDP(string DeveloperID, string UserID, string Password, byte[] DocumentBinary)
        {
            KeepFile(UserID, "DDP", DocumentBinary);
        }

        void KeepFile(string user, string kind, byte[] file)
        {
            if (file == null || file.Length == 0)
                throw new Exception("Empty file");
            files.Rows.Add(user, kind, file.Length, Encoding.UTF8.GetString(file).Split('\n').Count(l => l.Trim() != ""), DateTime.Now);
        }

        public string UserInformation(string DeveloperID, string UserID, string Password)
        {
            return new XElement("UserInformation",
                new XElement("UserID", UserID),
                new XElement("Name", users[UserID].Name),
                new XElement("Commodities", users[UserID].Commodities.Select(c => new XElement("Commodity", c))),
                new XElement("Uploads", files.Select().Where(r => (string)r["UserID"] == UserID).Select(r =>
                    new XElement("Upload", new XAttribute("Kind", r["Kind"]), new XAttribute("Bytes", r["Bytes"]),
                        new XAttribute("Lines", r["Lines"]), new XAttribute("Uploaded", r["Uploaded"]))))).ToString();
        }

        // DPCO ceiling price service

        /// <summary>
        /// The caller's products (UPC-mapping profile and price list) with a ceiling price for
        /// their UPC, less those returned since the last reset.
        /// </summary>
        public DataTable DPCOCeilingPriceMapping(string DeveloperID, string UserID, string Password)
        {
            DataTable table = Spec("DPCOCeilingPrices", "UPC|ProductName|Formulation|CeilingPrice:Double|MRP:Double|AboveCeiling:Boolean");
            HashSet<string> returned;
            if (!ceilingReturned.TryGetValue(UserID, out returned))
                ceilingReturned[UserID] = returned = new HashSet<string>();
            DataTable prices;
            lists["Price"].TryGetValue(UserID, out prices);
            IEnumerable<DataRow> priced = prices == null ? new DataRow[0] : prices.Select();
            foreach (DataRow ceiling in ceilingPrices.Rows)
            {
                string upc = (string)ceiling["UPC"];
                DataRow product = Products.Rows.FirstOrDefault(r => (string)r["From"] == UserID && (string)r["UPC"] == upc);
                DataRow price = priced.FirstOrDefault(r => (string)r["UPC"] == upc);
                if ((product == null && price == null) || returned.Contains(upc))
                    continue;
                returned.Add(upc);
                object mrp = price == null ? DBNull.Value : price["MRP"];
                table.Rows.Add(upc, product != null ? product["ProductName"] : price["SupplierProductName"], ceiling["Formulation"],
                    ceiling["CeilingPrice"], mrp, mrp is double && (double)mrp > (double)ceiling["CeilingPrice"]);
            }
            return table;
        }

        public void DPCOReset(string DeveloperID, string UserID, string Password)
        {
            ceilingReturned.Remove(UserID);
        }
    }
}
