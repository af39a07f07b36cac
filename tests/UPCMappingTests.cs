using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;
using static EDE2.Tests.StandIn;

namespace EDE2.Tests
{
    /// <summary>
    /// Product and partner mappings (UPCMapping), MTD file uploads (EDEMTDFileUploads) and DPCO
    /// ceiling prices (DPCO) through the stand-in.
    /// </summary>
    [Collection("Exchange")]
    public class UPCMappingTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so this client is new each time, but
        /// the rows it reaches live in the service and outlast the test.
        /// </summary>
        readonly UPCMapping mapping = new UPCMapping { ServiceUrl = Url };

        /// <summary>
        /// Uploads one new product to the distributor's profile after confirming what waited.
        /// </summary>
        string UploadProduct(string name = "Amoxicillin 250 mg")
        {
            // Confirming first empties the distributor's waiting list, so the next download holds
            // only what this helper uploads.
            mapping.DownloadProductsWithUPCNConfirm(Distributor, DistributorPassword);
            string code = Unique("P");
            // Each written line is one product, pipe separated as code|name|pack|UPC.
            mapping.UploadsforUPCMapping(Developer, Distributor, DistributorPassword, WriteFile(code + "|" + name + "|10 cap|8901000000028"));
            return code;
        }

        /// <summary>
        /// Clears the chemist's waiting partner rows, then uploads one line that maps the
        /// distributor user to the given partner code.
        /// </summary>
        void MapPartner(string code)
        {
            mapping.DownloadPartnersWithIDNConfirm(Chemist, ChemistPassword);
            mapping.UploadsforPartnerMapping(Developer, Chemist, ChemistPassword, WriteFile(Distributor + "|" + code));
        }

        [Fact]
        public void UploadedMappingsWaitOnlyWhenNewOrChanged()
        {
            string code = UploadProduct();
            // The first line repeats the waiting product unchanged and X is new, so both are
            // expected to wait until the confirming download below.
            mapping.UploadsforUPCMapping(Developer, Distributor, DistributorPassword, WriteFile(code + "|Amoxicillin 250 mg|10 cap|8901000000028", "X|Cetirizine|10 tab|8901000000042"));
            Assert.Equal(new[] { code, "X" }, mapping.DownloadProductsWithUPCNConfirm(Distributor, DistributorPassword).Rows.Cast<DataRow>().Select(r => r["SupplierProductCode"]));
            // Only the first line differs, its pack going from 10 cap to 15 cap, so Single shows
            // that the unchanged X line does not wait again.
            mapping.UploadsforUPCMapping(Developer, Distributor, DistributorPassword, WriteFile(code + "|Amoxicillin 250 mg|15 cap|8901000000028", "X|Cetirizine|10 tab|8901000000042"));
            Assert.Equal("15 cap", mapping.DownloadProductsWithUPC(Distributor, DistributorPassword).Rows.Cast<DataRow>().Single()["Pack"]);

            MapPartner("D-1");
            DataRow partner = mapping.DownloadPartnersWithID(Chemist, ChemistPassword).Rows.Cast<DataRow>().Single();
            // The partner name is not in the uploaded line, so the service must supply it from the
            // distributor's own profile.
            Assert.Equal(new object[] { Distributor, "North Distributors", "D-1" }, new[] { partner["PartnerID"], partner["PartnerName"], partner["PartnerCode"] });
        }

        [Fact]
        public void ProductsAreFoundByPartOfTheirName()
        {
            // A six-character GUID suffix keeps the name distinct, but the search still matches
            // every earlier Forte product, hence the filter on this code.
            string code = UploadProduct("Amoxicillin Forte " + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Mixed-case search terms here and below all find the row, so matching ignores case.
            DataRow found = mapping.UPCMappingWithProductName(Chemist, ChemistPassword, "amoxicillin FORTE").Select("SupplierProductCode = '" + code + "'").Single();
            Assert.Equal(new object[] { Distributor, "8901000000028" }, new[] { found["UserID"], found["UPC"] });
            Assert.Contains(code, mapping.UPCMappingWithProductNameXML(Chemist, ChemistPassword, "forte", null));
            Assert.Contains(Distributor + "|" + code + "|", mapping.UPCMappingWithProductNameCSV(Chemist, ChemistPassword, "Forte", Path.Combine(Folder(), "found.csv")));
            // No match gives an empty table rather than null.
            Assert.Equal(0, mapping.UPCMappingWithProductName(Chemist, ChemistPassword, "no such product").Rows.Count);
        }

        [Fact]
        public void ProductDownloadsAreConfirmedUntilNoneIsLeft()
        {
            string code = UploadProduct();
            // The plain XML and CSV downloads leave the rows waiting, which is why the confirming
            // XML download still contains the code.
            Assert.Contains(code, mapping.DownloadProductsWithUPCXML(Distributor, DistributorPassword, null));
            Assert.StartsWith("BatchID|SupplierProductCode|ProductName|Pack|UPC", mapping.DownloadProductsWithUPCCSV(Distributor, DistributorPassword, null));
            Assert.Contains(code, mapping.DownloadProductsWithUPCXMLNConfirm(Distributor, DistributorPassword, null));
            Assert.Equal(0, mapping.DownloadProductsWithUPC(Distributor, DistributorPassword).Rows.Count);

            code = UploadProduct();
            Assert.Contains(code, mapping.DownloadProductsWithUPCCSVNConfirm(Distributor, DistributorPassword, Path.Combine(Folder(), "products.csv")));
            // The previous call confirmed the row, so a second confirming download no longer holds
            // it.
            Assert.DoesNotContain(code, mapping.DownloadProductsWithUPCCSVNConfirm(Distributor, DistributorPassword, null));

            code = UploadProduct();
            // The row's BatchID alone confirms the batch, without a user or password.
            mapping.ConfirmDownload(mapping.DownloadProductsWithUPC(Distributor, DistributorPassword).Rows[0]["BatchID"].ToString());
            Assert.Equal(0, mapping.DownloadProductsWithUPC(Distributor, DistributorPassword).Rows.Count);
        }

        [Fact]
        public void PartnerDownloadsAreConfirmedUntilNoneIsLeft()
        {
            string code = Unique("D");
            MapPartner(code);
            Assert.Contains(code, mapping.DownloadPartnersWithIDXML(Chemist, ChemistPassword, null));
            // The leading pipe shows that at least one field comes before PartnerID in the CSV
            // row.
            Assert.Contains("|" + Distributor + "|North Distributors|" + code, mapping.DownloadPartnersWithIDCSV(Chemist, ChemistPassword, null));
            Assert.Contains(code, mapping.DownloadPartnersWithIDXMLNConfirm(Chemist, ChemistPassword, null));
            Assert.Equal(0, mapping.DownloadPartnersWithID(Chemist, ChemistPassword).Rows.Count);

            // The assignment keeps the new code for the assertion that follows.
            MapPartner(code = Unique("D"));
            Assert.Contains(code, mapping.DownloadPartnersWithIDCSVNConfirm(Chemist, ChemistPassword, null));

            MapPartner(Unique("D"));
            mapping.ConfirmDownloadforPartnersMapping(mapping.DownloadPartnersWithID(Chemist, ChemistPassword).Rows[0]["BatchID"].ToString());
            // The confirming download returns an empty table here, which proves
            // ConfirmDownloadforPartnersMapping cleared the batch.
            Assert.Equal(0, mapping.DownloadPartnersWithIDNConfirm(Chemist, ChemistPassword).Rows.Count);
        }

        [Fact]
        public void MyPartnersAreTheUsersWhoMappedMe()
        {
            string code = Unique("D");
            MapPartner(code);
            // Mapped from the chemist's side, the chemist now appears among the distributor's
            // partners under the code it chose.
            DataRow partner = mapping.GetMyPartners(Distributor, DistributorPassword).Select("PartnerID = '" + Chemist + "'").Single();
            Assert.Equal(new object[] { "City Chemists", code }, new[] { partner["PartnerName"], partner["PartnerCode"] });
            Assert.Contains(code, mapping.GetMyPartnersXML(Distributor, DistributorPassword, null));
            Assert.Contains(Chemist + "|City Chemists|" + code, mapping.GetMyPartnersCSV(Distributor, DistributorPassword, null));
            // Distributor2 was mapped by no one, so its list is empty.
            Assert.Equal(0, mapping.GetMyPartners(Distributor2, Distributor2Password).Rows.Count);
        }

        [Fact]
        public void UploadedFilesShowInTheUserInformation()
        {
            EDEMTDFileUploads uploads = new EDEMTDFileUploads { ServiceUrl = Url };
            uploads.FileUpload2010Patch(Developer, Distributor2, Distributor2Password, WriteFile("a,b", "c,d", "e,f"));
            uploads.FileUploadDDP(Developer, Distributor2, Distributor2Password, WriteFile("20261213,8901000000011,18.00"));

            // A second client with no ServiceUrl set still reports both files, so the uploads are
            // held by the service and not by the client object.
            string information = new EDEMTDFileUploads().UserInformation(Developer, Distributor2, Distributor2Password);
            Assert.Contains("<Commodity>FMCG</Commodity>", information);
            // Three lines of three characters make 12 bytes, so each written line ends with a
            // single byte.
            Assert.Contains("<Upload Kind=\"2010Patch\" Bytes=\"12\" Lines=\"3\"", information);
            Assert.Contains("<Upload Kind=\"DDP\"", information);
        }

        [Fact]
        public void CeilingPricesAreMappedOnceUntilReset()
        {
            DPCO dpco = new DPCO();
            // The price line carries UPC, code, name, pack and two prices. The Cetirizine product
            // is mapped without a price line, and its MRP comes back empty.
            new Uploads { ServiceUrl = Url }.Prices(Developer, Distributor2, Distributor2Password, WriteFile("8901000000035|M1|Metformin 500|10 tab|1.50|2.10"));
            mapping.UploadsforUPCMapping(Developer, Distributor2, Distributor2Password, WriteFile("C1|Cetirizine 10 mg|10 tab|8901000000042"));
            // Resetting first makes both products mappable even if an earlier run already mapped
            // them.
            dpco.DPCOReset(Developer, Distributor2, Distributor2Password);

            DataTable mapped = dpco.DPCOCeilingPriceMapping(Developer, Distributor2, Distributor2Password);
            // AboveCeiling is True where the MRP of 2.1 exceeds the ceiling of 1.8, and False
            // where there is no MRP.
            Assert.Equal(new[] { "8901000000035|Metformin 500|1.8|2.1|True", "8901000000042|Cetirizine 10 mg|1.5||False" },
                mapped.Rows.Cast<DataRow>().Select(r => string.Join("|", r["UPC"], r["ProductName"], r["CeilingPrice"], r["MRP"], r["AboveCeiling"])));
            // A second call returns nothing, so each product is mapped once until the next reset.
            Assert.Equal(0, dpco.DPCOCeilingPriceMapping(Developer, Distributor2, Distributor2Password).Rows.Count);

            dpco.DPCOReset(Developer, Distributor2, Distributor2Password);
            Assert.Equal(2, dpco.DPCOCeilingPriceMapping(Developer, Distributor2, Distributor2Password).Rows.Count);

            // A loopback address is never reached through a proxy, so the service is named by a
            // host that only the proxy could resolve, and the proxy's port refuses the connection.
            DPCO viaProxy = new DPCO { ProxyAddress = "http://127.0.0.1:9/" };
            // The service address is read from this setting, so it is swapped and then restored in
            // finally, so later tests get the real address back.
            string url = (string)Settings["EDE2_DPCO_DPCOCeilingPrice"];
            Settings["EDE2_DPCO_DPCOCeilingPrice"] = "http://exchange.invalid/DPCOCeilingPrice.asmx";
            try
            {
                // Both calls fail with ConnectFailure, which shows they go through the proxy whose
                // port refuses them.
                Assert.Equal(WebExceptionStatus.ConnectFailure, Assert.Throws<WebException>(() => viaProxy.DPCOReset(Developer, Distributor2, Distributor2Password)).Status);
                Assert.Equal(WebExceptionStatus.ConnectFailure, Assert.Throws<WebException>(() => viaProxy.DPCOCeilingPriceMapping(Developer, Distributor2, Distributor2Password)).Status);
            }
            finally
            {
                Settings["EDE2_DPCO_DPCOCeilingPrice"] = url;
            }
        }
    }

    /// <summary>
    /// Not in the "Exchange" collection, so these run apart from the mapping tests.
    /// </summary>
    public class VersionTests
    {
        [Fact]
        public void VersionAnswersVersion1()
        {
            Version version = new Version();
            Assert.Equal("Version1", version.CurrentVersion());
            // Version1 answers true while CurrentVersion names it.
            Assert.True(version.Version1());
        }
    }
}
