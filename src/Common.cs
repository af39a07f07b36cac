/*
 * Configures SOAP client proxies and endpoint URLs, converts strings and boxed values to bool, and
 * exports a DataTable as XML or as delimited text, optionally also saved to a file. Before
 * writing, both exporters call AdjustDSTimeZone. It shifts every non-null DateTime cell in every
 * table of the DataSet that owns the table. The table passed in stays altered afterward, and a
 * table without a DataSet is left inside a new one. Relative output paths go through
 * RootFileNameAndEnsureTargetFolderExists, which resolves them against the application base
 * directory and creates the folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Net;

namespace EDE2
{
    public class Common
    {
        /// <summary>
        /// Matches one character at a time: the control characters 0x00-0x1F (tab, CR and LF among
        /// them), DEL, and 0x80-0xFF.
        /// </summary>
        private static readonly Regex specialChars = new Regex("[\\x00-\\x1F\\x7F-\\xFF]");
        /// <summary>
        /// Matches a digit anywhere in the string, not a whole number; ConvertToBool only uses it
        /// to choose which conversion to run.
        /// </summary>
        private static readonly Regex regexNumeric = new Regex("[0-9]");

        /// <summary>
        /// Reads appSettings from the application configuration file; WriteCSV takes its
        /// "delimiter" key from here.
        /// </summary>
        public static System.Collections.Specialized.NameValueCollection AppSettings => ConfigurationManager.AppSettings;

        /// <summary>
        /// When ProxyAddress is null or empty, ws keeps whatever proxy it already had. Credentials
        /// are set only when a username is given, and the password may then be null.
        /// </summary>
        public static void SetProxy(SoapHttpClientProtocol ws, string ProxyAddress, string ProxyUsername, string ProxyPassword)
        {
            if (!string.IsNullOrEmpty(ProxyAddress))
            {
                ws.Proxy = new WebProxy(ProxyAddress);
                if (!string.IsNullOrEmpty(ProxyUsername))
                    ws.Proxy.Credentials = new NetworkCredential(ProxyUsername, ProxyPassword);
            }
        }

        public static void SetUrl(SoapHttpClientProtocol ws, string ServiceUrl)
        {
            ws.EnableDecompression = true;
            // Keeps only the segment after the last slash of the current Url and puts it under a
            // fixed default base, so ".../old/Orders.asmx" becomes the default base plus
            // "Orders.asmx". ws.Url must already be set.
            ws.Url = "http://service.vendor.example/services/" + ws.Url.Substring(ws.Url.LastIndexOf('/') + 1);

            if (!string.IsNullOrEmpty(ServiceUrl))
            {
                // Without the added slash, base "svc" plus "Orders.asmx" would give
                // "svcOrders.asmx" instead of "svc/Orders.asmx".
                if (!ServiceUrl.EndsWith("/"))
                    ServiceUrl += "/";
                // The Url was rebased just above, so its last segment is still the same file name,
                // now placed under the configured base.
                ws.Url = ServiceUrl + ws.Url.Substring(ws.Url.LastIndexOf('/') + 1);
            }
        }

        /// <summary>
        /// Works the same way as SetUrl, but uses a different fixed default base before any
        /// configured ServiceUrl is applied.
        /// </summary>
        public static void SetDDPUrl(SoapHttpClientProtocol ws, string ServiceUrl)
        {
            ws.EnableDecompression = true;
            ws.Url = "http://fileuploads.partner.example/Services/" + ws.Url.Substring(ws.Url.LastIndexOf('/') + 1);

            if (!string.IsNullOrEmpty(ServiceUrl))
            {
                if (!ServiceUrl.EndsWith("/"))
                    ServiceUrl += "/";
                ws.Url = ServiceUrl + ws.Url.Substring(ws.Url.LastIndexOf('/') + 1);
            }
        }

        public static string FilterText(string text)
        {
            // Each match removes every copy of that character through Replace. Later matches of
            // the same character then find nothing left to replace.
            foreach (Match m in specialChars.Matches(text))
            {
                text = text.Replace(m.Value, "");
            }

            return text;
        }

        public static bool ConvertToBool(string val)
        {
            // Any digit in the string sends it to Convert.ToInt32, so "1a" throws; a number gives
            // false for 0 and true otherwise. Strings without digits must be "True" or "False" in
            // any case.
            if (regexNumeric.IsMatch(val))
                return Convert.ToInt32(val) != 0;
            else
                return Convert.ToBoolean(val);
        }

        public static bool ToBoolean(bool b)
        {
            return b;
        }

        /// <summary>
        /// Any nonzero value, including a negative one, gives true.
        /// </summary>
        public static bool ToBoolean(int n)
        {
            return n == 0 ? false : true;
        }

        /// <summary>
        /// Compares the exact runtime type. Int32, Byte, SByte, Int16 and Decimal are true when
        /// nonzero, while other numeric types such as Int64 or Double return false. Strings are
        /// true only for "true", "on", "1" or "yes" in any case. Enums go to Convert.ToBoolean, and
        /// only an actual Boolean reaches bool.Parse, round-tripping through its "True"/"False"
        /// text.
        /// </summary>
        public static bool ToBoolean(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return false;
            else if (obj.GetType() == Type.GetType("System.Int32"))
                return (Convert.ToInt32(obj) == 0 ? false : true);
            else if (obj.GetType() == Type.GetType("System.Byte"))
                return (Convert.ToByte(obj) == 0 ? false : true);
            else if (obj.GetType() == Type.GetType("System.SByte"))
                return (Convert.ToSByte(obj) == 0 ? false : true);
            else if (obj.GetType() == Type.GetType("System.Int16"))
                return (Convert.ToInt16(obj) == 0 ? false : true);
            else if (obj.GetType() == Type.GetType("System.Decimal"))
                return (Convert.ToDecimal(obj) == decimal.Zero ? false : true);
            else if (obj.GetType() == Type.GetType("System.String"))
                return (((((("true" == obj.ToString().ToLower() ? true : false) || ("on" == obj.ToString().ToLower() ? true : false)) || ("1" == obj.ToString().ToLower() ? true : false)) || ("yes" == obj.ToString().ToLower() ? true : false))));
            else if (obj.GetType().BaseType == Type.GetType("System.Enum"))
                return Convert.ToBoolean(obj);
            else if (obj.GetType() != Type.GetType("System.Boolean"))
                return false;

            return bool.Parse(obj.ToString());
        }

        /// <summary>
        /// A relative name such as "out/a.csv" is combined with the application base directory,
        /// while a rooted path is kept as given. CreateDirectory also creates any missing parent
        /// folders. A path without a directory part skips folder creation.
        /// </summary>
        public static string RootFileNameAndEnsureTargetFolderExists(string fileName)
        {
            string result = fileName;

            if (!Path.IsPathRooted(result))
                result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, result);

            string dirName = Path.GetDirectoryName(result);

            if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            return result;
        }

        /// <summary>
        /// Fills buffer from stream. One Read call may return fewer bytes than asked for (a file
        /// on a network share, say), so it reads until the buffer is full or the stream ends.
        /// </summary>
        internal static void ReadAll(Stream stream, byte[] buffer)
        {
            int read = 0, count;
            // If the stream ends early, the rest of the buffer keeps its previous contents, and
            // the caller is not told how many bytes arrived.
            while (read < buffer.Length && (count = stream.Read(buffer, read, buffer.Length - read)) > 0)
                read += count;
        }

        public static string WriteXML(DataTable dt, string fileName)
        {
            // Shifts the DateTime values of dt itself, so repeated exports of the same table shift
            // them again each time.
            AdjustDSTimeZone(dt);

            // remove possible issues with null-values
            foreach (DataColumn column in dt.Columns)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Null cells get a default for their column type: MinValue, false, "", 0 or
                    // 0.0. Columns of any other type stay null. Writing a value marks an Unchanged
                    // row as Modified.
                    if (row[column.ColumnName] == DBNull.Value || row[column.ColumnName] == null)
                    {
                        if (column.DataType == typeof(DateTime))
                            row[column.ColumnName] = DateTime.MinValue;

                        if (column.DataType == typeof(bool))
                            row[column.ColumnName] = false;

                        if (column.DataType == typeof(string))
                            row[column.ColumnName] = string.Empty;

                        if (column.DataType == typeof(short) || column.DataType == typeof(int) || column.DataType == typeof(long) ||
                            column.DataType == typeof(ushort) || column.DataType == typeof(uint) || column.DataType == typeof(ulong))
                            row[column.ColumnName] = 0;

                        if (column.DataType == typeof(float) || column.DataType == typeof(double) || column.DataType == typeof(decimal))
                            row[column.ColumnName] = 0.0;
                    }
                }
            }

            // The file is written only when a name is given. The XML text, which includes the
            // schema, is returned in either case.
            if (!string.IsNullOrEmpty(fileName))
            {
                fileName = RootFileNameAndEnsureTargetFolderExists(fileName);
                dt.WriteXml(fileName, XmlWriteMode.WriteSchema);
            }

            using (Stream stream = new MemoryStream())
            {
                dt.WriteXml(stream, XmlWriteMode.WriteSchema);
                byte[] bytes = new byte[stream.Length];
                // Writing leaves the position at the end, so it must return to the start before
                // the bytes are read back.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(bytes, 0, (int)stream.Length);
                // WriteXml writes UTF-8, so the bytes are decoded as UTF-8.
                return Encoding.UTF8.GetString(bytes);
            }
        }

        public static string WriteCSV(DataTable dt, string fileName)
        {
            // Uses the configured "delimiter" when it is non-empty, otherwise "|".
            string delimiter = "|";
            if (!string.IsNullOrEmpty(AppSettings["delimiter"]))
                delimiter = AppSettings["delimiter"];

            if (string.IsNullOrEmpty(delimiter)) delimiter = "|";

            return WriteCSV(dt, fileName, delimiter);
        }

        /// <summary>
        /// Returns a header line of column names followed by one line per row, joined with "\r\n".
        /// Values are written as they are, without quoting.
        /// </summary>
        public static string WriteCSV(DataTable dt, string fileName, string delimiter)
        {
            if (string.IsNullOrEmpty(delimiter)) delimiter = "|";

            AdjustDSTimeZone(dt);

            string csv = string.Empty;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (TextWriter streamWriter = new StreamWriter(memoryStream))
                {
                    string value;

                    value = "";
                    foreach (DataColumn column in dt.Columns)
                    {
                        value += column.ColumnName;
                        value += delimiter;
                    }

                    // The whole delimiter is searched, so removing from its last occurrence cuts
                    // the trailing delimiter off whole, even one of two equal characters.
                    if (value.LastIndexOf(delimiter, StringComparison.Ordinal) >= 0)
                        value = value.Remove(value.LastIndexOf(delimiter, StringComparison.Ordinal));

                    // Line breaks are stripped so each record stays on one line; "a\r\nb" becomes
                    // "ab".
                    value = value.Replace("\n", "");
                    value = value.Replace("\r", "");

                    streamWriter.WriteLine(value);
                    // Only lines after the first get a "\r\n" before them, so the result has no
                    // leading or trailing line break.
                    if (csv.Length > 0)
                        csv += "\r\n";
                    csv += value;

                    foreach (DataRow row in dt.Rows)
                    {
                        value = "";
                        foreach (object item in row.ItemArray)
                        {
                            // The fixed en-GB culture makes the output independent of the
                            // machine's culture: 1.5 becomes "1.5" and dates use day/month/year
                            // order. DBNull becomes an empty field.
                            value += Convert.ToString(item, new System.Globalization.CultureInfo("en-GB"));
                            value += delimiter;
                        }

                        if (value.LastIndexOf(delimiter, StringComparison.Ordinal) >= 0)
                            value = value.Remove(value.LastIndexOf(delimiter, StringComparison.Ordinal));

                        value = value.Replace("\n", "");
                        value = value.Replace("\r", "");

                        streamWriter.WriteLine(value);
                        if (csv.Length > 0)
                            csv += "\r\n";
                        csv += value;
                    }

                    streamWriter.Close();
                }

                if (!string.IsNullOrEmpty(fileName))
                {
                    fileName = RootFileNameAndEnsureTargetFolderExists(fileName);

                    // File.Create overwrites an existing file, and the StreamWriter writes UTF-8
                    // text.
                    using (FileStream fs = File.Create(fileName))
                    {
                        using (TextWriter tw = new StreamWriter(fs))
                        {
                            tw.Write(csv);
                            tw.Close();
                        }
                        fs.Close();
                    }
                }
                memoryStream.Close();
            }

            return csv;
        }

        /// <summary>
        /// A table without a DataSet is added to a new one and stays owned by it. The mode is then
        /// applied to every table in that DataSet, not just this table.
        /// </summary>
        public static void AdjustDateTimeMode(DataTable datatable, System.Data.DataSetDateTime datasetDateTime)
        {
            DataSet dataSet;
            if (datatable.DataSet == null)
            {
                dataSet = new DataSet();
                dataSet.Tables.Add(datatable);
            }
            else
                dataSet = datatable.DataSet;

            AdjustDateTimeMode(dataSet, datasetDateTime);
        }

        public static void AdjustDateTimeMode(DataSet dataSet, System.Data.DataSetDateTime datasetDateTime)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                DataColumnCollection columnCollection = table.Columns;

                for (int c = 0; c < columnCollection.Count; c++)
                {
                    DataColumn column = columnCollection[c];

                    if (column.DataType == typeof(DateTime))
                    {
                        column.DateTimeMode = datasetDateTime;
                    }
                }
            }
        }

        public static void AdjustDSTimeZone(DataTable datatable)
        {
            DataSet dataSet;
            if (datatable.DataSet == null)
            {
                dataSet = new DataSet();
                dataSet.Tables.Add(datatable);
            }
            else
                dataSet = datatable.DataSet;

            AdjustDSTimeZone(dataSet);
        }

        public static void AdjustDSTimeZone(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                DataColumnCollection columnCollection = table.Columns;
                // Sized for all columns, but only the first DateTimeColumnCount entries are filled
                // and read.
                int[] columnNumbers = new int[columnCollection.Count];
                int DateTimeColumnCount = 0;

                for (int c = 0; c < columnCollection.Count; c++)
                {
                    DataColumn column = columnCollection[c];

                    if (column.DataType == typeof(DateTime))
                    {
                        columnNumbers[DateTimeColumnCount] = c;
                        DateTimeColumnCount++;
                    }
                }

                foreach (DataRow row in table.Rows)
                {
                    // Unchanged rows are shifted and then accepted, so they stay Unchanged. Added
                    // and Modified rows keep their state. A Deleted row cannot be read, so it is
                    // restored, shifted, accepted and deleted again, ending Deleted with shifted
                    // original values.
                    switch (row.RowState)
                    {
                        case DataRowState.Unchanged:
                            AdjustDateTimeValues(row, columnNumbers, DateTimeColumnCount);
                            row.AcceptChanges();
                            break;
                        case DataRowState.Added:
                            AdjustDateTimeValues(row, columnNumbers, DateTimeColumnCount);
                            break;
                        case DataRowState.Modified:
                            AdjustDateTimeValues(row, columnNumbers, DateTimeColumnCount);
                            break;
                        case DataRowState.Deleted:
                            row.RejectChanges();
                            AdjustDateTimeValues(row, columnNumbers, DateTimeColumnCount);
                            row.AcceptChanges();
                            row.Delete();
                            break;
                    }
                }
            }
        }

        private static void AdjustDateTimeValues(DataRow row, int[] ColumnNumbers, int columnCount)
        {
            long ticksForIndia = new TimeSpan(5, 30, 0).Ticks;
            TimeSpan tsForOffset;
            for (int i = 0; i < columnCount; i++)
            {
                int columnNumber = ColumnNumbers[i];
                if (row[columnNumber] != DBNull.Value)
                {
                    // The shift is +5:30 minus the local UTC offset at that value. At local UTC+1,
                    // 10:00 becomes 14:30; at UTC+5:30 nothing changes. The offset is looked up
                    // per value, so daylight saving changes the shift.
                    tsForOffset = new TimeSpan(ticksForIndia - TimeZone.CurrentTimeZone.GetUtcOffset((DateTime)row[columnNumber]).Ticks);
                    DateTime dtValue = ((DateTime)row[columnNumber]);

                    DateTime afterChangingValue = dtValue.Add(tsForOffset);
                    row[columnNumber] = afterChangingValue;
                }
            }
        }
    }
}
