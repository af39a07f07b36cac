/*
 * Sends debit notes from the chemist to the distributor, and credit notes the other way, through
 * CrDrNotes against the exchange at Url, then downloads them as the receiver. Each test first
 * drains what already waits for the receiver, then sends notes with new numbers and checks what
 * the download returns. Notes go out as one pipe-joined string, as a DataTable, or as a file. The
 * fetch tests look a note up by sender and number and take its BatchID. They then fetch the note
 * by that batch and confirm it, after which the receiver's download must be empty.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static EDE2.Tests.StandIn;

namespace EDE2.Tests
{
    /// <summary>
    /// Debit notes a chemist (buyer) sends a distributor and credit notes a distributor
    /// (supplier) sends a chemist, through CrDrNotes.
    /// </summary>
    [Collection("Exchange")]
    public class CrDrNotesTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own client. The Exchange
        /// collection keeps these tests from running in parallel with others that share the
        /// exchange's waiting notes.
        /// </summary>
        readonly CrDrNotes notes = new CrDrNotes { ServiceUrl = Url };
        /// <summary>
        /// A non-ASCII reason, used to check that the XML outputs keep such text unescaped.
        /// </summary>
        const string Broken = "\u091f\u0942\u091f\u093e";

        /// <summary>
        /// The 34 fields of a file line: number, date, partner, reason, the three product codes
        /// and name and pack, then MRP to BaseSchemeFreeQuantity with Remarks after IGST.
        /// </summary>
        static string Line(string number, string partner, string reason = "Damaged")
        {
            // Dates are day first: the Expiry "31/12/2027" comes back as 31 December 2027. Field
            // 10 comes back as MRP and field 13 as PackConversionRatio. The partner sits in field
            // 3, so one layout serves both the debit supplier and the credit buyer.
            return string.Join("|", number, "13/12/2026", partner, reason, "P1", "8901000000011", "B1", "Paracetamol 500", "10 tab", "25", "B01",
                "31/12/2027", "10", "2", "0", "18.5", "37", "0", "0", "0", "0", "0", "0", "VAT", "0", "0", "0", "6", "6", "0", "Broken strip", "0", "0", "0");
        }

        static DataTable Bulk(string numberColumn, string number, string partnerColumn, string partner)
        {
            // Only four columns, yet the bulk path is expected to accept the table and keep Amount
            // (12.5).
            DataTable table = new DataTable("Notes");
            table.Columns.Add(numberColumn);
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add(partnerColumn);
            table.Columns.Add("Amount", typeof(double));
            table.Rows.Add(number, new DateTime(2026, 12, 13), partner, 12.5);
            return table;
        }

        void Drain(DataTable waiting)
        {
            // Confirms the batch of the first waiting row. The exact counts asserted later expect
            // this single confirmation to clear everything waiting for the receiver.
            if (waiting.Rows.Count > 0)
                notes.ConfirmDownload(waiting.Rows[0]["BatchID"].ToString());
        }

        [Fact]
        public void DebitNotesFromABuyerReachTheSupplier()
        {
            Drain(notes.DebitNotesToUser(Developer, Distributor, DistributorPassword));
            string single = Unique("DN"), bulk = Unique("DN"), file = Unique("DN");

            // The single-note form puts developer, user and password ahead of the line's fields,
            // all joined by '|'.
            notes.DebitNotesFromUser(Developer + "|" + Chemist + "|" + ChemistPassword + "|" + Line(single, Distributor));
            notes.DebitNotesFromUserBulk(Developer, Chemist, ChemistPassword, Bulk("DebitNoteNumber", bulk, "SupplierID", Distributor));
            notes.DebitNotesFromUserCSV(Developer, Chemist, ChemistPassword, WriteFile(Line(file, Distributor)));

            DataRow[] received = notes.DebitNotesToUser(Developer, Distributor, DistributorPassword).Select();
            // Expects the notes in the order they were sent, across all three sending ways.
            Assert.Equal(new[] { single, bulk, file }, received.Select(r => (string)r["DebitNoteNumber"]));
            // BuyerID comes from the sending user; neither the line nor the table names it.
            Assert.All(received, r => Assert.Equal(Chemist, r["BuyerID"]));
            // Checks the line's positions: reason 4, supplier code 5, buyer code 7, remarks 31,
            // expiry 12 (as a DateTime) and pack ratio 13 (as the int 10).
            Assert.Equal(new object[] { "Damaged", "P1", "B1", "Broken strip", new DateTime(2027, 12, 31), 10 },
                new[] { received[0]["Reason"], received[0]["SupplierProductCode"], received[0]["BuyerProductCode"], received[0]["Remarks"], received[0]["Expiry"], received[0]["PackConversionRatio"] });
            // The string and CSV forms carry the same line, so they must give the same product
            // name.
            Assert.Equal(received[0]["BuyerProductName"], received[2]["BuyerProductName"]);
        }

        [Fact]
        public void DebitNotesAreFetchedByCompanionAndBatchUntilConfirmed()
        {
            Drain(notes.DebitNotesToUser(Developer, Distributor, DistributorPassword));
            string number = Unique("DN");
            notes.DebitNotesFromUser(Developer + "|" + Chemist + "|" + ChemistPassword + "|" + Line(number, Distributor, Broken));
            string file = Path.Combine(Folder(), "debit.xml");

            string xml = notes.DebitNotesToUserXML(Developer, Distributor, DistributorPassword, file);
            Assert.Contains(number, xml);
            // The reason must appear as literal characters inside the element.
            Assert.Contains("<Reason>" + Broken + "</Reason>", xml);
            Assert.Contains(number, File.ReadAllText(file));
            DataTable found = notes.DebitNotesToUserByCompanionID(Developer, Distributor, DistributorPassword, Chemist, number);
            // Single throws unless exactly one note matches this chemist and number. Its BatchID
            // drives the fetch and the confirmation below.
            string batch = found.Rows.Cast<DataRow>().Single()["BatchID"].ToString();
            // With a null path only the returned XML is checked.
            xml = notes.DebitNotesToUserByCompanionIDXML(Developer, Distributor, DistributorPassword, Chemist, number, null);
            Assert.Contains(number, xml);
            Assert.Contains("<Reason>" + Broken + "</Reason>", xml);
            Assert.Equal(number, notes.DebitNotesToUserByBatchID(Developer, Distributor, DistributorPassword, batch).Rows[0]["DebitNoteNumber"]);

            notes.ConfirmDownload(batch);
            // Confirming the batch removes the note from what waits for the distributor.
            Assert.Equal(0, notes.DebitNotesToUser(Developer, Distributor, DistributorPassword).Rows.Count);
            // A BatchID that is not a GUID is expected to raise FormatException.
            Assert.Throws<FormatException>(() => notes.DebitNotesToUserByBatchID(Developer, Distributor, DistributorPassword, "batch"));
        }

        [Fact]
        public void CreditNotesFromASupplierReachTheBuyer()
        {
            Drain(notes.CreditNotesToUser(Developer, Chemist, ChemistPassword));
            string single = Unique("CN"), bulk = Unique("CN"), file = Unique("CN");

            // U+0001 and the trailing U+00A0 are expected to be dropped, as in the FilterText
            // test, leaving "Rate difference".
            notes.CreditNotesFromUser(Developer + "|" + Distributor + "|" + DistributorPassword + "|" + Line(single, Chemist, "Rate\u0001 difference\u00a0"));
            notes.CreditNotesFromUserBulk(Developer, Distributor, DistributorPassword, Bulk("CreditNoteNumber", bulk, "BuyerID", Chemist));
            notes.CreditNotesFromUserCSV(Developer, Distributor, DistributorPassword, WriteFile(Line(file, Chemist)));

            DataRow[] received = notes.CreditNotesToUser(Developer, Chemist, ChemistPassword).Select();
            Assert.Equal(new[] { single, bulk, file }, received.Select(r => (string)r["CreditNoteNumber"]));
            Assert.All(received, r => Assert.Equal(Distributor, r["SupplierID"]));
            // Same positions as for debit notes; MRP comes back as the double 25.0.
            Assert.Equal(new object[] { "Rate difference", "P1", "B1", 25.0 }, new[] { received[0]["Reason"], received[0]["BuyerProductCode"], received[0]["SupplierProductCode"], received[0]["MRP"] });
            Assert.Equal(12.5, received[1]["Amount"]);
            // The CSV line keeps Line's default reason.
            Assert.Equal("Damaged", received[2]["Reason"]);
        }

        [Fact]
        public void CreditNotesAreFetchedByCompanionAndBatchUntilConfirmed()
        {
            Drain(notes.CreditNotesToUser(Developer, Chemist, ChemistPassword));
            string number = Unique("CN");
            notes.CreditNotesFromUser(Developer + "|" + Distributor + "|" + DistributorPassword + "|" + Line(number, Chemist, Broken));
            string file = Path.Combine(Folder(), "credit.xml");

            string xml = notes.CreditNotesToUserXML(Developer, Chemist, ChemistPassword, file);
            Assert.Contains(number, xml);
            Assert.Contains("<Reason>" + Broken + "</Reason>", xml);
            Assert.Contains(number, File.ReadAllText(file));
            // For credit notes the companion is the distributor that sent the note.
            DataTable found = notes.CreditNotesToUserByCompanionID(Developer, Chemist, ChemistPassword, Distributor, number);
            string batch = found.Rows.Cast<DataRow>().Single()["BatchID"].ToString();
            xml = notes.CreditNotesToUserByCompanionIDXML(Developer, Chemist, ChemistPassword, Distributor, number, null);
            Assert.Contains(number, xml);
            Assert.Contains("<Reason>" + Broken + "</Reason>", xml);
            Assert.Equal(number, notes.CreditNotesToUserByBatchID(Developer, Chemist, ChemistPassword, batch).Rows[0]["CreditNoteNumber"]);

            notes.ConfirmDownload(batch);
            Assert.Equal(0, notes.CreditNotesToUser(Developer, Chemist, ChemistPassword).Rows.Count);
        }
    }
}
