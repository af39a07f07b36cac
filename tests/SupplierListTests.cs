/*
 * Checks the supplier lists. Two distributors upload price, stock and scheme files through
 * Uploads. The chemist reads them through Orders, filtered by barcode, supplier and supplier
 * product code, compares suppliers in one call, in request and response steps, or in a waiting
 * call, and reads when each list was last updated. Tests that need lists call UploadLists first.
 * The fixed counts asserted in later tests hold only if a new upload replaces a supplier's earlier
 * list rather than adding to it. The last test uploads purchases and watches the fixture's
 * collected output for them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services.Protocols;
using Xunit;
using static EDE2.Tests.StandIn;

namespace EDE2.Tests
{
    /// <summary>
    /// Suppliers' price, stock and scheme lists (Uploads) as buyers read and compare them
    /// (Orders), and purchases.
    /// </summary>
    [Collection("Exchange")]
    public class SupplierListTests
    {
        const string Paracetamol = "8901000000011", Amoxicillin = "8901000000028";
        readonly Uploads uploads = new Uploads { ServiceUrl = Url };
        readonly Orders orders = new Orders { ServiceUrl = Url };
        /// <summary>
        /// The collection fixture is passed in so a test can check what the exchange process
        /// printed.
        /// </summary>
        readonly StandIn standIn;

        public SupplierListTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// DIST01 lists both products, DIST02 paracetamol only.
        /// </summary>
        void UploadLists()
        {
            // The fifth price field comes back as Price: 18.50 reads back as 18.5, and DIST02's
            // 18.00 as 18.
            uploads.Prices(Developer, Distributor, DistributorPassword, WriteFile(
                Paracetamol + "|P1|Paracetamol 500 mg|10 tab|18.50|25", Amoxicillin + "|A1|Amoxicillin 250 mg|10 cap|40|52.5"));
            uploads.Stocks(Developer, Distributor, DistributorPassword, WriteFile(Paracetamol + "|P1|120", Amoxicillin + "|A1|0"));
            // Here the fields are barcode, code, scheme quantity 10, free quantity 1, and later an
            // expiry date of 31/12/2026 and the remark Winter.
            uploads.SchemeOffers(Developer, Distributor, DistributorPassword, WriteFile(Paracetamol + "|P1|10|1|10|0|01/12/2026|31/12/2026|Winter"));
            uploads.Prices(Developer, Distributor2, Distributor2Password, WriteFile(Paracetamol + "|X9|Paracetamol tabs|10 tab|18.00|25"));
            uploads.Stocks(Developer, Distributor2, Distributor2Password, WriteFile(Paracetamol + "|X9|40"));
            // The empty file leaves DIST02 with no scheme, which shows as DBNull in the
            // comparison.
            uploads.SchemeOffers(Developer, Distributor2, Distributor2Password, WriteFile(""));
        }

        [Fact]
        public void UploadedListsAreReadFilteredByProductAndSupplier()
        {
            UploadLists();
            uploads.UserCategoryMapping(Developer, Distributor, DistributorPassword, WriteFile(Chemist + "|A"));

            DataTable prices = orders.PricesFromSupplier(Chemist, ChemistPassword, Paracetamol);
            // Rows come DIST01 first. The double prices print as 18.5 and 18.
            Assert.Equal(new[] { Distributor + " 18.5", Distributor2 + " 18" }, prices.Rows.Cast<DataRow>().Select(r => r["SupplierID"] + " " + r["Price"]));
            // An empty barcode filter returns every price row: two from DIST01 and one from
            // DIST02.
            Assert.Equal(3, orders.PricesFromSupplier(Chemist, ChemistPassword, "").Rows.Count);
            Assert.Equal("A1", orders.PricesFromSupplierByID(Chemist, ChemistPassword, Distributor, "A1").Rows.Cast<DataRow>().Single()["SupplierProductCode"]);
            Assert.Contains("<Price>18</Price>", orders.PricesFromSupplierByIDXML(Chemist, ChemistPassword, Distributor2, "", null));
            // Several barcodes go in one filter, joined by a pipe.
            Assert.Contains("Paracetamol 500 mg", orders.PricesFromSupplierXML(Chemist, ChemistPassword, Paracetamol + "|" + Amoxicillin, null));

            Assert.Equal(new object[] { 120.0, 40.0 }, orders.StocksFromSupplier(Chemist, ChemistPassword, Paracetamol).Rows.Cast<DataRow>().Select(r => r["StockQty"]));
            // Amoxicillin's zero stock still comes back as a row.
            Assert.Equal(0.0, orders.StocksFromSupplierByID(Chemist, ChemistPassword, Distributor, "A1").Rows[0]["StockQty"]);
            Assert.Contains("<StockQty>40</StockQty>", orders.StocksFromSupplierByIDXML(Chemist, ChemistPassword, Distributor2, "X9", null));
            Assert.Contains("<StockQty>120</StockQty>", orders.StocksFromSupplierXML(Chemist, ChemistPassword, Paracetamol, null));

            DataRow scheme = orders.SchemesFromSupplier(Chemist, ChemistPassword, Paracetamol).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { Distributor, 10.0, 1.0, new DateTime(2026, 12, 31), "Winter" }, new[] { scheme["SupplierID"], scheme["SchemeQuantity"], scheme["FreeQuantity"], scheme["SchemeExpires"], scheme["SchemeRemarks"] });
            // An empty supplier filter with code P1 matches only DIST01's scheme.
            Assert.Equal(1, orders.SchemesFromSupplierByID(Chemist, ChemistPassword, "", "P1").Rows.Count);
            Assert.Contains("Winter", orders.SchemesFromSupplierXML(Chemist, ChemistPassword, "", null));
            Assert.Contains("Winter", orders.SchemesFromSupplierByIDXML(Chemist, ChemistPassword, Distributor, "", null));
        }

        [Fact]
        public void CompareSuppliersJoinsPriceSchemeAndStockPerSupplier()
        {
            UploadLists();
            DataTable compared = orders.CompareSuppliers(Chemist, ChemistPassword, Paracetamol);

            Assert.Equal(new[] { Distributor, Distributor2 }, compared.Rows.Cast<DataRow>().Select(r => r["SupplierID"]));
            DataRow first = compared.Rows[0];
            // With 120 in stock, StockAvailability is the integer 1.
            Assert.Equal(new object[] { 18.5, 10.0, 120.0, 1 }, new[] { first["Price"], first["SchemeQuantity"], first["StockQty"], first["StockAvailability"] });
            // DIST02 has no scheme, so its scheme quantity is DBNull.
            Assert.Equal(DBNull.Value, compared.Rows[1]["SchemeQuantity"]);
            Assert.Contains("<SupplierID>" + Distributor2 + "</SupplierID>", orders.CompareSuppliersXML(Chemist, ChemistPassword, Paracetamol, null));
            Assert.StartsWith("SupplierID|UPC|SupplierProductCode|", orders.CompareSuppliersCSV(Chemist, ChemistPassword, Amoxicillin, null));
        }

        [Fact]
        public void CompareSuppliersResponsesComeOneSupplierAtATime()
        {
            UploadLists();
            string reference = orders.CompareSuppliersRequest(Chemist, ChemistPassword, Paracetamol);

            // Each response returns one supplier. IsNextFetch is 1 while more remain and carries
            // the reference back.
            DataTable first = orders.CompareSuppliersResponse(Chemist, ChemistPassword, reference);
            Assert.Equal(Distributor, first.Rows[0]["SupplierID"]);
            Assert.Equal(1, first.Rows[0]["IsNextFetch"]);
            Assert.Equal(reference, first.Rows[0]["ReferenceID"]);
            // The second response holds DIST02 and ends with the reference and 0, so a third
            // request is refused.
            string csv = orders.CompareSuppliersResponseCSV(Chemist, ChemistPassword, reference, Path.Combine(Folder(), "compare.csv"));
            Assert.Contains(Distributor2 + "|" + Paracetamol + "|X9|", csv);
            Assert.EndsWith("|" + reference + "|0", csv);
            Exception done = Assert.ThrowsAny<SoapException>(() => orders.CompareSuppliersResponseXML(Chemist, ChemistPassword, reference, null));
            Assert.Contains("Request already processed", done.Message);
        }

        [Fact]
        public void CompareSuppliersWaitMergesEverySupplierAndStopsWhenDone()
        {
            UploadLists();
            // The waiting call merges every supplier's response into one table.
            DataTable merged = orders.CompareSuppliersWait(Chemist, ChemistPassword, Paracetamol, 10);
            Assert.Equal(new[] { Distributor, Distributor2 }, merged.Rows.Cast<DataRow>().Select(r => r["SupplierID"]));
            Assert.Contains("<SupplierID>" + Distributor2 + "</SupplierID>", orders.CompareSuppliersWaitXML(Chemist, ChemistPassword, Paracetamol, 10, null));

            // For a barcode with no lists the CSV text holds only the header, without a line
            // break.
            string none = orders.CompareSuppliersWaitCSV(Chemist, ChemistPassword, "0000000000000", 10, null);
            Assert.StartsWith("SupplierID|UPC|", none);
            Assert.DoesNotContain("\n", none);
        }

        [Fact]
        public void LastUpdatesNameWhoUpdatedWhatAndWhen()
        {
            // The one-second margin on each side allows for clock granularity around the upload.
            DateTime before = DateTime.Now.AddSeconds(-1);
            UploadLists();

            DataRow price = orders.LastUpdates(Chemist, ChemistPassword).Select("SupplierID = '" + Distributor2 + "' AND LastUpdatedTypeName = 'Price'").Single();
            Assert.InRange((DateTime)price["LastUpdated"], before, DateTime.Now.AddSeconds(1));
            Assert.Contains(Distributor + "|Scheme|", orders.LastUpdatesCSV(Chemist, ChemistPassword, null));
            Assert.Contains("<LastUpdatedTypeName>Stock</LastUpdatedTypeName>", orders.LastUpdatesXML(Chemist, ChemistPassword, null));
        }

        [Fact]
        public void PurchasesFromAFileAreRecordedByTheExchange()
        {
            string bill = Unique("BILL");
            orders.PurchaseFromUserCSV(Developer, Chemist, ChemistPassword, WriteFile(Distributor + "|" + bill + "|13/12/2026|1250.50"));
            // The purchase arrives asynchronously, so the test polls the printed output for the
            // bill, up to 50 times 100 ms.
            for (int i = 0; i < 50 && !standIn.Printed(bill); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(standIn.Printed("Purchases from " + Chemist + ": 1 entries, bills " + Distributor + "/" + bill));

            // Three fields instead of four are refused before sending, and the message counts rows
            // from 1.
            Exception count = Assert.Throws<Exception>(() => orders.PurchaseFromUserCSV(Developer, Chemist, ChemistPassword, WriteFile(Distributor + "|" + bill + "|13/12/2026")));
            Assert.Equal("Row 1: Number of Parameters seprated by '|' are Invalid! (Required 4)", count.Message);
        }
    }
}
