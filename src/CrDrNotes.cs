/*
 * Wraps the wsCrDrNote.CrDrNotes web service client in a COM-visible class so callers outside .NET
 * can send and fetch credit and debit notes. Uploads come in three shapes: one 37-field
 * '|'-separated string sent as a single line, a caller-built DataTable sent in bulk, or a text
 * file whose 34-field lines are parsed into a DataTable and then handed to the bulk method.
 * Downloads return the service's DataTable unchanged, or also serialize it to XML with its schema,
 * return that as a string and optionally write it to a file. Every call creates its own service
 * client, applies this instance's proxy and URL settings through Common, makes one request and
 * disposes the client, so settings must be assigned before the call they should affect.
 */
using System;
using System.Data;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text;
using EDE2.wsCrDrNote;
using System.Globalization;
using System.Runtime.InteropServices;

namespace EDE2
{
    #region CrDrNotes
    /// <summary>
    /// Callback signature taking a total row count and the number of rows processed so far.
    /// </summary>
    public delegate void EventHandler_DebitNotesFromUser(Int64 TotalRows, Int64 ProcessedRows);
    /// <summary>
    /// Callback signature taking the number of a single row.
    /// </summary>
    public delegate void EventHandler_DebitNotesFromUserCSV(Int64 RowNumber);

    /// <summary>
    /// Same shape as the total-and-processed callback, for the bulk debit path.
    /// </summary>
    public delegate void EventHandler_DebitNotesFromUserBulk(Int64 TotalRows, Int64 ProcessedRows);

    /// <summary>
    /// Credit-note counterpart of the total-and-processed callback.
    /// </summary>
    public delegate void EventHandler_CreditNotesFromUser(Int64 TotalRows, Int64 ProcessedRows);
    /// <summary>
    /// Credit-note counterpart of the single-row callback.
    /// </summary>
    public delegate void EventHandler_CreditNotesFromUserCSV(Int64 RowNumber);

    /// <summary>
    /// Credit-note counterpart of the bulk total-and-processed callback.
    /// </summary>
    public delegate void EventHandler_CreditNotesFromUserBulk(Int64 TotalRows, Int64 ProcessedRows);
    #endregion

    /// <summary>
    /// COM clients create this class through the ProgId "EDE2.CrDrNotes", and ComSourceInterfaces
    /// names ICrDrNotes as its event source interface. With AutoDual the class interface's layout
    /// follows the order of its public members, so adding, removing or reordering public members
    /// can break clients that bind early to that layout.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), ComSourceInterfaces(typeof(ICrDrNotes)),
    ComVisible(true), ProgId("EDE2.CrDrNotes")]
    public class CrDrNotes : ICrDrNotes, IDisposable
    {
        #region Private data members
        /// <summary>
        /// Proxy settings start as null and are passed as they stand to Common.SetProxy before
        /// every service request.
        /// </summary>
        private String _ProxyAddress = null;
        private String _ProxyUsername = null;
        private String _ProxyPassword = null;
        /// <summary>
        /// Passed to Common.SetUrl before every request; null until a caller assigns it.
        /// </summary>
        private String _ServiceUrl = null;
        /// <summary>
        /// Defaults to true, so a new instance reports the production setting until a caller
        /// changes it.
        /// </summary>
        private Boolean _UseProductionServer = true;

        #endregion

        #region ICrDrNotes Members

        /// <summary>
        /// These properties only store values. Each service method reads them when it builds its
        /// client, so a change applies to the next call and not to one already running.
        /// </summary>
        public String ProxyAddress
        {
            get
            {
                return this._ProxyAddress;
            }
            set
            {
                this._ProxyAddress = value;
            }
        }

        public String ProxyUsername
        {
            get
            {
                return this._ProxyUsername;
            }
            set
            {
                this._ProxyUsername = value;
            }

        }

        public String ProxyPassword
        {
            get
            {
                return this._ProxyPassword;
            }
            set
            {
                this._ProxyPassword = value;
            }

        }

        public Boolean UseProductionServer
        {
            get
            {
                return this._UseProductionServer;
            }
            set
            {
                this._UseProductionServer = value;
            }

        }

        public String ServiceUrl
        {
            get
            {
                return this._ServiceUrl;
            }
            set
            {
                this._ServiceUrl = value;
            }

        }

        /// <summary>
        /// Sends a single debit note line built from one '|'-separated string of exactly 37 fields:
        /// DeveloperID, UserID and Password, then the 34 fields of the file layout read by
        /// AddRowDebitNotes, in the service's parameter order, so Date is at index 4.
        /// </summary>
        public void DebitNotesFromUser(String ArgsPipeSeprated)
        {
            // Nothing is sent unless all 37 fields split out and both dates parse, because the
            // client is created only after parsing succeeds.
            try
            {
                String DeveloperID;
                String UserID;
                String Password;
                String DebitNoteNumber;
                DateTime Date;
                String SupplierID;
                Int32 PackConversionRatio;
                Double QuantityLoose;
                Double FreeQuantityLoose;
                Double Rate;
                Double Amount;
                Double DeductableBeforeDiscount;
                Double BaseSchemeQuantity;
                Double BaseSchemeFreeQuantity;
                Single Discount;
                Double DiscountAmount;
                Single AddlScheme;
                Double AddlSchemeAmount;
                Single AddlDiscount;
                Double AddlDiscountAmount;
                String VATApplication;
                Single VAT;
                Single AddlTax;
                Single CST;
                Single SGST;
                Single CGST;
                Single IGST;
                String SupplierProductCode;
                String UPC;
                String BuyerProductCode;
                String BuyerProductName;
                String BuyerProductPack;
                Double MRP;
                String Batch;
                Nullable<DateTime> Expiry;
                String ItemRemarks;
                String Reason;

                // The text goes through Common.FilterText before the split on '|'. Empty fields
                // stay in place, so "a||b" gives three entries and positions never shift.
                String[] PostArray = Common.FilterText(ArgsPipeSeprated).Split('|');
                // Exactly 37 fields are required. With 36 or 38 fields the method throws before
                // any field is read.
                if (PostArray.Length < 37 || PostArray.Length > 37)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid!");

                DeveloperID = PostArray[0];
                UserID = PostArray[1];
                Password = PostArray[2];
                DebitNoteNumber = PostArray[3];
                // en-GB formatting reads day before month. A value that does not parse makes
                // Convert.ToDateTime throw FormatException, which ends the call.
                Date = Convert.ToDateTime(PostArray[4], (new CultureInfo("en-GB").DateTimeFormat));
                SupplierID = PostArray[5];
                Reason = PostArray[6];
                SupplierProductCode = PostArray[7];
                UPC = PostArray[8];
                BuyerProductCode = PostArray[9];
                BuyerProductName = PostArray[10];
                BuyerProductPack = PostArray[11];
                // TryParse uses the current culture for numbers, unlike the en-GB dates. When a
                // field fails to parse it leaves 0 in the variable and raises no error, so a blank
                // or malformed MRP is sent as 0.
                Double.TryParse(PostArray[12], out MRP);
                Batch = PostArray[13];
                // Expiry is nullable, but this conversion always yields a date or throws. An empty
                // Expiry field therefore fails the call instead of sending null.
                Expiry = Convert.ToDateTime(PostArray[14], (new CultureInfo("en-GB").DateTimeFormat));
                // A non-integer pack ratio such as "2.5" fails Int32.TryParse and becomes 0.
                Int32.TryParse(PostArray[15], out PackConversionRatio);
                Double.TryParse(PostArray[16], out QuantityLoose);
                Double.TryParse(PostArray[17], out FreeQuantityLoose);
                Double.TryParse(PostArray[18], out Rate);
                Double.TryParse(PostArray[19], out Amount);
                Single.TryParse(PostArray[20], out Discount);
                Double.TryParse(PostArray[21], out DiscountAmount);
                Single.TryParse(PostArray[22], out AddlScheme);
                Double.TryParse(PostArray[23], out AddlSchemeAmount);
                Single.TryParse(PostArray[24], out AddlDiscount);
                Double.TryParse(PostArray[25], out AddlDiscountAmount);
                // VATApplication is passed on as text. Of the tax fields around it, only the rates
                // are parsed, as Single.
                VATApplication = PostArray[26];
                Single.TryParse(PostArray[27], out VAT);
                Single.TryParse(PostArray[28], out AddlTax);
                Single.TryParse(PostArray[29], out CST);
                Single.TryParse(PostArray[30], out SGST);
                Single.TryParse(PostArray[31], out CGST);
                Single.TryParse(PostArray[32], out IGST);
                ItemRemarks = PostArray[33];
                Double.TryParse(PostArray[34], out DeductableBeforeDiscount);
                Double.TryParse(PostArray[35], out BaseSchemeQuantity);
                Double.TryParse(PostArray[36], out BaseSchemeFreeQuantity);

                // A fresh client is built for each call, and the using block disposes it even when
                // the request throws.
                using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
                {
                    // Proxy and URL are applied before the request so that the request uses this
                    // instance's settings.
                    Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                    Common.SetUrl(objReference, ServiceUrl);

                    // The arguments follow the same order as the array indexes, Reason at 6 and
                    // BaseSchemeFreeQuantity at 36. Changing either side without the other would
                    // send values under the wrong names.
                    objReference.DebitNotesFromUser(DeveloperID, UserID, Password, DebitNoteNumber, Date,
                        SupplierID, Reason, SupplierProductCode, UPC, BuyerProductCode, BuyerProductName, BuyerProductPack,
                        MRP, Batch, Expiry, PackConversionRatio, QuantityLoose, FreeQuantityLoose, Rate, Amount,
                        Discount, DiscountAmount, AddlScheme, AddlSchemeAmount, AddlDiscount, AddlDiscountAmount,
                        VATApplication, VAT, AddlTax, CST, SGST, CGST, IGST, ItemRemarks,
                        DeductableBeforeDiscount, BaseSchemeQuantity, BaseSchemeFreeQuantity);
                }
            }
            catch
            {
                // Rethrows with the original stack, so callers see the parse or service exception
                // unchanged.
                throw;
            }
        }


        /// <summary>
        /// Sends dt to the service as it stands, with no local check of its columns or rows.
        /// DebitNotesFromUserCSV builds such a table from the columns AddRowDebitNotes fills.
        /// </summary>
        public void DebitNotesFromUserBulk(String DeveloperID, String UserID, String Password, DataTable dt)
        {
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                // One request carries every row of dt, so the rows go up together in a single
                // call.
                objReference.DebitNotesFromUserBulk(DeveloperID, UserID, Password, dt);
            }
        }

        /// <summary>
        /// Reads a text file of 34-field '|'-separated lines into a DataTable and uploads it
        /// through DebitNotesFromUserBulk. Every line must parse before anything is sent.
        /// </summary>
        public void DebitNotesFromUserCSV(String DeveloperID, String UserID, String Password, String FileWithPath)
        {
            // The table name "DebitNotes" travels with the table to the bulk call.
            DataTable _dt = new DataTable("DebitNotes");
            // RowIndex counts from 1 and matches the file's line number, because every line, the
            // first included, is parsed as data.
            Int64 RowIndex = 1;
            try
            {
                // These column names and types are the ones AddRowDebitNotes writes by name.
                // Renaming one here without renaming it there makes the row indexer throw on the
                // first line.
                _dt.Columns.Add("DebitNoteNumber", typeof(String));
                _dt.Columns.Add("Date", typeof(DateTime));
                _dt.Columns.Add("SupplierID", typeof(String));
                _dt.Columns.Add("Reason", typeof(String));
                _dt.Columns.Add("SupplierProductCode", typeof(String));
                _dt.Columns.Add("UPC", typeof(String));
                _dt.Columns.Add("BuyerProductCode", typeof(String));
                _dt.Columns.Add("BuyerProductName", typeof(String));
                _dt.Columns.Add("BuyerProductPack", typeof(String));
                _dt.Columns.Add("MRP", typeof(Double));
                _dt.Columns.Add("Batch", typeof(String));
                _dt.Columns.Add("Expiry", typeof(DateTime));
                _dt.Columns.Add("PackConversionRatio", typeof(Int32));
                _dt.Columns.Add("QuantityLoose", typeof(Double));
                _dt.Columns.Add("FreeQuantityLoose", typeof(Double));
                _dt.Columns.Add("Rate", typeof(Double));
                _dt.Columns.Add("Amount", typeof(Double));
                _dt.Columns.Add("Discount", typeof(Single));
                _dt.Columns.Add("DiscountAmount", typeof(Double));
                _dt.Columns.Add("AddlScheme", typeof(Single));
                _dt.Columns.Add("AddlSchemeAmount", typeof(Double));
                _dt.Columns.Add("AddlDiscount", typeof(Single));
                _dt.Columns.Add("AddlDiscountAmount", typeof(Double));
                _dt.Columns.Add("VATApplication", typeof(String));
                _dt.Columns.Add("VAT", typeof(Single));
                _dt.Columns.Add("AddlTax", typeof(Single));
                _dt.Columns.Add("CST", typeof(Single));
                _dt.Columns.Add("SGST", typeof(Single));
                _dt.Columns.Add("CGST", typeof(Single));
                _dt.Columns.Add("IGST", typeof(Single));
                _dt.Columns.Add("Remarks", typeof(String));
                _dt.Columns.Add("DeductableBeforeDiscount", typeof(Double));
                _dt.Columns.Add("BaseSchemeQuantity", typeof(Double));
                _dt.Columns.Add("BaseSchemeFreeQuantity", typeof(Double));

                String TextLine;
                // The path is resolved through Common before opening, and File.OpenRead throws if
                // the resolved file is absent.
                String FullFilePath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);
                // StreamReader on a bare stream reads UTF-8 by default and honours a byte-order
                // mark if one is present.
                using (TextReader tr = new StreamReader(File.OpenRead(FullFilePath)))
                {
                    // There is no header skipping. A heading line is parsed like any other and
                    // fails unless it happens to have 34 fields with valid dates.
                    while ((TextLine = tr.ReadLine()) != null)
                    {
                        try
                        {
                            AddRowDebitNotes(TextLine, _dt);
                        }
                        catch (Exception ex)
                        {
                            // Wraps the failure with its line number and keeps the original as
                            // InnerException. A 30-field third line gives "Row 3: Number of
                            // Parameters seprated by '|' are Invalid!", and the loop stops there.
                            throw new Exception(String.Format("Row {0}: {1}", RowIndex, ex.Message), ex);
                        }
                        RowIndex++;
                    }
                    tr.Close();
                }
                // The upload happens only after the whole file has parsed, so one bad line means
                // no rows are sent. An empty file still reaches this call, with a table of zero
                // rows.
                DebitNotesFromUserBulk(DeveloperID, UserID, Password, _dt);
            }
            catch
            {
                // Rethrows unchanged, including the row-numbered exception built above.
                throw;
            }
        }

        /// <summary>
        /// Parses one 34-field line into a new row of dt. dt must already have the columns added in
        /// DebitNotesFromUserCSV. Unlike the 37-field form, there are no credentials, and Date is
        /// at index 1.
        /// </summary>
        private void AddRowDebitNotes(String ArgsPipeSeprated, DataTable dt)
        {
            String DebitNoteNumber;
            DateTime Date;
            String SupplierID;
            Int32 PackConversionRatio;
            Double QuantityLoose;
            Double FreeQuantityLoose;
            Double Rate;
            Double Amount;
            Double DeductableBeforeDiscount;
            Double BaseSchemeQuantity;
            Double BaseSchemeFreeQuantity;
            Single Discount;
            Double DiscountAmount;
            Single AddlScheme;
            Double AddlSchemeAmount;
            Single AddlDiscount;
            Double AddlDiscountAmount;
            String VATApplication;
            Single VAT;
            Single AddlTax;
            Single CST;
            Single SGST;
            Single CGST;
            Single IGST;
            String SupplierProductCode;
            String UPC;
            String BuyerProductCode;
            String BuyerProductName;
            String BuyerProductPack;
            Double MRP;
            String Batch;
            Nullable<DateTime> Expiry;
            String ItemRemarks;
            String Reason;

            String[] PostArray = Common.FilterText(ArgsPipeSeprated).Split('|');
            if (PostArray.Length < 34 || PostArray.Length > 34)
                throw new Exception("Number of Parameters seprated by '|' are Invalid!");

            DebitNoteNumber = PostArray[0];
            // Date sits at index 1 here and at index 4 in the 37-field form. Every field in this
            // layout is three positions earlier, so BaseSchemeFreeQuantity at 33 here matches 36
            // there.
            Date = Convert.ToDateTime(PostArray[1], (new CultureInfo("en-GB").DateTimeFormat));
            SupplierID = PostArray[2];
            Reason = PostArray[3];
            SupplierProductCode = PostArray[4];
            UPC = PostArray[5];
            BuyerProductCode = PostArray[6];
            BuyerProductName = PostArray[7];
            BuyerProductPack = PostArray[8];
            // A failed numeric parse stores 0 in the row, not DBNull.
            Double.TryParse(PostArray[9], out MRP);
            Batch = PostArray[10];
            // As in the single-line form, an empty Expiry throws here, and the caller reports it
            // with the row number.
            Expiry = Convert.ToDateTime(PostArray[11], (new CultureInfo("en-GB").DateTimeFormat));
            Int32.TryParse(PostArray[12], out PackConversionRatio);
            Double.TryParse(PostArray[13], out QuantityLoose);
            Double.TryParse(PostArray[14], out FreeQuantityLoose);
            Double.TryParse(PostArray[15], out Rate);
            Double.TryParse(PostArray[16], out Amount);
            Single.TryParse(PostArray[17], out Discount);
            Double.TryParse(PostArray[18], out DiscountAmount);
            Single.TryParse(PostArray[19], out AddlScheme);
            Double.TryParse(PostArray[20], out AddlSchemeAmount);
            Single.TryParse(PostArray[21], out AddlDiscount);
            Double.TryParse(PostArray[22], out AddlDiscountAmount);
            VATApplication = PostArray[23];
            Single.TryParse(PostArray[24], out VAT);
            Single.TryParse(PostArray[25], out AddlTax);
            Single.TryParse(PostArray[26], out CST);
            Single.TryParse(PostArray[27], out SGST);
            Single.TryParse(PostArray[28], out CGST);
            Single.TryParse(PostArray[29], out IGST);
            ItemRemarks = PostArray[30];
            Double.TryParse(PostArray[31], out DeductableBeforeDiscount);
            Double.TryParse(PostArray[32], out BaseSchemeQuantity);
            Double.TryParse(PostArray[33], out BaseSchemeFreeQuantity);

            // NewRow builds the row from dt's schema but does not add it. It joins the table only
            // at Rows.Add below.
            DataRow _dr = dt.NewRow();
            _dr["DebitNoteNumber"] = DebitNoteNumber;
            _dr["Date"] = Date;
            _dr["SupplierID"] = SupplierID;
            _dr["Reason"] = Reason;
            _dr["SupplierProductCode"] = SupplierProductCode;
            _dr["UPC"] = UPC;
            _dr["BuyerProductCode"] = BuyerProductCode;
            _dr["BuyerProductName"] = BuyerProductName;
            _dr["BuyerProductPack"] = BuyerProductPack;
            _dr["MRP"] = MRP;
            _dr["Batch"] = Batch;
            // Because the parse above always produces a value, the column receives a DateTime and
            // never null.
            _dr["Expiry"] = Expiry;
            _dr["PackConversionRatio"] = PackConversionRatio;
            _dr["QuantityLoose"] = QuantityLoose;
            _dr["FreeQuantityLoose"] = FreeQuantityLoose;
            _dr["Rate"] = Rate;
            _dr["Amount"] = Amount;
            _dr["Discount"] = Discount;
            _dr["DiscountAmount"] = DiscountAmount;
            _dr["AddlScheme"] = AddlScheme;
            _dr["AddlSchemeAmount"] = AddlSchemeAmount;
            _dr["AddlDiscount"] = AddlDiscount;
            _dr["AddlDiscountAmount"] = AddlDiscountAmount;
            _dr["VATApplication"] = VATApplication;
            _dr["VAT"] = VAT;
            _dr["AddlTax"] = AddlTax;
            _dr["CST"] = CST;
            _dr["SGST"] = SGST;
            _dr["CGST"] = CGST;
            _dr["IGST"] = IGST;
            _dr["Remarks"] = ItemRemarks;
            _dr["DeductableBeforeDiscount"] = DeductableBeforeDiscount;
            _dr["BaseSchemeQuantity"] = BaseSchemeQuantity;
            _dr["BaseSchemeFreeQuantity"] = BaseSchemeFreeQuantity;

            // The row becomes part of dt only here. A throw anywhere earlier leaves dt without a
            // partial row.
            dt.Rows.Add(_dr);
        }


        /// <summary>
        /// Returns the service's DataTable as received, with no local change to its columns or
        /// rows.
        /// </summary>
        public DataTable DebitNotesToUser(String DeveloperID, String UserID, String Password)
        {
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                return objReference.DebitNotesToUser(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// Fetches the same table as DebitNotesToUser and returns it as an XML string that includes
        /// the schema. When FileWithPath is given, it also writes the same XML to that file.
        /// </summary>
        public String DebitNotesToUserXML(String DeveloperID, String UserID, String Password, String FileWithPath)
        {
            DataTable dt = DebitNotesToUser(DeveloperID, UserID, Password);
            // A null or empty path skips the file, and the string is still returned.
            if (!String.IsNullOrEmpty(FileWithPath))
                dt.WriteXml(FileWithPath, System.Data.XmlWriteMode.WriteSchema);
            using (Stream stream = new MemoryStream())
            {
                // WriteXml leaves the stream position at the end of the written data.
                dt.WriteXml(stream, System.Data.XmlWriteMode.WriteSchema);
                Byte[] bytes;
                bytes = new Byte[stream.Length];
                // Rewinding is needed because the read starts at the current position. Without it
                // the read would start at the end and return no data.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                // Decodes the buffered bytes as UTF-8 into the returned string.
                return new UTF8Encoding().GetString(bytes);
            }
        }

        /// <summary>
        /// Passes PartnerID and DebitNoteNumber to the service unchanged, with no local check, and
        /// returns its table as received.
        /// </summary>
        public DataTable DebitNotesToUserByCompanionID(String DeveloperID, String UserID, String Password,
           String PartnerID, String DebitNoteNumber)
        {
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                return objReference.DebitNotesToUserByCompanionID(DeveloperID, UserID, Password, PartnerID, DebitNoteNumber);
            }
        }

        /// <summary>
        /// Same XML-and-optional-file handling as DebitNotesToUserXML, applied to the companion-ID
        /// query.
        /// </summary>
        public String DebitNotesToUserByCompanionIDXML(String DeveloperID, String UserID, String Password,
        String PartnerID, String DebitNoteNumber, String FileWithPath)
        {
            // The query runs before any file is written, so a service failure leaves no file
            // behind.
            DataTable dt = DebitNotesToUserByCompanionID(DeveloperID, UserID, Password, PartnerID, DebitNoteNumber);
            if (!String.IsNullOrEmpty(FileWithPath))
                dt.WriteXml(FileWithPath, System.Data.XmlWriteMode.WriteSchema);
            using (Stream stream = new MemoryStream())
            {
                dt.WriteXml(stream, System.Data.XmlWriteMode.WriteSchema);
                Byte[] bytes;
                bytes = new Byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                return new UTF8Encoding().GetString(bytes);
            }
        }

        /// <summary>
        /// Fetches the debit notes of one batch identified by a GUID string.
        /// </summary>
        public DataTable DebitNotesToUserByBatchID(String DeveloperID, String UserID, String Password, String BatchID)
        {
            // The GUID is parsed before any client is created. A malformed string throws
            // FormatException and null throws ArgumentNullException, and neither reaches the
            // service.
            Guid BatchIDGUID = new Guid(BatchID);
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                return objReference.DebitNotesToUserByBatchID(DeveloperID, UserID, Password, BatchIDGUID);
            }
        }


        /// <summary>
        /// Credit-note counterpart of DebitNotesFromUser, using the same 37-field layout with buyer
        /// and supplier swapped: BuyerID at 5, BuyerProductCode at 7, and SupplierProductCode, name
        /// and pack at 9 to 11.
        /// </summary>
        public void CreditNotesFromUser(String ArgsPipeSeprated)
        {
            try
            {
                String DeveloperID;
                String UserID;
                String Password;
                String CreditNoteNumber;
                DateTime Date;
                String BuyerID;
                Int32 PackConversionRatio;
                Double QuantityLoose;
                Double FreeQuantityLoose;
                Double Rate;
                Double Amount;
                Double DeductableBeforeDiscount;
                Double BaseSchemeQuantity;
                Double BaseSchemeFreeQuantity;
                Single Discount;
                Double DiscountAmount;
                Single AddlScheme;
                Double AddlSchemeAmount;
                Single AddlDiscount;
                Double AddlDiscountAmount;
                String VATApplication;
                Single VAT;
                Single AddlTax;
                Single CST;
                Single SGST;
                Single CGST;
                Single IGST;
                String BuyerProductCode;
                String UPC;
                String SupplierProductCode;
                String SupplierProductName;
                String SupplierProductPack;
                Double MRP;
                String Batch;
                Nullable<DateTime> Expiry;
                String ItemRemarks;
                String Reason;

                // Split and count rule as in the debit form. Only exactly 37 fields get past the
                // check.
                String[] PostArray = Common.FilterText(ArgsPipeSeprated).Split('|');
                if (PostArray.Length < 37 || PostArray.Length > 37)
                    throw new Exception("Number of Parameters seprated by '|' are Invalid!");

                DeveloperID = PostArray[0];
                UserID = PostArray[1];
                Password = PostArray[2];
                CreditNoteNumber = PostArray[3];
                // en-GB dates put the day first. An unparseable Date throws before anything is
                // sent.
                Date = Convert.ToDateTime(PostArray[4], (new CultureInfo("en-GB").DateTimeFormat));
                BuyerID = PostArray[5];
                Reason = PostArray[6];
                BuyerProductCode = PostArray[7];
                UPC = PostArray[8];
                SupplierProductCode = PostArray[9];
                SupplierProductName = PostArray[10];
                SupplierProductPack = PostArray[11];
                Double.TryParse(PostArray[12], out MRP);
                Batch = PostArray[13];
                // An empty Expiry makes the conversion throw, so every line needs an expiry date.
                Expiry = Convert.ToDateTime(PostArray[14], (new CultureInfo("en-GB").DateTimeFormat));
                // Numeric fields that fail to parse silently become 0.
                Int32.TryParse(PostArray[15], out PackConversionRatio);
                Double.TryParse(PostArray[16], out QuantityLoose);
                Double.TryParse(PostArray[17], out FreeQuantityLoose);
                Double.TryParse(PostArray[18], out Rate);
                Double.TryParse(PostArray[19], out Amount);
                Single.TryParse(PostArray[20], out Discount);
                Double.TryParse(PostArray[21], out DiscountAmount);
                Single.TryParse(PostArray[22], out AddlScheme);
                Double.TryParse(PostArray[23], out AddlSchemeAmount);
                Single.TryParse(PostArray[24], out AddlDiscount);
                Double.TryParse(PostArray[25], out AddlDiscountAmount);
                VATApplication = PostArray[26];
                Single.TryParse(PostArray[27], out VAT);
                Single.TryParse(PostArray[28], out AddlTax);
                Single.TryParse(PostArray[29], out CST);
                Single.TryParse(PostArray[30], out SGST);
                Single.TryParse(PostArray[31], out CGST);
                Single.TryParse(PostArray[32], out IGST);
                ItemRemarks = PostArray[33];
                Double.TryParse(PostArray[34], out DeductableBeforeDiscount);
                Double.TryParse(PostArray[35], out BaseSchemeQuantity);
                Double.TryParse(PostArray[36], out BaseSchemeFreeQuantity);

                // One client per call, disposed when the request finishes or throws.
                using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
                {
                    Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                    Common.SetUrl(objReference, ServiceUrl);

                    // The argument order follows the array indexes. Swapping buyer and supplier
                    // fields here would send them under each other's names.
                    objReference.CreditNotesFromUser(DeveloperID, UserID, Password, CreditNoteNumber, Date,
                        BuyerID, Reason, BuyerProductCode, UPC, SupplierProductCode, SupplierProductName, SupplierProductPack,
                        MRP, Batch, Expiry, PackConversionRatio, QuantityLoose, FreeQuantityLoose, Rate, Amount,
                        Discount, DiscountAmount, AddlScheme, AddlSchemeAmount, AddlDiscount, AddlDiscountAmount,
                        VATApplication, VAT, AddlTax, CST, SGST, CGST, IGST, ItemRemarks,
                        DeductableBeforeDiscount, BaseSchemeQuantity, BaseSchemeFreeQuantity);
                }
            }
            catch
            {
                // Rethrows the original exception unchanged.
                throw;
            }
        }

        /// <summary>
        /// Sends the caller's table in one request without checking it locally.
        /// </summary>
        public void CreditNotesFromUserBulk(String DeveloperID, String UserID, String Password, DataTable dt)
        {
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                objReference.CreditNotesFromUserBulk(DeveloperID, UserID, Password, dt);
            }
        }

        /// <summary>
        /// Credit-note counterpart of DebitNotesFromUserCSV: parse every line, stop at the first
        /// bad one, then upload once.
        /// </summary>
        public void CreditNotesFromUserCSV(String DeveloperID, String UserID, String Password, String FileWithPath)
        {
            // The table name "CreditNotes" goes with the table to the bulk call.
            DataTable _dt = new DataTable("CreditNotes");

            // Counts from 1 so error messages name the file line.
            Int64 RowIndex = 1;
            try
            {
                // These column names must match the names AddRowCreditNotes writes by index.
                _dt.Columns.Add("CreditNoteNumber", typeof(String));
                _dt.Columns.Add("Date", typeof(DateTime));
                _dt.Columns.Add("BuyerID", typeof(String));
                _dt.Columns.Add("Reason", typeof(String));
                _dt.Columns.Add("BuyerProductCode", typeof(String));
                _dt.Columns.Add("UPC", typeof(String));
                _dt.Columns.Add("SupplierProductCode", typeof(String));
                _dt.Columns.Add("SupplierProductName", typeof(String));
                _dt.Columns.Add("SupplierProductPack", typeof(String));
                _dt.Columns.Add("MRP", typeof(Double));
                _dt.Columns.Add("Batch", typeof(String));
                _dt.Columns.Add("Expiry", typeof(DateTime));
                _dt.Columns.Add("PackConversionRatio", typeof(Int32));
                _dt.Columns.Add("QuantityLoose", typeof(Double));
                _dt.Columns.Add("FreeQuantityLoose", typeof(Double));
                _dt.Columns.Add("Rate", typeof(Double));
                _dt.Columns.Add("Amount", typeof(Double));
                _dt.Columns.Add("Discount", typeof(Single));
                _dt.Columns.Add("DiscountAmount", typeof(Double));
                _dt.Columns.Add("AddlScheme", typeof(Single));
                _dt.Columns.Add("AddlSchemeAmount", typeof(Double));
                _dt.Columns.Add("AddlDiscount", typeof(Single));
                _dt.Columns.Add("AddlDiscountAmount", typeof(Double));
                _dt.Columns.Add("VATApplication", typeof(String));
                _dt.Columns.Add("VAT", typeof(Single));
                _dt.Columns.Add("AddlTax", typeof(Single));
                _dt.Columns.Add("CST", typeof(Single));
                _dt.Columns.Add("SGST", typeof(Single));
                _dt.Columns.Add("CGST", typeof(Single));
                _dt.Columns.Add("IGST", typeof(Single));
                _dt.Columns.Add("Remarks", typeof(String));
                _dt.Columns.Add("DeductableBeforeDiscount", typeof(Double));
                _dt.Columns.Add("BaseSchemeQuantity", typeof(Double));
                _dt.Columns.Add("BaseSchemeFreeQuantity", typeof(Double));


                String TextLine;
                // The path is resolved through Common before File.OpenRead, which throws if the
                // file is absent.
                String FullFilePath = Common.RootFileNameAndEnsureTargetFolderExists(FileWithPath);
                using (TextReader tr = new StreamReader(File.OpenRead(FullFilePath)))
                {
                    // Every line is treated as data, the first included.
                    while ((TextLine = tr.ReadLine()) != null)
                    {
                        try
                        {
                            AddRowCreditNotes(TextLine, _dt);
                        }
                        catch (Exception ex)
                        {
                            // Adds the 1-based line number to the message and keeps the original
                            // exception as InnerException.
                            throw new Exception(String.Format("Row {0}: {1}",RowIndex, ex.Message), ex);
                        }
                        RowIndex++;
                    }
                    tr.Close();
                }
                // Reached only after every line has parsed. An empty file sends a table of zero
                // rows.
                CreditNotesFromUserBulk(DeveloperID, UserID, Password, _dt);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Parses one 34-field credit line into a new row of dt. It uses the same positions as
        /// CreditNotesFromUser minus three, because the three credential fields are absent.
        /// </summary>
        private void AddRowCreditNotes(String ArgsPipeSeprated, DataTable dt)
        {
            String CreditNoteNumber;
            DateTime Date;
            String BuyerID;
            Int32 PackConversionRatio;
            Double QuantityLoose;
            Double FreeQuantityLoose;
            Double Rate;
            Double Amount;
            Double DeductableBeforeDiscount;
            Double BaseSchemeQuantity;
            Double BaseSchemeFreeQuantity;
            Single Discount;
            Double DiscountAmount;
            Single AddlScheme;
            Double AddlSchemeAmount;
            Single AddlDiscount;
            Double AddlDiscountAmount;
            String VATApplication;
            Single VAT;
            Single AddlTax;
            Single CST;
            Single SGST;
            Single CGST;
            Single IGST;
            String BuyerProductCode;
            String UPC;
            String SupplierProductCode;
            String SupplierProductName;
            String SupplierProductPack;
            Double MRP;
            String Batch;
            Nullable<DateTime> Expiry;
            String ItemRemarks;
            String Reason;

            String[] PostArray = Common.FilterText(ArgsPipeSeprated).Split('|');
            // Exactly 34 fields are required. The file loop adds the line number to this message.
            if (PostArray.Length < 34 || PostArray.Length > 34)
                throw new Exception("Number of Parameters seprated by '|' are Invalid!");

            CreditNoteNumber = PostArray[0];
            // Day-first en-GB parse. A bad value throws and stops the whole file.
            Date = Convert.ToDateTime(PostArray[1], (new CultureInfo("en-GB").DateTimeFormat));
            BuyerID = PostArray[2];
            Reason = PostArray[3];
            BuyerProductCode = PostArray[4];
            UPC = PostArray[5];
            SupplierProductCode = PostArray[6];
            SupplierProductName = PostArray[7];
            SupplierProductPack = PostArray[8];
            // A failed parse stores 0 in the MRP column.
            Double.TryParse(PostArray[9], out MRP);
            Batch = PostArray[10];
            // An empty expiry throws here as in every other form.
            Expiry = Convert.ToDateTime(PostArray[11], (new CultureInfo("en-GB").DateTimeFormat));
            Int32.TryParse(PostArray[12], out PackConversionRatio);
            Double.TryParse(PostArray[13], out QuantityLoose);
            Double.TryParse(PostArray[14], out FreeQuantityLoose);
            Double.TryParse(PostArray[15], out Rate);
            Double.TryParse(PostArray[16], out Amount);
            Single.TryParse(PostArray[17], out Discount);
            Double.TryParse(PostArray[18], out DiscountAmount);
            Single.TryParse(PostArray[19], out AddlScheme);
            Double.TryParse(PostArray[20], out AddlSchemeAmount);
            Single.TryParse(PostArray[21], out AddlDiscount);
            Double.TryParse(PostArray[22], out AddlDiscountAmount);
            VATApplication = PostArray[23];
            Single.TryParse(PostArray[24], out VAT);
            Single.TryParse(PostArray[25], out AddlTax);
            Single.TryParse(PostArray[26], out CST);
            Single.TryParse(PostArray[27], out SGST);
            Single.TryParse(PostArray[28], out CGST);
            Single.TryParse(PostArray[29], out IGST);
            ItemRemarks = PostArray[30];
            Double.TryParse(PostArray[31], out DeductableBeforeDiscount);
            Double.TryParse(PostArray[32], out BaseSchemeQuantity);
            Double.TryParse(PostArray[33], out BaseSchemeFreeQuantity);


            // NewRow takes dt's schema. Any column name written below that dt lacks raises
            // ArgumentException.
            DataRow _dr = dt.NewRow();
            _dr["CreditNoteNumber"] = CreditNoteNumber;
            _dr["Date"] = Date;
            _dr["BuyerID"] = BuyerID;
            _dr["Reason"] = Reason;
            _dr["BuyerProductCode"] = BuyerProductCode;
            _dr["UPC"] = UPC;
            _dr["SupplierProductCode"] = SupplierProductCode;
            _dr["SupplierProductName"] = SupplierProductName;
            _dr["SupplierProductPack"] = SupplierProductPack;
            _dr["MRP"] = MRP;
            _dr["Batch"] = Batch;
            // Always a DateTime here, since the conversion above either succeeds or throws.
            _dr["Expiry"] = Expiry;
            _dr["PackConversionRatio"] = PackConversionRatio;
            _dr["QuantityLoose"] = QuantityLoose;
            _dr["FreeQuantityLoose"] = FreeQuantityLoose;
            _dr["Rate"] = Rate;
            _dr["Amount"] = Amount;
            _dr["Discount"] = Discount;
            _dr["DiscountAmount"] = DiscountAmount;
            _dr["AddlScheme"] = AddlScheme;
            _dr["AddlSchemeAmount"] = AddlSchemeAmount;
            _dr["AddlDiscount"] = AddlDiscount;
            _dr["AddlDiscountAmount"] = AddlDiscountAmount;
            _dr["VATApplication"] = VATApplication;
            _dr["VAT"] = VAT;
            _dr["AddlTax"] = AddlTax;
            _dr["CST"] = CST;
            _dr["SGST"] = SGST;
            _dr["CGST"] = CGST;
            _dr["IGST"] = IGST;
            _dr["Remarks"] = ItemRemarks;
            _dr["DeductableBeforeDiscount"] = DeductableBeforeDiscount;
            _dr["BaseSchemeQuantity"] = BaseSchemeQuantity;
            _dr["BaseSchemeFreeQuantity"] = BaseSchemeFreeQuantity;

            // Only now does the row enter dt, so a failing line adds nothing.
            dt.Rows.Add(_dr);
        }

        /// <summary>
        /// Returns the service's credit-note table unchanged.
        /// </summary>
        public DataTable CreditNotesToUser(String DeveloperID, String UserID, String Password)
        {
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                return objReference.CreditNotesToUser(DeveloperID, UserID, Password);
            }
        }

        /// <summary>
        /// Same XML flow as the debit version: optional file, then the XML text with its schema
        /// returned as a string.
        /// </summary>
        public String CreditNotesToUserXML(String DeveloperID, String UserID, String Password, String FileWithPath)
        {
            DataTable dt = CreditNotesToUser(DeveloperID, UserID, Password);
            // With no path, only the string is produced.
            if (!String.IsNullOrEmpty(FileWithPath))
                dt.WriteXml(FileWithPath, System.Data.XmlWriteMode.WriteSchema);
            using (Stream stream = new MemoryStream())
            {
                // After the write, the position is at the end, hence the Seek below.
                dt.WriteXml(stream, System.Data.XmlWriteMode.WriteSchema);
                Byte[] bytes;
                bytes = new Byte[stream.Length];
                // Without rewinding, Read would begin at the end and return nothing.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                return new UTF8Encoding().GetString(bytes);
            }
        }

        /// <summary>
        /// Passes PartnerID and CreditNoteNumber through unchanged and returns the service table.
        /// </summary>
        public DataTable CreditNotesToUserByCompanionID(String DeveloperID, String UserID, String Password,
           String PartnerID, String CreditNoteNumber)
        {
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                return objReference.CreditNotesToUserByCompanionID(DeveloperID, UserID, Password, PartnerID, CreditNoteNumber);
            }
        }

        /// <summary>
        /// XML wrapper over CreditNotesToUserByCompanionID, built the same way as the other XML
        /// methods.
        /// </summary>
        public String CreditNotesToUserByCompanionIDXML(String DeveloperID, String UserID, String Password,
        String PartnerID, String CreditNoteNumber, String FileWithPath)
        {
            DataTable dt = CreditNotesToUserByCompanionID(DeveloperID, UserID, Password, PartnerID, CreditNoteNumber);
            if (!String.IsNullOrEmpty(FileWithPath))
                dt.WriteXml(FileWithPath, System.Data.XmlWriteMode.WriteSchema);
            using (Stream stream = new MemoryStream())
            {
                // Serializes with the schema so the column types travel with the data.
                dt.WriteXml(stream, System.Data.XmlWriteMode.WriteSchema);
                Byte[] bytes;
                bytes = new Byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                return new UTF8Encoding().GetString(bytes);
            }
        }

        /// <summary>
        /// Fetches the credit notes of one batch identified by a GUID string.
        /// </summary>
        public DataTable CreditNotesToUserByBatchID(String DeveloperID, String UserID, String Password, String BatchID)
        {
            // Parsing first means a malformed or null BatchID throws before the service is
            // contacted.
            Guid BatchIDGUID = new Guid(BatchID);
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                return objReference.CreditNotesToUserByBatchID(DeveloperID, UserID, Password, BatchIDGUID);
            }
        }

        /// <summary>
        /// Sends only the batch GUID. Unlike every other request here, it carries no developer or
        /// user credentials.
        /// </summary>
        public void ConfirmDownload(String BatchID)
        {
            // Throws FormatException locally when BatchID is not in a GUID format.
            Guid BatchIDGUID = new Guid(BatchID);
            using (wsCrDrNote.CrDrNotes objReference = new wsCrDrNote.CrDrNotes())
            {
                Common.SetProxy(objReference, ProxyAddress, ProxyUsername, ProxyPassword);
                Common.SetUrl(objReference, ServiceUrl);

                objReference.ConfirmDownload(BatchIDGUID);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Holds nothing to release. Each service client is created and disposed inside the method
        /// that uses it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
