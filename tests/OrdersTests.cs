/*
 * Checks that orders a chemist uploads reach the distributor they name. Uploads go as one line, a
 * DataTable or a file. The distributor fetches them as a table, XML or pipe-separated text, with
 * or without confirming, or looks them up by buyer and batch. The chemist's enquiry shows whether
 * each order was cancelled and whether it was fetched. Each test drains the receiving distributor
 * first and numbers orders with Unique, so row counts and order cover only its own uploads. Line
 * and Send build the eleven-field order line, and Bulk builds the same fields as a typed table.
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
    /// The order jobs of Orders through the stand-in: a chemist (buyer) orders from a distributor
    /// (supplier).
    /// </summary>
    [Collection("Exchange")]
    public class OrdersTests
    {
        /// <summary>
        /// Each test gets a new instance, and with it a new client aimed at the loopback address.
        /// </summary>
        readonly Orders orders = new Orders { ServiceUrl = Url };

        static string Line(string order, string supplier, string remarks = "Normal")
        {
            // The fields are order number, date, supplier, supplier code, barcode, buyer code,
            // name, pack, quantity 5, free quantity 1 and remarks. A remarks value of Cancel makes
            // the enquiry report the order as cancelled.
            return order + "|13/12/2026|" + supplier + "|SP1|8901000000011|BP1|Paracetamol 500|10 tab|5|1|" + remarks;
        }

        /// <summary>
        /// Fetches and confirms what waits for the distributor, so a test sees only its own lines.
        /// </summary>
        void Drain(string user, string password)
        {
            // The null path means only the returned text matters. Confirming empties the queue, so
            // a second call returns an empty string.
            orders.OrdersToUserXMLNConfirm(Developer, user, password, null);
        }

        DataTable Bulk(string order)
        {
            DataTable table = new DataTable("Orders");
            // Date is typed DateTime and the two columns ending in Quantity are typed double; the
            // rest are strings.
            foreach (string column in "OrderNumber|Date|SupplierID|SupplierProductCode|UPC|BuyerProductCode|BuyerProductName|BuyerProductPack|Quantity|FreeQuantity|Remarks".Split('|'))
                table.Columns.Add(column, column == "Date" ? typeof(DateTime) : column.EndsWith("Quantity") ? typeof(double) : typeof(string));
            // The row names DIST02, so this order reaches the same supplier as the other two
            // uploads in its test.
            table.Rows.Add(order, new DateTime(2026, 12, 14), Distributor2, "SP2", "8901000000028", "BP2", "Amoxicillin", "10 cap", 3.0, 0.0, "Normal");
            return table;
        }

        [Fact]
        public void SentOrdersReachTheSupplierExactly()
        {
            // This test sends to DIST02, so DIST02 is the queue it clears.
            Drain(Distributor2, Distributor2Password);
            string single = Unique("ORD"), bulk = Unique("ORD"), file = Unique("ORD");

            orders.OrdersFromUser(Developer + "|" + Chemist + "|" + ChemistPassword + "|" + Line(single, Distributor2));
            orders.OrdersFromUserBulk(Developer, Chemist, ChemistPassword, Bulk(bulk));
            orders.OrdersFromUserCSV(Developer, Chemist, ChemistPassword, WriteFile(Line(file, Distributor2, "Cancel")));

            DataTable received = orders.OrdersToUser(Developer, Distributor2, Distributor2Password);
            // The three routes arrive in upload order.
            Assert.Equal(new[] { single, bulk, file }, received.Rows.Cast<DataRow>().Select(r => (string)r["OrderNumber"]));
            DataRow first = received.Rows[0];
            Assert.Equal(Chemist, first["BuyerID"]);
            // 13/12/2026 is read day first as 13 December, and the quantity text 5 is read as the
            // double 5.0.
            Assert.Equal(new DateTime(2026, 12, 13), first["Date"]);
            Assert.Equal(5.0, first["Quantity"]);
            Assert.Equal("Paracetamol 500", first["BuyerProductName"]);
            Assert.Equal("Amoxicillin", received.Rows[1]["BuyerProductName"]);
            Assert.Equal("Cancel", received.Rows[2]["Remarks"]);
        }

        string Send(string supplier, string remarks = "Normal")
        {
            string order = Unique("ORD");
            orders.OrdersFromUser(Developer + "|" + Chemist + "|" + ChemistPassword + "|" + Line(order, supplier, remarks));
            return order;
        }

        [Fact]
        public void FetchedOrdersAreWrittenAsXMLAndCSVWhereAsked()
        {
            Drain(Distributor, DistributorPassword);
            string order = Send(Distributor);
            string folder = Folder();

            // Both fetches return the text and write it to the given path. Neither confirms.
            string xml = orders.OrdersToUserXML(Developer, Distributor, DistributorPassword, Path.Combine(folder, "orders.xml"));
            string csv = orders.OrdersToUserCSV(Developer, Distributor, DistributorPassword, Path.Combine(folder, "orders.csv"));

            Assert.Contains("<OrderNumber>" + order + "</OrderNumber>", File.ReadAllText(Path.Combine(folder, "orders.xml")));
            Assert.Contains("<OrderNumber>" + order + "</OrderNumber>", xml);
            // The CSV text starts with a header line of column names.
            Assert.StartsWith("BatchID|BuyerID|OrderNumber|Date|", csv);
            Assert.Contains("|" + Chemist + "|" + order + "|", File.ReadAllText(Path.Combine(folder, "orders.csv")));
        }

        [Fact]
        public void FetchingWithConfirmationLeavesNothingForTheNextFetch()
        {
            Drain(Distributor, DistributorPassword);
            string order = Send(Distributor);
            // The confirming fetch returns the order and clears it, so the table fetch after it
            // sees no rows.
            Assert.Contains(order, orders.OrdersToUserXMLNConfirm(Developer, Distributor, DistributorPassword, null));
            Assert.Equal(0, orders.OrdersToUser(Developer, Distributor, DistributorPassword).Rows.Count);
            Assert.Equal(string.Empty, orders.OrdersToUserXMLNConfirm(Developer, Distributor, DistributorPassword, null));

            order = Send(Distributor);
            // The parent of this path is a file, so writing there throws.
            string blocked = Path.Combine(WriteFile("a file, not a folder"), "orders.xml");
            Assert.ThrowsAny<IOException>(() => orders.OrdersToUserXMLNConfirm(Developer, Distributor, DistributorPassword, blocked));
            Assert.ThrowsAny<IOException>(() => orders.OrdersToUserCSVNConfirm(Developer, Distributor, DistributorPassword, blocked));
            // The order is still there after the two failed writes, so a failed write does not
            // confirm.
            string file = Path.Combine(Folder(), "orders.csv");
            orders.OrdersToUserCSVNConfirm(Developer, Distributor, DistributorPassword, file);
            Assert.Contains(order, File.ReadAllText(file));
            Assert.Equal(0, orders.OrdersToUser(Developer, Distributor, DistributorPassword).Rows.Count);
        }

        [Fact]
        public void OrdersAreFoundByBuyerAndBatchUntilConfirmed()
        {
            Drain(Distributor, DistributorPassword);
            string order = Send(Distributor);
            string batch = orders.OrdersToUser(Developer, Distributor, DistributorPassword).Rows[0]["BatchID"].ToString();

            Assert.Equal(order, orders.OrdersToUserByBatchID(Developer, Distributor, DistributorPassword, batch).Rows[0]["OrderNumber"]);
            // The buyer and order number lookup finds the same batch as the plain fetch.
            Assert.Equal(batch, orders.OrdersToUserByBuyerID(Developer, Distributor, DistributorPassword, Chemist, order).Rows[0]["BatchID"].ToString());
            Assert.Contains(order, orders.OrdersToUserByBuyerIDXML(Developer, Distributor, DistributorPassword, Chemist, order, null));
            // Another distributor sees nothing for this buyer and order, because orders are
            // visible only to the supplier they name.
            Assert.Equal(0, orders.OrdersToUserByBuyerID(Developer, Distributor2, Distributor2Password, Chemist, order).Rows.Count);

            orders.ConfirmDownload(batch);
            Assert.Equal(0, orders.OrdersToUser(Developer, Distributor, DistributorPassword).Rows.Count);
            // Malformed batch text is rejected with FormatException, both when confirming and when
            // looking up.
            Assert.Throws<FormatException>(() => orders.ConfirmDownload("not-a-batch"));
            Assert.Throws<FormatException>(() => orders.OrdersToUserByBatchID(Developer, Distributor, DistributorPassword, "12345"));
        }

        [Fact]
        public void OrderEnquiryShowsCancellationAndConfirmation()
        {
            Drain(Distributor, DistributorPassword);
            string order = Send(Distributor), cancel = Send(Distributor, "Cancel");

            // Sorting by Cancelled puts false before true, so the plain order comes first and the
            // cancelled one second.
            DataRow[] lines = orders.OrderEnquiryToUser(Developer, Chemist, ChemistPassword).Select("OrderNumber IN ('" + order + "', '" + cancel + "')", "Cancelled");
            Assert.Equal(new[] { false, true }, lines.Select(r => (bool)r["Cancelled"]));
            Assert.All(lines, r => Assert.False((bool)r["Downloaded"]));

            // Draining as the distributor is what turns Downloaded to true in the enquiry below.
            Drain(Distributor, DistributorPassword);
            string csv = orders.OrderEnquiryToUserCSV(Developer, Chemist, ChemistPassword, null);
            // The enquiry text gives the date with a 05:30:00 time part.
            Assert.Contains("|" + order + "|13/12/2026 05:30:00|" + Distributor + "|", csv);
            // The normal order was fetched but not cancelled. Only Downloaded then Cancelled gives
            // True then False, so that is the column order.
            Assert.Contains("|Normal|True|False", csv.Split('\n').Single(l => l.Contains(order)));
            Assert.Contains(cancel, orders.OrderEnquiryToUserXML(Developer, Chemist, ChemistPassword, null));
        }

        [Fact]
        public void BadLinesAndCredentialsStopTheUpload()
        {
            Drain(Distributor, DistributorPassword);
            // The line has only six fields, so the upload is refused with this exact message
            // before anything is sent.
            Exception count = Assert.Throws<Exception>(() => orders.OrdersFromUser(Developer + "|" + Chemist + "|" + ChemistPassword + "|ORD|13/12/2026|" + Distributor));
            Assert.Equal("Number of Parameters seprated by '|' are Invalid!", count.Message);

            string good = Unique("ORD");
            // The second line's date has month 31, which does not parse.
            Exception date = Assert.Throws<Exception>(() => orders.OrdersFromUserCSV(Developer, Chemist, ChemistPassword,
                WriteFile(Line(good, Distributor), Line("ORD", Distributor).Replace("13/12/2026", "31/31/2026"))));
            // Rows are counted from 1, and the parse error is wrapped with the row number in
            // front.
            Assert.StartsWith("Row 2: ", date.Message);
            Assert.IsType<FormatException>(date.InnerException);

            SoapException login = Assert.ThrowsAny<SoapException>(() => orders.OrdersToUser(Developer, Distributor, "wrong"));
            Assert.Contains("Invalid UserID or Password", login.Message);
            // Neither the good first row of the rejected file nor the wrong-password call left
            // anything for the distributor, so a bad row stops the whole file.
            Assert.Equal(0, orders.OrdersToUser(Developer, Distributor, DistributorPassword).Rows.Count);
        }
    }
}
