// Stand-in for the exchange's services: users, the shared download and confirm rules, and the
// helpers every service uses. See Program.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Stub
{
    /// <summary>
    /// Every operation of every service is a public method here, named and typed as in the
    /// library's proxies. One instance holds all state; requests are served one at a time.
    /// </summary>
    public partial class Exchange
    {
        class User
        {
            public string Password, Name;
            public string[] Commodities;
        }

        readonly Dictionary<string, User> users = new Dictionary<string, User>();
        MethodInfo current;
        object[] arguments;

        public Exchange(string folder)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "users.txt")).Where(l => l.Trim() != ""))
            {
                string[] f = line.Split('|');
                users[f[0]] = new User { Password = f[1], Name = f[2], Commodities = f[3].Split(',') };
            }
            ceilingPrices = Parse(File.ReadAllBytes(Path.Combine(folder, "ceiling-prices.txt")), Spec("CeilingPrices", "UPC|Formulation|CeilingPrice:Double"));
            Orders = new Mailbox("Orders", "BuyerID", Columns("OrdersFromUser"));
            Invoices = new Mailbox("Invoices", "SupplierID", Columns("InvoicesFromUser"));
            DebitNotes = new Mailbox("DebitNotes", "BuyerID", Columns("DebitNotesFromUser"));
            CreditNotes = new Mailbox("CreditNotes", "SupplierID", Columns("CreditNotesFromUser"));
            Products = new Mailbox("Products", null, ProductSpec.Columns.Cast<DataColumn>());
            Partners = new Mailbox("Partners", null, Spec("Partners", "PartnerID|PartnerName|PartnerCode").Columns.Cast<DataColumn>());
        }

        /// <summary>
        /// Checks the caller's UserID and Password and every partner id it names, then calls.
        /// </summary>
        public object Call(MethodInfo method, object[] args)
        {
            ParameterInfo[] parameters = method.GetParameters();
            current = method;
            arguments = args;
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].Name == "UserID")
                    Login((string)args[i], (string)args[i + 1]);
                if (parameters[i].Name == "SupplierID" || parameters[i].Name == "BuyerID" || parameters[i].Name == "PartnerID")
                    Partner((string)args[i]);
            }
            return method.Invoke(this, args);
        }

        void Login(string userID, string password)
        {
            User user;
            if (userID == null || !users.TryGetValue(userID, out user) || user.Password != password)
                throw new Exception("Invalid UserID or Password");
        }

        string Partner(string id)
        {
            if (id == null || !users.ContainsKey(id))
                throw new Exception("Unknown partner " + id);
            return users[id].Name;
        }

        /// <summary>
        /// The document columns of a single-line upload: the parameters after the credentials.
        /// </summary>
        static IEnumerable<DataColumn> Columns(string method)
        {
            return typeof(Exchange).GetMethod(method).GetParameters().Skip(3)
                .Select(p => new DataColumn(p.Name, Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType));
        }

        /// <summary>
        /// The current single-line upload as a one-row table.
        /// </summary>
        DataTable RequestLine()
        {
            DataTable table = new DataTable("Line");
            table.Columns.AddRange(Columns(current.Name).ToArray());
            table.Rows.Add(arguments.Skip(3).Select(a => a ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>
        /// A table of the columns given as "Name|Name:Type|...", the type a System type name.
        /// </summary>
        static DataTable Spec(string name, string columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns.Split('|'))
            {
                string[] c = column.Split(':');
                table.Columns.Add(c[0], c.Length > 1 ? Type.GetType("System." + c[1]) : typeof(string));
            }
            return table;
        }

        /// <summary>
        /// Reads an uploaded file of '|'-separated lines without header into a table shaped as
        /// spec; dates are dd/MM/yyyy. A bad line fails the whole file.
        /// </summary>
        static DataTable Parse(byte[] file, DataTable spec)
        {
            DataTable table = spec.Clone();
            string[] lines = Encoding.UTF8.GetString(file).Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Trim() == "")
                    continue;
                string[] fields = line.Split('|');
                if (fields.Length != table.Columns.Count)
                    throw new Exception(string.Format("Line {0}: {1} fields, {2} expected", i + 1, fields.Length, table.Columns.Count));
                DataRow row = table.NewRow();
                for (int c = 0; c < fields.Length; c++)
                {
                    Type type = table.Columns[c].DataType;
                    try
                    {
                        row[c] = type == typeof(DateTime)
                            ? DateTime.ParseExact(fields[c], "dd/MM/yyyy", CultureInfo.InvariantCulture)
                            : Convert.ChangeType(fields[c], type, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        throw new Exception(string.Format("Line {0}: {1} '{2}' is not a {3}", i + 1, table.Columns[c].ColumnName, fields[c], type.Name));
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// '|' and a list: true when the list is blank or holds the value.
        /// </summary>
        static bool In(string list, object value)
        {
            return string.IsNullOrWhiteSpace(list) || list.Split('|').Contains(value.ToString());
        }

        public void ConfirmDownload(Guid BatchID)
        {
            bool found = ConfirmEDE(BatchID);
            foreach (Mailbox box in new[] { Orders, Invoices, DebitNotes, CreditNotes, Products, Partners })
                found |= box.Confirm(BatchID);
            if (!found)
                throw new Exception("Unknown BatchID");
        }

        /// <summary>
        /// Documents one user sends another, kept until the receiver confirms their batch. Each
        /// line is a row with the sender (From), the receiver (To), its BatchID and Confirmed.
        /// </summary>
        class Mailbox
        {
            /// <summary>
            /// From, To, BatchID and Confirmed come before the document's own columns.
            /// </summary>
            public const int Meta = 4;
            public readonly DataTable Lines;
            readonly string senderColumn;

            public Mailbox(string name, string senderColumn, IEnumerable<DataColumn> columns)
            {
                this.senderColumn = senderColumn;
                Lines = new DataTable(name);
                Lines.Columns.Add("From");
                Lines.Columns.Add("To");
                Lines.Columns.Add("BatchID", typeof(Guid));
                Lines.Columns.Add("Confirmed", typeof(bool));
                foreach (DataColumn column in columns.ToList())
                    Lines.Columns.Add(column.ColumnName, column.DataType);
            }

            public IEnumerable<DataRow> Rows
            {
                get { return Lines.Rows.Cast<DataRow>(); }
            }

            /// <summary>
            /// Each line goes to the user its toColumn names, who must be a user.
            /// </summary>
            public void Post(Exchange exchange, string from, DataTable lines, string toColumn)
            {
                foreach (DataRow line in lines.Rows)
                    exchange.Partner(line[toColumn].ToString());
                foreach (DataRow line in lines.Rows)
                    Add(from, line[toColumn].ToString(), line);
            }

            /// <summary>
            /// Adds or, where a line of the owner has the same key, updates it; a new or changed
            /// line waits for the next download.
            /// </summary>
            public void Keep(string owner, DataTable lines, string key)
            {
                foreach (DataRow line in lines.Rows)
                {
                    DataRow row = Rows.FirstOrDefault(r => (string)r["From"] == owner && r[key].Equals(line[key]));
                    if (row == null)
                        Add(owner, owner, line);
                    else if (lines.Columns.Cast<DataColumn>().Any(c => !row[c.ColumnName].Equals(line[c])))
                    {
                        foreach (DataColumn column in lines.Columns)
                            row[column.ColumnName] = line[column];
                        row["BatchID"] = DBNull.Value;
                        row["Confirmed"] = false;
                    }
                }
            }

            void Add(string from, string to, DataRow line)
            {
                foreach (DataColumn column in line.Table.Columns)
                    if (!Lines.Columns.Contains(column.ColumnName))
                        Lines.Columns.Add(column.ColumnName, column.DataType);
                DataRow row = Lines.NewRow();
                foreach (DataColumn column in line.Table.Columns)
                    row[column.ColumnName] = line[column];
                row["From"] = from;
                row["To"] = to;
                row["Confirmed"] = false;
                Lines.Rows.Add(row);
            }

            /// <summary>
            /// All the receiver's unconfirmed lines under one new BatchID.
            /// </summary>
            public DataTable Download(string to)
            {
                List<DataRow> rows = Rows.Where(r => (string)r["To"] == to && !(bool)r["Confirmed"]).ToList();
                Guid batch = Guid.NewGuid();
                foreach (DataRow row in rows)
                    row["BatchID"] = batch;
                return Table(rows, true);
            }

            public bool Confirm(Guid batch)
            {
                List<DataRow> rows = Rows.Where(r => r["BatchID"].Equals(batch)).ToList();
                foreach (DataRow row in rows)
                    row["Confirmed"] = true;
                return rows.Count > 0;
            }

            public DataTable Batch(string to, Guid batch)
            {
                return Table(Rows.Where(r => (string)r["To"] == to && r["BatchID"].Equals(batch)), true);
            }

            public DataTable Find(string to, string from, string numberColumn, string number)
            {
                return Table(Rows.Where(r => (string)r["To"] == to && (string)r["From"] == from && r[numberColumn].ToString() == number), true);
            }

            public DataTable Sent(string from)
            {
                return Table(Rows.Where(r => (string)r["From"] == from), false);
            }

            /// <summary>
            /// The lines with their BatchID; a receiver's view names the sender, a sender's view
            /// says whether each line was downloaded (confirmed).
            /// </summary>
            DataTable Table(IEnumerable<DataRow> rows, bool received)
            {
                DataTable table = new DataTable(Lines.TableName);
                table.Columns.Add("BatchID", typeof(Guid));
                if (received && senderColumn != null)
                    table.Columns.Add(senderColumn);
                for (int i = Meta; i < Lines.Columns.Count; i++)
                    table.Columns.Add(Lines.Columns[i].ColumnName, Lines.Columns[i].DataType);
                if (!received)
                    table.Columns.Add("Downloaded", typeof(bool));
                foreach (DataRow row in rows)
                {
                    DataRow copy = table.NewRow();
                    copy["BatchID"] = row["BatchID"];
                    for (int i = Meta; i < Lines.Columns.Count; i++)
                        copy[Lines.Columns[i].ColumnName] = row[i];
                    if (received && senderColumn != null)
                        copy[senderColumn] = row["From"];
                    if (!received)
                        copy["Downloaded"] = row["Confirmed"];
                    table.Rows.Add(copy);
                }
                return table;
            }
        }
    }
}
