/*
 * Tests Common's helpers on plain data, with no exchange running. Most tests build the same
 * one-row table with Table and compare what Common produces with fixed text or values. The CSV
 * test also runs Common in a second AppDomain, so that a different configuration file is in force
 * there.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace EDE2.Tests
{
    /// <summary>
    /// The rules of Common that need no server.
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// The Name value holds a line break; the CSV test expects it gone ("Paracetamol").
        /// </summary>
        static DataTable Table()
        {
            DataTable table = new DataTable("Lines");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Quantity", typeof(double));
            table.Columns.Add("Date", typeof(DateTime));
            table.Rows.Add("Para\ncetamol", 2.5, new DateTime(2026, 12, 31));
            return table;
        }

        [Fact]
        public void FilterTextDropsControlAndLatin1CharactersOnly()
        {
            // Expects U+0001, U+007F and U+00E9 to be removed, while U+0905, above the Latin-1
            // range, is kept along with the ASCII letters.
            Assert.Equal("ab\u0905c", Common.FilterText("a\u0001b\u00e9\u0905\u007fc"));
        }

        [Fact]
        public void WriteCSVUsesPipeWithoutDelimiterSettingAndTheSettingWhenGiven()
        {
            DataTable table = Table();
            table.Columns.Remove("Date");
            string file = Path.Combine(StandIn.Folder(), "lines.csv");

            // Expects a pipe between fields, CRLF between lines and no line ending after the last
            // row, with the same text returned and written to the file.
            Assert.Equal("Name|Quantity\r\nParacetamol|2.5", Common.WriteCSV(table, file));
            Assert.Equal("Name|Quantity\r\nParacetamol|2.5", File.ReadAllText(file));

            string config = Path.Combine(StandIn.Folder(), "delimiter.config");
            // The test expects WriteCSV to take its delimiter from the appSettings key delimiter
            // of the configuration file in force.
            File.WriteAllText(config, "<configuration><appSettings><add key=\"delimiter\" value=\";\" /></appSettings></configuration>");
            // A configuration file is fixed per AppDomain, so the setting can only be tried in a
            // new domain. ApplicationBase is the test's own folder, so the new domain can load the
            // same assemblies.
            AppDomain domain = AppDomain.CreateDomain("delimiter", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // DoCallBack cannot return a value, so WriteCSVInDomain hands its text back
                // through the domain's "csv" data slot.
                domain.DoCallBack(WriteCSVInDomain);
                Assert.Equal("Name;Quantity\r\nParacetamol;2.5", domain.GetData("csv"));
            }
            finally
            {
                // Unloading in finally stops the domain from outliving a failed assertion.
                AppDomain.Unload(domain);
            }
        }

        static void WriteCSVInDomain()
        {
            DataTable table = Table();
            table.Columns.Remove("Date");
            // The path is null, so only the returned text is checked.
            AppDomain.CurrentDomain.SetData("csv", Common.WriteCSV(table, null));
        }

        [Fact]
        public void WriteXMLFillsNullsAndWritesTheSchema()
        {
            DataTable table = Table();
            // The nulls leave all three columns DBNull, the case WriteXML must fill.
            table.Rows.Add(null, null, null);
            table.Rows.Add("\u0926\u0935\u093e", 1.0, new DateTime(2026, 12, 31));
            string file = Path.Combine(StandIn.Folder(), "sub", "lines.xml");

            string xml = Common.WriteXML(table, file);

            // WriteXML is expected to change the caller's table in place, giving the empty string,
            // 0.0 and DateTime.MinValue.
            Assert.Equal(string.Empty, table.Rows[1]["Name"]);
            Assert.Equal(0.0, table.Rows[1]["Quantity"]);
            Assert.Equal(DateTime.MinValue, table.Rows[1]["Date"]);
            Assert.Contains("<xs:schema", xml);
            // The non-ASCII name must appear as plain characters, not as character references.
            Assert.Contains("<Name>\u0926\u0935\u093e</Name>", xml);
            DataTable read = new DataTable();
            read.ReadXml(file);
            // ReadXml keeps Quantity as double only through the inline schema; an inferred schema
            // would make it a string column.
            Assert.Equal(typeof(double), read.Columns["Quantity"].DataType);
            Assert.Equal(3, read.Rows.Count);
        }

        [Fact]
        public void AdjustDSTimeZoneShiftsDatesToIndiaTimeOncePerCall()
        {
            DataTable table = Table();
            DateTime date = new DateTime(2026, 12, 31);
            // The shift is +5:30 less the machine's offset on that date. At UTC+1 it is 4:30, so
            // midnight becomes 04:30, and then 09:00 after the second call.
            TimeSpan shift = new TimeSpan(5, 30, 0) - TimeZone.CurrentTimeZone.GetUtcOffset(date);

            // AcceptChanges first, so the Unchanged check below shows that AdjustDSTimeZone
            // accepts its own edits.
            table.AcceptChanges();
            Common.AdjustDSTimeZone(table);
            Assert.Equal(date + shift, table.Rows[0]["Date"]);
            Assert.Equal(DataRowState.Unchanged, table.Rows[0].RowState);

            Common.AdjustDSTimeZone(table);
            Assert.Equal(date + shift + shift, table.Rows[0]["Date"]);
        }

        [Fact]
        public void ToBooleanReadsNumbersAndWords()
        {
            // The object casts select the object overload. Notably, a non-zero int is expected to
            // give true, but the double 1.5 gives false.
            Assert.True(Common.ToBoolean((object)"Yes"));
            Assert.True(Common.ToBoolean((object)"on"));
            Assert.False(Common.ToBoolean((object)"no"));
            Assert.True(Common.ToBoolean((object)3));
            Assert.False(Common.ToBoolean((object)0m));
            Assert.False(Common.ToBoolean((object)DBNull.Value));
            Assert.True(Common.ToBoolean((object)true));
            Assert.False(Common.ToBoolean((object)1.5));
        }

        [Fact]
        public void ConvertToBoolGivesFalseForZeroAndTrueForOtherNumbers()
        {
            // "1a" is neither a number nor a boolean word, so FormatException is expected.
            Assert.False(Common.ConvertToBool("0"));
            Assert.True(Common.ConvertToBool("1"));
            Assert.True(Common.ConvertToBool("TRUE"));
            Assert.Throws<FormatException>(() => Common.ConvertToBool("1a"));
        }
    }
}
