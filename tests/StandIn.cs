using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EDE2.Tests
{
    /// <summary>
    /// Starts the stand-in exchange (stubs/) under mono on a fixed loopback port before the tests
    /// of the "Exchange" collection and stops it after them; keeps what it prints.
    /// </summary>
    public class StandIn : IDisposable
    {
        public const string Url = "http://127.0.0.1:8731/";
        public const string Developer = "DEV01";
        public const string Chemist = "CHEM01", ChemistPassword = "chem01";
        public const string Distributor = "DIST01", DistributorPassword = "dist01";
        public const string Distributor2 = "DIST02", Distributor2Password = "dist02";

        /// <summary>
        /// The library's URL settings, which the classes without ServiceUrl use.
        /// </summary>
        public static SettingsBase Settings => (SettingsBase)typeof(Orders).Assembly.GetType("EDE2.Properties.Settings").GetProperty("Default").GetValue(null);

        readonly Process process;
        readonly List<string> output = new List<string>();

        public StandIn()
        {
            // Mono's settings provider reads the entry assembly's config file, and the test host
            // has no entry assembly, so the URL settings of this project's App.config are handed
            // to the library's settings here.
            foreach (SettingElement setting in ((ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/EDE2.Properties.Settings")).Settings)
                Settings[setting.Name] = setting.Value.ValueXml.InnerText;

            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Stub.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + stub + "\" " + Url)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            });
            process.OutputDataReceived += (sender, e) => { lock (output) if (e.Data != null) output.Add(e.Data); };
            process.BeginOutputReadLine();
            for (int i = 0; i < 200 && !Printed("listening"); i++)
                Thread.Sleep(100);
            Assert.True(Printed("listening"), "the stand-in did not start");
        }

        public bool Printed(string text)
        {
            lock (output)
                return output.Any(line => line.Contains(text));
        }

        /// <summary>
        /// A new folder for the files a test writes and reads.
        /// </summary>
        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ede2-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string WriteFile(params string[] lines)
        {
            string file = Path.Combine(Folder(), "upload.txt");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>
        /// A number no other test uses, for documents that must not mix with earlier ones.
        /// </summary>
        public static string Unique(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("Exchange")]
    public class ExchangeCollection : ICollectionFixture<StandIn>
    {
    }
}
