/*
 * WebRunner objects are created inside the fixture's AppDomain, so the static globals they set and
 * the program classes they call see the configured server, not the test domain's state. Each
 * runner gets its own folder under the work folder with data, Log and Update subfolders. Results
 * come back as strings, which cross the domain boundary by value. WebTests share one fixture. Two
 * tests check that a serial and a licence key are refused without leaving registration state. The
 * other two stage a library on the server and locally, then check that an update is downloaded for
 * a newer server file and not for an equal version.
 */
using System;
using System.IO;
using Xunit;

namespace BlkRan.Tests
{
    // Runs inside the fixture's AppDomain.
    public class WebRunner : MarshalByRefObject
    {
        public void Setup(string szFolder)
        {
            // The Log folder is created under data, which becomes the program's data folder below.
            Directory.CreateDirectory(Path.Combine(szFolder, "data", "Log"));
            Directory.CreateDirectory(Path.Combine(szFolder, "Update"));
            // These are static globals of the web domain. Every runner shares that domain, so each
            // Setup call overwrites the values left by the previous runner.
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
            // Each call opens a fresh in-memory database holding only tb_environ, so the status
            // read afterwards comes from this check alone.
            clsSQLite.clsSQLite.sql_conn = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:");
            clsSQLite.clsSQLite.sql_conn.Open();
            new System.Data.SQLite.SQLiteCommand("create table tb_environ (status INT)", clsSQLite.clsSQLite.sql_conn).ExecuteNonQuery();
            string szEMail = "";
            // The e-mail is returned through the ref argument and is not used here.
            clsRegister.clsRegister.RegisterType ret = new clsRegister.clsRegister().GetProdInformationFromSite(szSerialNo, "", false, ref szEMail);
            int dwStatus = 0;
            new clsSQLite.clsSQLite().GetStatusCode(ref dwStatus);
            // The format is result, stored status, genuine flag, then the serial in brackets, for
            // example "Error_WrongSerialNo 1 False []".
            return ret + " " + dwStatus + " " + clsGlobal.clsGlobal.g_IsGenuine + " [" + clsGlobal.clsGlobal.g_SerialNo + "]";
        }

        public string LinkLicenseKey(string szSerialNo, string szLicenseKey)
        {
            clsRegister.clsRegister.LicenseType ret = new clsRegister.clsRegister().SetLinkLicenseKey(szSerialNo, szLicenseKey);
            // The format is result, genuine flag, then the linked licence key in brackets.
            return ret + " " + clsGlobal.clsGlobal.g_IsGenuine + " [" + clsGlobal.clsGlobal.g_Link_LicenseKey + "]";
        }

        public bool CheckVersionUp()
        {
            return new clsVersionUp.clsVersionUp().CheckVersionUp();
        }
    }

    public class WebTests : IClassFixture<WebServerFixture>
    {
        /// <summary>
        /// xUnit creates one fixture for this class and hands it to every test instance, so all
        /// four tests share the server and the domain.
        /// </summary>
        private readonly WebServerFixture fixture;

        public WebTests(WebServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SerialIsRefusedAndNothingIsRegistered()
        {
            string szResult = fixture.NewRunner("serial").CheckSerial("AB12C-DE34F-GH56I-JK78L");
            // A refused serial leaves status 1, not genuine, and no stored serial.
            Assert.Equal("Error_WrongSerialNo 1 False []", szResult);
        }

        [Fact]
        public void LicenseKeyIsRefused()
        {
            string szResult = fixture.NewRunner("key").LinkLicenseKey("AB12C-DE34F-GH56I-JK78L", "LK123-45678-90ABC");
            // A refused key leaves the program not genuine, with no linked key.
            Assert.Equal("Error_WrongLicenseKey False []", szResult);
        }

        // The server offers {programdata}\sub\lib.dll with Newtonsoft.Json.dll's file version.
        private string PrepareVersionUp(string szName, string szLocalSource)
        {
            string szBin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(fixture.szUpdateFolder, "programdata", "sub"));
            // The server copy sits under update\programdata\sub, mirroring the runner's
            // programdata\sub\lib.dll.
            File.Copy(Path.Combine(szBin, "Newtonsoft.Json.dll"), Path.Combine(fixture.szUpdateFolder, "programdata", "sub", "lib.dll"), true);
            string szLocal = Path.Combine(fixture.szWorkFolder, szName, "programdata", "sub");
            Directory.CreateDirectory(szLocal);
            // The local lib.dll takes its file version from the chosen source DLL.
            File.Copy(Path.Combine(szBin, szLocalSource), Path.Combine(szLocal, "lib.dll"), true);
            // This is the runner's Update folder, which Setup makes the download folder.
            return Path.Combine(fixture.szWorkFolder, szName, "Update");
        }

        [Fact]
        public void NewerServerFileIsDownloadedAndRegistered()
        {
            // The local copy comes from DotNetZip.dll, and the test expects the server's file to
            // be treated as newer.
            string szDownload = PrepareVersionUp("newer", "DotNetZip.dll");
            Assert.True(fixture.NewRunner("newer").CheckVersionUp());
            // The download is kept as lib.dll.zip in the download folder.
            Assert.True(File.Exists(Path.Combine(szDownload, "lib.dll.zip")));
            // The kernel32 stand-in records a delayed MoveFileEx in $TMPDIR/PendingFileRenameOperations.txt.
            string szTmp = Environment.GetEnvironmentVariable("TMPDIR");
            // This falls back to /tmp when TMPDIR is unset or empty.
            string szPending = Path.Combine(string.IsNullOrEmpty(szTmp) ? "/tmp" : szTmp, "PendingFileRenameOperations.txt");
            string szLocal = Path.Combine(fixture.szWorkFolder, "newer", "programdata", "sub", "lib.dll");
            // Expected record: the unpacked lib.dll in the download folder, a tab, the local
            // target path, a tab, then 13.
            Assert.Contains(Path.Combine(szDownload, "lib.dll") + "\t" + szLocal + "\t13", File.ReadAllText(szPending));
        }

        [Fact]
        public void EqualVersionIsNotDownloaded()
        {
            string szDownload = PrepareVersionUp("equal", "Newtonsoft.Json.dll");
            Assert.True(fixture.NewRunner("equal").CheckVersionUp());
            // With equal versions the download folder stays empty, yet CheckVersionUp still
            // returns true.
            Assert.Empty(Directory.GetFiles(szDownload));
        }
    }
}
