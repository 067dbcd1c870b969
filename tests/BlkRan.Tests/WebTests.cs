using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace BlkRan.Tests
{
    // Starts stubs/server/server.py on a free loopback port with its own update folder. The program's
    // classes run in an AppDomain whose .config carries WebServerBase (as BlkRan.exe.config does), so
    // clsWEB reaches that server.
    public class WebServerFixture : IDisposable
    {
        public readonly string szWorkFolder;
        public readonly string szUpdateFolder;
        private readonly Process procServer;
        private readonly AppDomain domWeb;

        public WebServerFixture()
        {
            szWorkFolder = Path.Combine(Path.GetTempPath(), "blkran-web-" + Guid.NewGuid().ToString("N"));
            szUpdateFolder = Path.Combine(szWorkFolder, "update");
            Directory.CreateDirectory(szUpdateFolder);

            string szDir = AppDomain.CurrentDomain.BaseDirectory;
            while (File.Exists(Path.Combine(szDir, "stubs", "server", "server.py")) == false)
            {
                szDir = Path.GetDirectoryName(szDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                "\"" + Path.Combine(szDir, "stubs", "server", "server.py") + "\" --port 0 --update \"" + szUpdateFolder + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            procServer = Process.Start(psi);
            string szLine = procServer.StandardOutput.ReadLine();
            string szBase = szLine.Substring(szLine.IndexOf("http://"));

            string szOwnConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument doc = File.Exists(szOwnConfig) ? XDocument.Load(szOwnConfig) : new XDocument(new XElement("configuration"));
            doc.Root.AddFirst(new XElement("appSettings",
                new XElement("add", new XAttribute("key", "WebServerBase"), new XAttribute("value", szBase))));
            string szConfig = Path.Combine(szWorkFolder, "web.config");
            doc.Save(szConfig);

            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = szConfig;
            domWeb = AppDomain.CreateDomain("web", null, setup);
        }

        public WebRunner NewRunner(string szName)
        {
            WebRunner runner = (WebRunner)domWeb.CreateInstanceAndUnwrap(typeof(WebRunner).Assembly.FullName, typeof(WebRunner).FullName);
            runner.Setup(Path.Combine(szWorkFolder, szName));
            return runner;
        }

        public void Dispose()
        {
            AppDomain.Unload(domWeb);
            procServer.Kill();
            procServer.WaitForExit();
            Directory.Delete(szWorkFolder, true);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\dalmeTix\\BlkRan.Tests", false);
        }
    }

    // Runs inside the fixture's AppDomain.
    public class WebRunner : MarshalByRefObject
    {
        public void Setup(string szFolder)
        {
            Directory.CreateDirectory(Path.Combine(szFolder, "data", "Log"));
            Directory.CreateDirectory(Path.Combine(szFolder, "Update"));
            clsGlobal.clsGlobal.g_ProductType = clsGlobal.clsGlobal.ProdID_BlockRansom;
            clsGlobal.clsGlobal.g_ProgramDataProdFolder = Path.Combine(szFolder, "data");
            clsGlobal.clsGlobal.g_ProgramDataFolder = Path.Combine(szFolder, "programdata");
            clsGlobal.clsGlobal.g_DownloadFolder = Path.Combine(szFolder, "Update");
            clsGlobal.clsGlobal.g_IsAdminGroup = true;
            clsGlobal.clsGlobal.g_IsAdmin = true;
            clsGlobal.clsGlobal.g_RegistryKey = "dalmeTix\\BlkRan.Tests";
        }

        // Result of the registration check, the status it stored, and the licence state after it.
        public string CheckSerial(string szSerialNo)
        {
            clsSQLite.clsSQLite.sql_conn = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:");
            clsSQLite.clsSQLite.sql_conn.Open();
            new System.Data.SQLite.SQLiteCommand("create table tb_environ (status INT)", clsSQLite.clsSQLite.sql_conn).ExecuteNonQuery();
            string szEMail = "";
            clsRegister.clsRegister.RegisterType ret = new clsRegister.clsRegister().GetProdInformationFromSite(szSerialNo, "", false, ref szEMail);
            int dwStatus = 0;
            new clsSQLite.clsSQLite().GetStatusCode(ref dwStatus);
            return ret + " " + dwStatus + " " + clsGlobal.clsGlobal.g_IsGenuine + " [" + clsGlobal.clsGlobal.g_SerialNo + "]";
        }

        public string LinkLicenseKey(string szSerialNo, string szLicenseKey)
        {
            clsRegister.clsRegister.LicenseType ret = new clsRegister.clsRegister().SetLinkLicenseKey(szSerialNo, szLicenseKey);
            return ret + " " + clsGlobal.clsGlobal.g_IsGenuine + " [" + clsGlobal.clsGlobal.g_Link_LicenseKey + "]";
        }

        public bool CheckVersionUp()
        {
            return new clsVersionUp.clsVersionUp().CheckVersionUp();
        }
    }

    public class WebTests : IClassFixture<WebServerFixture>
    {
        private readonly WebServerFixture fixture;

        public WebTests(WebServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SerialIsRefusedAndNothingIsRegistered()
        {
            string szResult = fixture.NewRunner("serial").CheckSerial("AB12C-DE34F-GH56I-JK78L");
            Assert.Equal("Error_WrongSerialNo 1 False []", szResult);
        }

        [Fact]
        public void LicenseKeyIsRefused()
        {
            string szResult = fixture.NewRunner("key").LinkLicenseKey("AB12C-DE34F-GH56I-JK78L", "LK123-45678-90ABC");
            Assert.Equal("Error_WrongLicenseKey False []", szResult);
        }

        // The server offers {programdata}\sub\lib.dll with Newtonsoft.Json.dll's file version.
        private string PrepareVersionUp(string szName, string szLocalSource)
        {
            string szBin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(fixture.szUpdateFolder, "programdata", "sub"));
            File.Copy(Path.Combine(szBin, "Newtonsoft.Json.dll"), Path.Combine(fixture.szUpdateFolder, "programdata", "sub", "lib.dll"), true);
            string szLocal = Path.Combine(fixture.szWorkFolder, szName, "programdata", "sub");
            Directory.CreateDirectory(szLocal);
            File.Copy(Path.Combine(szBin, szLocalSource), Path.Combine(szLocal, "lib.dll"), true);
            return Path.Combine(fixture.szWorkFolder, szName, "Update");
        }

        [Fact]
        public void NewerServerFileIsDownloadedAndRegistered()
        {
            string szDownload = PrepareVersionUp("newer", "DotNetZip.dll");
            Assert.True(fixture.NewRunner("newer").CheckVersionUp());
            Assert.True(File.Exists(Path.Combine(szDownload, "lib.dll.zip")));
            // The kernel32 stand-in records a delayed MoveFileEx in $TMPDIR/PendingFileRenameOperations.txt.
            string szTmp = Environment.GetEnvironmentVariable("TMPDIR");
            string szPending = Path.Combine(string.IsNullOrEmpty(szTmp) ? "/tmp" : szTmp, "PendingFileRenameOperations.txt");
            string szLocal = Path.Combine(fixture.szWorkFolder, "newer", "programdata", "sub", "lib.dll");
            Assert.Contains(Path.Combine(szDownload, "lib.dll") + "\t" + szLocal + "\t13", File.ReadAllText(szPending));
        }

        [Fact]
        public void EqualVersionIsNotDownloaded()
        {
            string szDownload = PrepareVersionUp("equal", "Newtonsoft.Json.dll");
            Assert.True(fixture.NewRunner("equal").CheckVersionUp());
            Assert.Empty(Directory.GetFiles(szDownload));
        }
    }
}
