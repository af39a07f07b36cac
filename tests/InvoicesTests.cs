/*
 * Checks that bills a distributor uploads reach the chemist through the Invoices and EDEInvoices
 * calls. The chemist can fetch them as a table, XML or pipe-separated text, confirm them, look
 * them up by batch or supplier, and read payment statuses for them. Each test first calls Drain, a
 * confirming fetch, and numbers its bills with Unique, so row counts and row order cover only that
 * test's own uploads. Send builds one 37-field line with Line, uploads it as the distributor and
 * returns the bill number; later assertions then read that bill back through the other calls.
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
    /// Invoices a distributor (supplier) sends a chemist (buyer), through Invoices and
    /// EDEInvoices.
    /// </summary>
    [Collection("Exchange")]
    public class InvoicesTests
    {
        /// <summary>
        /// ServiceUrl sends every call to the loopback address the collection fixture listens on.
        /// xUnit builds a new instance of this class for each test, so each test gets its own
        /// client.
        /// </summary>
        readonly Invoices invoices = new Invoices { ServiceUrl = Url };

        /// <summary>
        /// The 37 fields of a file line, from BillNumber to Remarks.
        /// </summary>
        static string Line(string bill, string mrpInclusiveTax = "False", double amount = 185)
        {
            // The bill number is reused with a CH- prefix in the third field, which the EDE test
            // reads back as ReferenceInvoiceNumber. The 26th field carries mrpInclusiveTax and the
            // 18th carries amount. Dates are day first: the last date field, 12/01/2027, comes
            // back from the payer status call as 12 January 2027.
            return string.Join("|", bill, "13/12/2026", "CH-" + bill, "", Chemist, "Sale", "BP1", "8901000000011", "SP1", "Paracetamol 500",
                "10 tab", "25", "B01", "31/12/2027", "10", "1", "18.5", amount.ToString(), "0", "0", "0", "0", "0", "0", "0", mrpInclusiveTax, "VAT",
                "0", "0", "0", "6", "6", "0", "0", "0", "12/01/2027", "Thanks");
        }

        /// <summary>
        /// Returns the fresh bill number so the caller can pick its own rows out of a fetch.
        /// </summary>
        string Send(double amount = 185)
        {
            string bill = Unique("BILL");
            // The login of developer, distributor and password goes in front of the line in the
            // same pipe-separated string.
            invoices.InvoicesFromUser(Developer + "|" + Distributor + "|" + DistributorPassword + "|" + Line(bill, "True", amount));
            return bill;
        }

        /// <summary>
        /// The null path means only the returned text is used. Because this call confirms, the next
        /// fetch starts from an empty queue: a second confirming fetch returns an empty string.
        /// </summary>
        void Drain()
        {
            invoices.InvoicesToUserXMLNConfirm(Developer, Chemist, ChemistPassword, null);
        }

        [Fact]
        public void SentInvoicesReachTheBuyer()
        {
            Drain();
            // One bill for each upload route: single line, DataTable, and a file with two lines.
            string single = Unique("BILL"), bulk = Unique("BILL"), file = Unique("BILL"), full = Unique("BILL");
            // The line gets one extra field after the 37, a company name.
            invoices.InvoicesFromUser(Developer + "|" + Distributor + "|" + DistributorPassword + "|" + Line(single, "True") + "|North Distributors");
            // The table has only four columns. Fields it leaves out come back empty: this bill's
            // MRPInclusiveTax is read back as DBNull.
            DataTable table = new DataTable("Invoices");
            table.Columns.Add("BillNumber");
            table.Columns.Add("BillDate", typeof(DateTime));
            table.Columns.Add("BuyerID");
            table.Columns.Add("Amount", typeof(double));
            table.Rows.Add(bulk, new DateTime(2026, 12, 12), Chemist, 99.0);
            invoices.InvoicesFromUserBulk(Developer, Distributor, DistributorPassword, table);
            // The first file line writes the flag as 0 and adds a company name. The second writes
            // 1 and adds both a company name and a net amount, so the two lines show the optional
            // trailing fields.
            invoices.InvoicesFromUserCSV(Developer, Distributor, DistributorPassword, WriteFile(Line(file, "0") + "|South Pharma", Line(full, "1") + "|North Distributors|200.50"));

            DataRow[] received = invoices.InvoicesToUser(Developer, Chemist, ChemistPassword).Select();
            // Rows come back in upload order, whatever route each bill took.
            Assert.Equal(new[] { single, bulk, file, full }, received.Select(r => (string)r["BillNumber"]));
            Assert.All(received, r => Assert.Equal(Distributor, r["SupplierID"]));
            // True and 1 read as true, 0 as false, and the missing column in the table row as
            // DBNull.
            Assert.Equal(new object[] { true, DBNull.Value, false, true }, received.Select(r => r["MRPInclusiveTax"]));
            // Read day first, 13/12/2026 becomes 13 December rather than an invalid month 13.
            Assert.Equal(new DateTime(2026, 12, 13), received[2]["ChallanDate"]);
            Assert.Equal(new DateTime(2027, 12, 31), received[0]["Expiry"]);
            // A line without the net amount field gets 0.0, while 200.50 in the next line reads
            // back as 200.5.
            Assert.Equal(new object[] { "South Pharma", 0.0 }, new[] { received[2]["CompanyName"], received[2]["NetInvoiceAmount"] });
            Assert.Equal(200.5, received[3]["NetInvoiceAmount"]);
        }

        [Fact]
        public void FetchedInvoicesAreWrittenAndConfirmed()
        {
            Drain();
            string bill = Send();
            string folder = Folder();
            // The XML is both returned and written to the given path.
            Assert.Contains(bill, invoices.InvoicesToUserXML(Developer, Chemist, ChemistPassword, Path.Combine(folder, "invoices.xml")));
            Assert.Contains(bill, File.ReadAllText(Path.Combine(folder, "invoices.xml")));
            // The supplier column sits directly before the bill number in the CSV text.
            Assert.Contains("|" + Distributor + "|" + bill + "|", invoices.InvoicesToUserCSV(Developer, Chemist, ChemistPassword, null));

            // The plain XML and CSV fetches above do not confirm, so the bill is still waiting
            // here. This confirming fetch takes it, and the next one returns an empty string.
            Assert.Contains(bill, invoices.InvoicesToUserXMLNConfirm(Developer, Chemist, ChemistPassword, null));
            Assert.Equal(string.Empty, invoices.InvoicesToUserXMLNConfirm(Developer, Chemist, ChemistPassword, null));

            bill = Send();
            // The parent of this path is a file, so writing there fails.
            string blocked = Path.Combine(WriteFile("a file, not a folder"), "invoices.xml");
            // Both confirming variants throw IOException for the blocked path. The CSV fetch below
            // still finds the new bill, which shows that a failed write left the bill unconfirmed.
            Assert.ThrowsAny<IOException>(() => invoices.InvoicesToUserXMLNConfirm(Developer, Chemist, ChemistPassword, blocked));
            Assert.ThrowsAny<IOException>(() => invoices.InvoicesToUserCSVNConfirm(Developer, Chemist, ChemistPassword, blocked));
            invoices.InvoicesToUserCSVNConfirm(Developer, Chemist, ChemistPassword, Path.Combine(folder, "invoices.csv"));
            Assert.Contains(bill, File.ReadAllText(Path.Combine(folder, "invoices.csv")));
            Assert.Equal(0, invoices.InvoicesToUser(Developer, Chemist, ChemistPassword).Rows.Count);
        }

        [Fact]
        public void InvoicesAreFoundBySupplierAndBatchUntilConfirmed()
        {
            Drain();
            string bill = Send();
            // The batch ID is read from the fetched row; it is then used for the lookup and for
            // ConfirmDownload.
            string batch = invoices.InvoicesToUser(Developer, Chemist, ChemistPassword).Rows[0]["BatchID"].ToString();

            Assert.Equal(bill, invoices.InvoicesToUserByBatchID(Developer, Chemist, ChemistPassword, batch).Rows[0]["BillNumber"]);
            // The supplier and bill number together select exactly this one bill.
            Assert.Equal(1, invoices.InvoicesToUserBySupplierID(Developer, Chemist, ChemistPassword, Distributor, bill).Rows.Count);
            Assert.Contains(bill, invoices.InvoicesToUserBySupplierIDXML(Developer, Chemist, ChemistPassword, Distributor, bill, null));

            // Confirming by batch alone empties the queue, just as a confirming fetch does.
            invoices.ConfirmDownload(batch);
            Assert.Equal(0, invoices.InvoicesToUser(Developer, Chemist, ChemistPassword).Rows.Count);
            // Text that is not in batch ID form ends in FormatException, not SoapException.
            Assert.Throws<FormatException>(() => invoices.InvoicesToUserByBatchID(Developer, Chemist, ChemistPassword, "batch"));
        }

        [Fact]
        public void InvoiceEnquiryShowsWhetherTheBuyerConfirmed()
        {
            Drain();
            string bill = Send();
            // The distributor's enquiry reports Downloaded as false until the chemist confirms.
            Assert.False((bool)invoices.InvoiceEnquiryToBuyer(Developer, Distributor, DistributorPassword).Select("BillNumber = '" + bill + "'").Single()["Downloaded"]);

            // The chemist's confirming fetch is what makes the enquiry below report the bill as
            // downloaded.
            Drain();
            string line = invoices.InvoiceEnquiryToBuyerCSV(Developer, Distributor, DistributorPassword, null).Split('\n').Single(l => l.Contains(bill));
            Assert.Contains("|Thanks|", line);
            // The downloaded flag is the last CSV field. The line is trimmed first because lines
            // split on newline may keep a carriage return.
            Assert.EndsWith("|True", line.TrimEnd('\r'));
            Assert.Contains("<Downloaded>true</Downloaded>", invoices.InvoiceEnquiryToBuyerXML(Developer, Distributor, DistributorPassword, null));
        }

        [Fact]
        public void PaymentStatusesListTheBatchBillsOfPayeeAndPayer()
        {
            Drain();
            // Two lines with the same bill number, for 100 and 50, show that the payer status adds
            // the lines of a bill together.
            string bill = Send(100);
            invoices.InvoicesFromUser(Developer + "|" + Distributor + "|" + DistributorPassword + "|" + Line(bill, "True", 50));
            string batch = invoices.InvoicesToUser(Developer, Chemist, ChemistPassword).Rows[0]["BatchID"].ToString();

            // The payer sees one row for the bill, with amount 100 + 50 = 150. The row holds
            // supplier, buyer, bill, amount, the 12/01/2027 date and the status.
            DataRow payer = invoices.PaymentInitiationStatusforPayer(Developer, Chemist, ChemistPassword, batch).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { Distributor, Chemist, bill, 150.0, new DateTime(2027, 1, 12), "Not initiated" }, payer.ItemArray);
            Assert.Equal(bill, invoices.PaymentInitiationStatusforPayee(Developer, Distributor, DistributorPassword, batch).Rows[0]["BillNumber"]);
            Assert.EndsWith("|Not initiated", invoices.PaymentInitiationStatusforPayeeCSV(Developer, Distributor, DistributorPassword, batch, null));
            Assert.Contains("Not initiated", invoices.PaymentInitiationStatusforPayerXML(Developer, Chemist, ChemistPassword, batch, null));
            Assert.EndsWith("|Not initiated", invoices.PaymentInitiationStatusforPayerCSV(Developer, Chemist, ChemistPassword, batch, null));
            Assert.EndsWith("|Not debited", invoices.PaymentDebitStatusforPayeeCSV(Developer, Distributor, DistributorPassword, batch, null));
            Assert.Contains("Not debited", invoices.PaymentDebitStatusforPayeeXML(Developer, Distributor, DistributorPassword, batch, null));
            Assert.EndsWith("|Not debited", invoices.PaymentDebitStatusforPayerCSV(Developer, Chemist, ChemistPassword, batch, null));
            Assert.Contains("Not debited", invoices.PaymentDebitStatusforPayerXML(Developer, Chemist, ChemistPassword, batch, null));
            Assert.EndsWith("|Not credited", invoices.PaymentCreditStatusforPayeeCSV(Developer, Distributor, DistributorPassword, batch, null));
            Assert.Contains("Not credited", invoices.PaymentCreditStatusforPayeeXML(Developer, Distributor, DistributorPassword, batch, null));
            Assert.Contains("Not initiated", invoices.PaymentInitiationStatusforPayeeXML(Developer, Distributor, DistributorPassword, batch, null));

            // A distributor that is neither payee nor payer of this batch gets a SoapException.
            Assert.ThrowsAny<SoapException>(() => invoices.PaymentDebitStatusforPayer(Developer, Distributor2, Distributor2Password, batch));
            // Unlike the batch lookup of invoices, a malformed batch here ends in SoapException.
            Assert.ThrowsAny<SoapException>(() => invoices.PaymentCreditStatusforPayee(Developer, Distributor, DistributorPassword, "batch"));
        }

        [Fact]
        public void EDEInvoiceFilesAreWrittenPerBillAndConfirmed()
        {
            // No ServiceUrl is set, so this client uses the library's URL settings, which the
            // collection fixture fills from this project's App.config.
            EDEInvoices ede = new EDEInvoices();
            string folder = Folder();
            // Clears the chemist's queue with a confirming fetch into the folder.
            ede.InvoicesToUserCSVNConfirm(Developer, Chemist, ChemistPassword, folder, null);
            string bill = Send();
            // Each bill's file is named supplier, underscore, bill number, .txt.
            string name = Distributor + "_" + bill + ".txt";
            // Fetches also write the bill's text into the base directory, named with the bill date
            // without slashes, 13122026, and a dash in front.
            string dated = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "13122026-" + name);

            DataRow row = ede.InvoicesToUser(Developer, Chemist, ChemistPassword).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { name, bill, "CH-" + bill, 185.0 }, new[] { row["FileNomenclature"], row["InvoiceNumber"], row["ReferenceInvoiceNumber"], row["Amount"] });
            Assert.Contains(bill, ede.InvoicesToUserXML(Developer, Chemist, ChemistPassword, null));
            Assert.StartsWith(bill + "|13/12/2026|CH-" + bill + "|", File.ReadAllText(dated));
            // The file is deleted so the CSV fetch below can be shown to write it again.
            File.Delete(dated);
            Assert.Contains("|" + bill + "|CH-" + bill + "|185|", ede.InvoicesToUserCSV(Developer, Chemist, ChemistPassword, null));
            Assert.True(File.Exists(dated));
            File.Delete(dated);

            // With a folder given, the confirming fetch writes the per-bill file there and the XML
            // to its own path, and the XML lists the file's name.
            Assert.Contains(bill, ede.InvoicesToUserXMLNConfirm(Developer, Chemist, ChemistPassword, folder, Path.Combine(folder, "invoices.xml")));
            Assert.StartsWith(bill + "|13/12/2026|", File.ReadAllText(Path.Combine(folder, name)));
            Assert.Contains("<FileNomenclature>" + name + "</FileNomenclature>", File.ReadAllText(Path.Combine(folder, "invoices.xml")));
            // The confirming fetch just made leaves nothing for a second one.
            Assert.Equal(string.Empty, ede.InvoicesToUserXMLNConfirm(Developer, Chemist, ChemistPassword, folder, null));

            bill = Send();
            string batch = ede.InvoicesToUser(Developer, Chemist, ChemistPassword).Rows[0]["BatchID"].ToString();
            // ConfirmDownload by batch empties the queue just as a confirming fetch does, so the
            // fetch below returns an empty string.
            ede.ConfirmDownload(batch);
            Assert.Equal(string.Empty, ede.InvoicesToUserCSVNConfirm(Developer, Chemist, ChemistPassword, folder, null));
        }
    }
}
