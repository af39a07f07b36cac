/*
 * Runs one round trip against the service: uploads a one-line price file as DIST01, reads that
 * item's prices as CHEM01, places one order, then fetches DIST01's orders into a CSV file and
 * prints it. Both clients share the endpoint URL read from app settings.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;

namespace Example
{
    /// <summary>
    /// A COM client's part: a supplier uploads its price list, a buyer reads prices and orders,
    /// the supplier fetches the order as CSV and confirms it.
    /// </summary>
    class Program
    {
        static void Main()
        {
            string serviceUrl = ConfigurationManager.AppSettings["ServiceUrl"];
            EDE2.Uploads uploads = new EDE2.Uploads { ServiceUrl = serviceUrl };
            EDE2.Orders orders = new EDE2.Orders { ServiceUrl = serviceUrl };

            string prices = Path.GetFullPath("prices.txt");
            // The fields are pipe-separated, and the UPC here is the one queried and ordered
            // below.
            File.WriteAllText(prices, "8901000000011|SP1|Paracetamol 500 mg|10 tab|18.50|25.00\r\n");
            uploads.Prices("DEV01", "DIST01", "dist01", prices);
            Console.WriteLine("DIST01 uploaded its price list.");

            foreach (DataRow row in orders.PricesFromSupplier("CHEM01", "chem01", "8901000000011").Rows)
                Console.WriteLine("CHEM01 reads: {0} {1} {2} at {3}", row["SupplierID"], row["UPC"], row["SupplierProductName"], row["Price"]);

            // The order reuses supplier code SP1 and the UPC from the price file.
            orders.OrdersFromUser("DEV01|CHEM01|chem01|ORD-1|13/12/2026|DIST01|SP1|8901000000011|BP1|Paracetamol|10 tab|5|1|Normal");
            Console.WriteLine("CHEM01 ordered 5 + 1 free from DIST01.");

            string csv = Path.GetFullPath("orders.csv");
            // Writes to the path that is read back and printed below.
            orders.OrdersToUserCSVNConfirm("DEV01", "DIST01", "dist01", csv);
            Console.WriteLine("DIST01 fetched and confirmed:");
            Console.WriteLine(File.ReadAllText(csv));
        }
    }
}
