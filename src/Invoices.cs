/*
 * Exposes invoice exchange operations to COM clients as a thin wrapper over the wsInvoices web
 * service proxy. Every public call builds a fresh service proxy inside a using block, hands it the
 * current proxy settings and ServiceUrl through Common helpers, makes one service call and
 * disposes the proxy, so property changes take effect from the next call on. Upload paths turn
 * pipe-separated text into typed values: InvoicesFromUser sends one invoice, while
 * InvoicesFromUserCSV parses each file line through AddRowInvoices into a DataTable and then sends
 * the whole table through InvoicesFromUserBulk. Download and status methods return the service's
 * DataTable or pass it to Common.WriteXML or Common.WriteCSV, and the NConfirm variants follow a
 * successful write with ConfirmDownload.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;

namespace EDE2
{
    /// <summary>
    /// Registered for COM under the ProgId "EDE2.Invoices"; AutoDual generates a dual class
    /// interface, so both late-bound and early-bound clients can call the public members.
    /// </summary>
    [ProgId("EDE2.Invoices")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(EDE2.IInvoices))]
    [ComVisible(true)]
    public class Invoices : EDE2.IInvoices,IDisposable
    {
        /// <summary>
        /// Stored only; each service method reads it when it builds its proxy and passes it to
        /// Common.SetProxy together with ProxyUsername and ProxyPassword.
        /// </summary>
        public string ProxyAddress
        {
            get
            {
                return _ProxyAddress;
            }
            set
            {
                _ProxyAddress = value;
            }
        }

        public string ProxyUsername
        {
            get
            {
                return _ProxyUsername;
            }
            set
            {
                _ProxyUsername = value;
            }
        }

        public string ProxyPassword
        {
            get
            {
                return _ProxyPassword;
            }
            set
            {
                _ProxyPassword = value;
            }
        }

        /// <summary>
        /// Starts as true through its backing field.
        /// </summary>
        public bool UseProductionServer
        {
            get
            {
                return _UseProductionServer;
            }
            set
            {
                _UseProductionServer = value;
            }
        }

        /// <summary>
        /// Starts as null; every service method passes the current value to Common.SetUrl before
        /// calling the service.
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                return _ServiceUrl;
            }
            set
            {
                _ServiceUrl = value;
            }
        }

        /// <summary>
        /// Sends one invoice described by a single pipe-separated string of 40 to 42 fields, read
        /// by position: fields 1 to 3 go to the service first, field 5 is the bill date, and field
        /// 40 is the last value sent. Values are parsed into typed locals in field order, and the
        /// service is only contacted after every field has parsed or fallen back.
        /// </summary>
        public void InvoicesFromUser(string ArgsPipeSeprated)
        {
            string P01, P02, P03, P04, P06, P08, P09, P10, P11, P12, P13, P14, P16, P30, P40, P41;
            DateTime P05, P07, P17_1;
            DateTime? P17 = null;
            try
            {
                DateTime P39;
                double P15, P18, P19, P20, P21, P23, P25, P27, P28, P37, P38, P42;
                float P22, P24, P26, P31, P32, P33, P34, P35, P36;
                bool P29;
                // The field count is checked on the text after Common.FilterText, not on the raw
                // argument.
                string[] args = Common.FilterText(ArgsPipeSeprated).Split('|');
                // A message with 39 or 43 fields throws here before any field is parsed; 40, 41
                // and 42 fields all pass.
                if (args.Length < 40 || args.Length > 42)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid! (Required Min:40, Max:42)");

                P01 = args[0];
                P02 = args[1];
                P03 = args[2];
                P04 = args[3];
                // The bill date is the one strict date: en-GB reads the day before the month, and
                // a value that does not parse throws FormatException, ending the call before the
                // service is contacted.
                P05 = Convert.ToDateTime(args[4], new CultureInfo("en-GB"));
                P06 = args[5];
                // A challan date that does not parse falls back to the bill date instead of
                // failing.
                if (!DateTime.TryParse(args[6], new CultureInfo("en-GB"), DateTimeStyles.None, out P07))
                {
                    P07 = P05;
                }
                P08 = args[7];
                P09 = args[8];
                P10 = args[9];
                P11 = args[10];
                P12 = args[11];
                P13 = args[12];
                P14 = args[13];
                // TryParse sets the out value to 0 on failure, so "abc" or an empty field is sent
                // as 0 rather than rejected. No culture is given, so the decimal separator follows
                // the current culture, unlike the dates, which use en-GB.
                double.TryParse(args[14], out P15);
                P16 = args[15];
                // Expiry has no fallback: if it does not parse, P17 stays null and null is sent to
                // the service.
                if (DateTime.TryParse(args[16], new CultureInfo("en-GB"), DateTimeStyles.None, out P17_1))
                {
                    P17 = P17_1;
                }
                double.TryParse(args[17], out P18);
                double.TryParse(args[18], out P19);
                double.TryParse(args[19], out P20);
                double.TryParse(args[20], out P21);
                float.TryParse(args[21], out P22);
                double.TryParse(args[22], out P23);
                float.TryParse(args[23], out P24);
                double.TryParse(args[24], out P25);
                float.TryParse(args[25], out P26);
                double.TryParse(args[26], out P27);
                double.TryParse(args[27], out P28);
                // Convert.ToBoolean accepts only "True" or "False" in any letter case; "1", "yes"
                // or an empty field throw FormatException and abort the call.
                P29 = Convert.ToBoolean(args[28]);
                P30 = args[29];
                float.TryParse(args[30], out P31);
                float.TryParse(args[31], out P32);
                float.TryParse(args[32], out P33);
                float.TryParse(args[33], out P34);
                float.TryParse(args[34], out P35);
                float.TryParse(args[35], out P36);
                double.TryParse(args[36], out P37);
                double.TryParse(args[37], out P38);
                // Like the challan date, an unparseable payment due date falls back to the bill
                // date.
                if (!DateTime.TryParse(args[38], new CultureInfo("en-GB"), DateTimeStyles.None, out P39))
                {
                    P39 = P05;
                }
                P40 = args[39];
                // The company name is read only when more than 40 fields are present, the net
                // invoice amount only when more than 41.
                if (args.Length > 40)
                {
                    P41 = args[40];
                    if (args.Length > 41)
                        double.TryParse(args[41], out P42);
                }

                // The proxy is configured before the call and disposed when the block ends, even
                // if the service call throws.
                using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
                {
                    Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                    Common.SetUrl(invoice, ServiceUrl);
                    // The 40 values go to the service in field order, P01 through P40.
                    invoice.InvoicesFromUser(
                    P01,
                    P02,
                    P03,
                    P04,
                    P05,
                    P06,
                    P07,
                    P08,
                    P09,
                    P10,
                    P11,
                    P12,
                    P13,
                    P14,
                    P15,
                    P16,
                    P17,
                    P18,
                    P19,
                    P20,
                    P21,
                    P22,
                    P23,
                    P24,
                    P25,
                    P26,
                    P27,
                    P28,
                    P29,
                    P30,
                    P31,
                    P32,
                    P33,
                    P34,
                    P35,
                    P36,
                    P37,
                    P38,
                    P39,
                    P40
                    );
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Passes the caller's table to the service unchanged; InvoicesFromUserCSV builds a table
        /// in the expected shape.
        /// </summary>
        public void InvoicesFromUserBulk(string DeveloperID, string UserID, string Password, DataTable dtInvoices)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                invoice.InvoicesFromUserBulk(DeveloperID, UserID, Password, dtInvoices);
            }
        }

        /// <summary>
        /// Reads a text file in which each line is one invoice row, builds a DataTable from all
        /// lines, and uploads it in one bulk call. The file is all-or-nothing: the first bad line
        /// throws, and nothing is uploaded.
        /// </summary>
        public void InvoicesFromUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            // AddRowInvoices fills these columns by name, so a name here and there must match
            // exactly; a mismatch throws ArgumentException when the row is filled.
            DataTable dt = new DataTable("Invoices");
            // One-based line counter, used only to say which line failed.
            long rownum = 1;
            try
            {
                dt.Columns.Add("BillNumber", typeof(string));
                dt.Columns.Add("BillDate", typeof(DateTime));
                dt.Columns.Add("ChallanNumber", typeof(string));
                dt.Columns.Add("ChallanDate", typeof(DateTime));
                dt.Columns.Add("BuyerID", typeof(string));
                dt.Columns.Add("Reason", typeof(string));
                dt.Columns.Add("BuyerProductCode", typeof(string));
                dt.Columns.Add("UPC", typeof(string));
                dt.Columns.Add("SupplierProductCode", typeof(string));
                dt.Columns.Add("SupplierProductName", typeof(string));
                dt.Columns.Add("SupplierProductPack", typeof(string));
                dt.Columns.Add("MRP", typeof(double));
                dt.Columns.Add("Batch", typeof(string));
                dt.Columns.Add("Expiry", typeof(DateTime));
                dt.Columns.Add("Quantity", typeof(double));
                dt.Columns.Add("FreeQuantity", typeof(double));
                dt.Columns.Add("Rate", typeof(double));
                dt.Columns.Add("Amount", typeof(double));
                dt.Columns.Add("Discount", typeof(float));
                dt.Columns.Add("DiscountAmount", typeof(double));
                dt.Columns.Add("AddlScheme", typeof(float));
                dt.Columns.Add("AddlSchemeAmount", typeof(double));
                dt.Columns.Add("AddlDiscount", typeof(float));
                dt.Columns.Add("AddlDiscountAmount", typeof(double));
                dt.Columns.Add("DeductableBeforeDiscount", typeof(double));
                dt.Columns.Add("MRPInclusiveTax", typeof(bool));
                dt.Columns.Add("VATApplication", typeof(string));
                dt.Columns.Add("VAT", typeof(float));
                dt.Columns.Add("AddlTax", typeof(float));
                dt.Columns.Add("CST", typeof(float));
                dt.Columns.Add("SGST", typeof(float));
                dt.Columns.Add("CGST", typeof(float));
                dt.Columns.Add("IGST", typeof(float));
                dt.Columns.Add("BaseSchemeQuantity", typeof(double));
                dt.Columns.Add("BaseSchemeFreeQuantity", typeof(double));
                dt.Columns.Add("PaymentDueDate", typeof(DateTime));
                dt.Columns.Add("Remarks", typeof(string));
                dt.Columns.Add("CompanyName", typeof(string));
                dt.Columns.Add("NetInvoiceAmount", typeof(double));

                string rootFileName = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);
                using (TextReader reader = new StreamReader(System.IO.File.OpenRead(rootFileName)))
                {
                    string strline;
                    while ((strline = reader.ReadLine()) != null)
                    {
                        try
                        {
                            // The credentials are prefixed as the first three fields, so each file
                            // line itself must carry 37 to 39 pipe-separated fields to reach the
                            // 40 to 42 that AddRowInvoices requires.
                            AddRowInvoices(Common.FilterText(DeveloperID + "|" + UserID + "|" + Password + "|" + strline), dt);
                        }
                        catch (Exception ex)
                        {
                            // The original message is wrapped with the line number and kept as the
                            // inner exception; a bad bill date on the third line reports as "Row
                            // 3: …". Later lines are never read.
                            throw new Exception(string.Format("Row {0}: {1}", rownum, ex.Message), ex);
                        }
                        rownum++;
                    }
                    reader.Close();
                }
                // Reached only after every line has been added, so a failure on any line means the
                // service is never called.
                InvoicesFromUserBulk(DeveloperID, UserID, Password, dt);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Parses one pipe-separated line the same way InvoicesFromUser does and appends it as a
        /// row to dt. The differences are that the boolean goes through Common.ConvertToBool and
        /// that fields 41 and 42 are kept in the row.
        /// </summary>
        private void AddRowInvoices(string ArgsPipeSeprated, DataTable dt)
        {
            string P01, P02, P03, P04, P06, P08, P09, P10, P11, P12, P13, P14, P16, P30, P40;
            // These defaults apply to the fields a line leaves out: an empty company name when it
            // has only 40 fields, and a net amount of 0.00 when it has fewer than 42.
            string P41 = string.Empty;
            DateTime P05, P07, P17_1;
            DateTime? P17 = null;
            DateTime P39;
            double P15, P18, P19, P20, P21, P23, P25, P27, P28, P37, P38;
            double P42 = 0.00;

            try
            {
                float P22, P24, P26, P31, P32, P33, P34, P35, P36;
                bool P29;
                // The line arrives already filtered by the caller and is filtered again here
                // before splitting.
                string[] args = Common.FilterText(ArgsPipeSeprated).Split('|');
                if (args.Length < 40 || args.Length > 42)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid! (Required Min:40, Max:42)");

                P01 = args[0];
                P02 = args[1];
                P03 = args[2];
                P04 = args[3];
                // As in InvoicesFromUser, a bill date that does not parse throws; the caller turns
                // this into a "Row n" error.
                P05 = Convert.ToDateTime(args[4], new CultureInfo("en-GB"));
                P06 = args[5];
                if (!DateTime.TryParse(args[6], new CultureInfo("en-GB"), DateTimeStyles.None, out P07))
                {
                    P07 = P05;
                }
                P08 = args[7];
                P09 = args[8];
                P10 = args[9];
                P11 = args[10];
                P12 = args[11];
                P13 = args[12];
                P14 = args[13];
                double.TryParse(args[14], out P15);
                P16 = args[15];
                if (DateTime.TryParse(args[16], new CultureInfo("en-GB"), DateTimeStyles.None, out P17_1))
                {
                    P17 = P17_1;
                }
                double.TryParse(args[17], out P18);
                double.TryParse(args[18], out P19);
                double.TryParse(args[19], out P20);
                double.TryParse(args[20], out P21);
                float.TryParse(args[21], out P22);
                double.TryParse(args[22], out P23);
                float.TryParse(args[23], out P24);
                double.TryParse(args[24], out P25);
                float.TryParse(args[25], out P26);
                double.TryParse(args[26], out P27);
                double.TryParse(args[27], out P28);
                // Common.ConvertToBool is used here instead of Convert.ToBoolean, so the boolean
                // spellings a file line accepts can differ from those the single-invoice path
                // accepts.
                P29 = Common.ConvertToBool(args[28]);
                P30 = args[29];
                float.TryParse(args[30], out P31);
                float.TryParse(args[31], out P32);
                float.TryParse(args[32], out P33);
                float.TryParse(args[33], out P34);
                float.TryParse(args[34], out P35);
                float.TryParse(args[35], out P36);
                double.TryParse(args[36], out P37);
                double.TryParse(args[37], out P38);
                if (!DateTime.TryParse(args[38], new CultureInfo("en-GB"), DateTimeStyles.None, out P39))
                {
                    P39 = P05;
                }
                P40 = args[39];
                if (args.Length > 40)
                {
                    P41 = args[40];
                    if (args.Length > 41)
                        double.TryParse(args[41], out P42);
                }

                // Fields 1 to 3 are the credentials the caller prefixed and are not stored; the
                // row mapping starts at field 4, the bill number.
                DataRow row = dt.NewRow();
                row["BillNumber"] = P04;
                row["BillDate"] = P05;
                row["ChallanNumber"] = P06;
                row["ChallanDate"] = P07;
                row["BuyerID"] = P08;
                row["Reason"] = P09;
                row["BuyerProductCode"] = P10;
                row["UPC"] = P11;
                row["SupplierProductCode"] = P12;
                row["SupplierProductName"] = P13;
                row["SupplierProductPack"] = P14;
                row["MRP"] = P15;
                row["Batch"] = P16;
                // An expiry that did not parse becomes DBNull, which the DateTime column accepts
                // as empty.
                if (P17.HasValue)
                    row["Expiry"] = P17;
                else
                    row["Expiry"] = DBNull.Value;
                row["Quantity"] = P18;
                row["FreeQuantity"] = P19;
                row["Rate"] = P20;
                row["Amount"] = P21;
                row["Discount"] = P22;
                row["DiscountAmount"] = P23;
                row["AddlScheme"] = P24;
                row["AddlSchemeAmount"] = P25;
                row["AddlDiscount"] = P26;
                row["AddlDiscountAmount"] = P27;
                row["DeductableBeforeDiscount"] = P28;
                row["MRPInclusiveTax"] = P29;
                row["VATApplication"] = P30;
                row["VAT"] = P31;
                row["AddlTax"] = P32;
                row["CST"] = P33;
                row["SGST"] = P34;
                row["CGST"] = P35;
                row["IGST"] = P36;
                row["BaseSchemeQuantity"] = P37;
                row["BaseSchemeFreeQuantity"] = P38;
                row["PaymentDueDate"] = P39;
                row["Remarks"] = P40;
                row["CompanyName"] = P41;
                row["NetInvoiceAmount"] = P42;
                // The row is added only after every column is set, so a line that throws earlier
                // leaves dt unchanged.
                dt.Rows.Add(row);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the service's table as it is; the XML and CSV variants below reuse this call.
        /// </summary>
        public DataTable InvoiceEnquiryToBuyer(string DeveloperID, string UserID, string Password)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                return invoice.InvoiceEnquiryToBuyer(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// The return value is whatever Common.WriteXML returns for the table and path.
        /// </summary>
        public string InvoiceEnquiryToBuyerXML(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoiceEnquiryToBuyer(DeveloperID, UserID, Password);
            return Common.WriteXML(dt, FileWithPath);
        }

        /// <summary>
        /// Same fetch as the XML variant, but the table goes to Common.WriteCSV.
        /// </summary>
        public string InvoiceEnquiryToBuyerCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoiceEnquiryToBuyer(DeveloperID, UserID, Password);
            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Fetches invoices addressed to the user; these calls do not confirm the download, so only
        /// the NConfirm variants call ConfirmDownload.
        /// </summary>
        public DataTable InvoicesToUser(string DeveloperID, string UserID, string Password)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                return invoice.InvoicesToUser(DeveloperID, UserID, Password);
            }
        }

        public string InvoicesToUserXML(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);
            return Common.WriteXML(dt, FileWithPath);
        }

        public string InvoicesToUserCSV(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);
            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Writes the file before confirming the download, so if the write throws, the batch is
        /// not confirmed. When no rows come back, nothing is confirmed, no file is written, and
        /// an empty string is returned.
        /// </summary>
        public string InvoicesToUserXMLNConfirm(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);
            if (dt.Rows.Count > 0)
            {
                string xml = Common.WriteXML(dt, FileWithPath);
                // Only the first row's BatchID is confirmed. A table without a BatchID column
                // throws ArgumentException here after the file has been written, and a value that
                // is not a GUID throws FormatException inside ConfirmDownload. ConfirmDownload
                // uses its own second proxy.
                ConfirmDownload(dt.Rows[0]["BatchID"].ToString());
                return xml;
            }
            return string.Empty;
        }

        /// <summary>
        /// Follows the same order as the XML variant, write first and then confirm, but discards
        /// Common.WriteCSV's result and returns nothing. An empty result writes no file and
        /// confirms nothing.
        /// </summary>
        public void InvoicesToUserCSVNConfirm(string DeveloperID, string UserID, string Password, string FileWithPath)
        {
            DataTable dt = InvoicesToUser(DeveloperID, UserID, Password);
            if (dt.Rows.Count > 0)
            {
                Common.WriteCSV(dt, FileWithPath);
                ConfirmDownload(dt.Rows[0]["BatchID"].ToString());
            }
        }

        /// <summary>
        /// Both SupplierID and BillNumber are passed to the service as given; no check is made on
        /// them here.
        /// </summary>
        public DataTable InvoicesToUserBySupplierID(string DeveloperID, string UserID, string Password, string SupplierID, string BillNumber)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                return invoice.InvoicesToUserBySupplierID(DeveloperID, UserID, Password, SupplierID, BillNumber);
            }
        }

        /// <summary>
        /// No CSV or confirm variant exists for this query; the table only goes to Common.WriteXML.
        /// </summary>
        public string InvoicesToUserBySupplierIDXML(string DeveloperID, string UserID, string Password, string SupplierID, string BillNumber, string FileWithPath)
        {
            DataTable dt = InvoicesToUserBySupplierID(DeveloperID, UserID, Password, SupplierID, BillNumber);
            return Common.WriteXML(dt, FileWithPath);
        }

        public DataTable InvoicesToUserByBatchID(string DeveloperID, string UserID, string Password, string BatchID)
        {
            // The batch ID is parsed before any proxy is created, so a malformed string throws
            // FormatException and a null throws ArgumentNullException without contacting the
            // service.
            Guid BatchIDGUID = new Guid(BatchID);
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                return invoice.InvoicesToUserByBatchID(DeveloperID, UserID, Password, BatchIDGUID);
            }
        }

        /// <summary>
        /// Public, so COM clients can confirm a batch themselves after processing the result of
        /// InvoicesToUser or InvoicesToUserByBatchID. Like the other methods, it uses its own
        /// short-lived proxy.
        /// </summary>
        public void ConfirmDownload(string BatchID)
        {
            // Same parsing rule as InvoicesToUserByBatchID: the string must be a valid GUID, or
            // the call throws before reaching the service.
            Guid BatchIDGUID = new Guid(BatchID);
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                invoice.ConfirmDownload(BatchIDGUID);
            }
        }

        /// <summary>
        /// Unlike InvoicesToUserByBatchID and ConfirmDownload, the status methods pass BatchID to
        /// the service as a plain string without parsing it as a GUID.
        /// </summary>
        public DataTable PaymentInitiationStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                DataTable dt = invoice.PaymentInitiationStatusforPayee(DeveloperID, UserID, Password, BatchID);
                return dt;
            }
        }

        /// <summary>
        /// Each XML and CSV status wrapper makes one service call through the matching DataTable
        /// method and returns the writer's result.
        /// </summary>
        public string PaymentInitiationStatusforPayeeXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentInitiationStatusforPayee(DeveloperID, UserID, Password, BatchID);
            return Common.WriteXML(dt, FileWithPath);
        }

        public string PaymentInitiationStatusforPayeeCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentInitiationStatusforPayee(DeveloperID, UserID, Password, BatchID);
            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Same shape as the payee variant; only the service method differs.
        /// </summary>
        public DataTable PaymentInitiationStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                DataTable dt = invoice.PaymentInitiationStatusforPayer(DeveloperID, UserID, Password, BatchID);
                return dt;
            }
        }

        public string PaymentInitiationStatusforPayerXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentInitiationStatusforPayer(DeveloperID, UserID, Password, BatchID);
            return Common.WriteXML(dt, FileWithPath);
        }

        public string PaymentInitiationStatusforPayerCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentInitiationStatusforPayer(DeveloperID, UserID, Password, BatchID);
            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Debit status for the payee; BatchID is passed through as a string, as in the other
        /// status calls.
        /// </summary>
        public DataTable PaymentDebitStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                DataTable dt = invoice.PaymentDebitStatusforPayee(DeveloperID, UserID, Password, BatchID);
                return dt;
            }
        }

        public string PaymentDebitStatusforPayeeXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentDebitStatusforPayee(DeveloperID, UserID, Password, BatchID);
            return Common.WriteXML(dt, FileWithPath);
        }

        public string PaymentDebitStatusforPayeeCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentDebitStatusforPayee(DeveloperID, UserID, Password, BatchID);
            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Debit status for the payer, following the same proxy setup and pass-through as the other
        /// status calls.
        /// </summary>
        public DataTable PaymentDebitStatusforPayer(string DeveloperID, string UserID, string Password, string BatchID)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                DataTable dt = invoice.PaymentDebitStatusforPayer(DeveloperID, UserID, Password, BatchID);
                return dt;
            }
        }

        public string PaymentDebitStatusforPayerXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentDebitStatusforPayer(DeveloperID, UserID, Password, BatchID);
            return Common.WriteXML(dt, FileWithPath);
        }

        public string PaymentDebitStatusforPayerCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentDebitStatusforPayer(DeveloperID, UserID, Password, BatchID);
            return Common.WriteCSV(dt, FileWithPath);
        }

        /// <summary>
        /// Credit status is offered for the payee only; there is no payer variant.
        /// </summary>
        public DataTable PaymentCreditStatusforPayee(string DeveloperID, string UserID, string Password, string BatchID)
        {
            using (EDE2.wsInvoices.Invoices invoice = new EDE2.wsInvoices.Invoices())
            {
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
                DataTable dt = invoice.PaymentCreditStatusforPayee(DeveloperID, UserID, Password, BatchID);
                return dt;
            }
        }

        public string PaymentCreditStatusforPayeeXML(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentCreditStatusforPayee(DeveloperID, UserID, Password, BatchID);
            return Common.WriteXML(dt, FileWithPath);
        }

        public string PaymentCreditStatusforPayeeCSV(string DeveloperID, string UserID, string Password, string BatchID, string FileWithPath)
        {
            DataTable dt = PaymentCreditStatusforPayee(DeveloperID, UserID, Password, BatchID);
            return Common.WriteCSV(dt, FileWithPath);
        }

        private void InitInvoices()
        {
            if (invoice != null)
            {
                invoice = new wsInvoices.Invoices();
                Common.SetProxy(invoice, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(invoice, ServiceUrl);
            }
        }

        /// <summary>
        /// The only proxy that Dispose handles; each public method creates and disposes its own
        /// local proxy instead of using this field.
        /// </summary>
        private wsInvoices.Invoices invoice = null;

        /// <summary>
        /// Backing fields start as null, and each call passes them to the Common helpers as they
        /// stand at that moment.
        /// </summary>
        private string _ProxyAddress = null;
        private string _ProxyUsername = null;
        private string _ProxyPassword = null;
        private string _ServiceUrl = null;
        private bool _UseProductionServer = true;

        #region IDisposable Member
        /// <summary>
        /// Set by the first Dispose, so later calls skip the cleanup.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Releases the held proxy and tells the garbage collector not to run a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, only the flag is set and the proxy field is left untouched.
        /// With disposing true, the held proxy is disposed if one is present.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (invoice != null)
                        invoice.Dispose();
                }
            }
            // The flag is set on every call, including the first, so cleanup runs at most once.
            disposed = true;
        }
        #endregion    
    }
}
