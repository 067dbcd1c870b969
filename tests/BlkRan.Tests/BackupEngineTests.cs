/*
 * Runs the backup engine (clsWipe.Main) against real temporary folders and checks its return code,
 * which files it copies and which rows it logs. Each test gets a runner created inside a separate
 * AppDomain that the class fixture owns. The runner takes the main form's place as the engine's
 * callback target and puts a fresh in-memory SQLite connection in the engine's static slot. It
 * then calls the engine and folds the ref outputs, the callback messages and the log rows into one
 * string, which the tests compare whole. Each test works in its own GUID-named temporary folder,
 * deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace BlkRan.Tests
{
    // The engine runs in an AppDomain of its own, so its statics (the shared database connection)
    // are not touched by other test classes.
    public class BackupDomainFixture : IDisposable
    {
        /// <summary>
        /// Created together with the fixture; xUnit builds one fixture for the test class and
        /// disposes it after the class's last test.
        /// </summary>
        private readonly AppDomain domBackup = AppDomain.CreateDomain("backup", null, new AppDomainSetup
        {
            // Not shadow-copied, so BlkRan.exe keeps its .config (dllmap) and the native stand-ins beside it.
            ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
            ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile
        });

        /// <summary>
        /// BackupRunner derives from MarshalByRefObject, so the object is created in the backup
        /// domain and the caller gets a proxy. Every call on it, and every static it sets, runs in
        /// that domain.
        /// </summary>
        public BackupRunner NewRunner()
        {
            return (BackupRunner)domBackup.CreateInstanceAndUnwrap(typeof(BackupRunner).Assembly.FullName, typeof(BackupRunner).FullName);
        }

        public void Dispose()
        {
            // Unloading discards the engine's statics, including the connection, once the class's
            // tests are done.
            AppDomain.Unload(domBackup);
        }
    }

    // Stands in for the main form: collects the engine's MyBackupMessage calls.
    public class BackupRunner : MarshalByRefObject, JaldeRel.IMyBackupInterface
    {
        /// <summary>
        /// Callback values in order of arrival, each followed by a space; StartBackup trims the
        /// last one.
        /// </summary>
        private string szMessages = "";
        /// <summary>
        /// Set by StartBackup before the engine runs, so the callback can cancel the run it belongs
        /// to.
        /// </summary>
        private clsWipe.Main refWipe;
        private bool bCancelAtDisplay = false;

        public void CancelAtDisplay()
        {
            bCancelAtDisplay = true;
        }

        public void MyBackupMessage(JaldeRel.MyBackupType GetValue)
        {
            // Enum formatting gives the member name, so a run that warns about size and then
            // starts copying yields "Maximumsize Display ".
            szMessages += GetValue + " ";
            // As the Cancel button would: Display comes when copying starts.
            if (GetValue == JaldeRel.MyBackupType.Display && bCancelAtDisplay)
            {
                refWipe.CancelBackupFile();
            }
        }

        // "return total copied lastError | messages", then the tb_backup rows "source>backup".
        public string StartBackup(string szSource, string szBackup, string[] arrExt, bool bBasedOnAllow, long dwMaxSize)
        {
            // ":memory:" gives each new connection an empty database, so the rows read back
            // afterwards come from this run only.
            clsSQLite.clsSQLite.sql_conn = new SQLiteConnection("Data Source=:memory:");
            clsSQLite.clsSQLite.sql_conn.Open();
            new SQLiteCommand("create table tb_backup (actiontype INT, source TEXT, backup TEXT, process TEXT, backupdate TEXT)", clsSQLite.clsSQLite.sql_conn).ExecuteNonQuery();

            long dwCopySize = 0, dwBackupSize = 0, dwCopySize_Total = 0, dwBackupSize_Total = 0;
            int iLastError = 0;
            refWipe = new clsWipe.Main(this);
            // The engine fills four size counters and the last error through ref; only the first
            // two counters and the error go into the result.
            int iRet = refWipe.StartBackupFile(new List<string> { szSource }, new List<string>(arrExt), szBackup, bBasedOnAllow, dwMaxSize,
                                                              ref dwCopySize, ref dwBackupSize, ref dwCopySize_Total, ref dwBackupSize_Total, ref iLastError);
            // Example: three files copied with no error give "1 3 3 0 | Display"; a run with no
            // callbacks ends in "| " with nothing after it.
            string szResult = iRet + " " + dwCopySize + " " + dwBackupSize + " " + iLastError + " | " + szMessages.Trim();

            // Sorted by source so the expected string does not depend on the order in which the
            // engine walks folders.
            SQLiteDataReader reader = new SQLiteCommand("select source, backup from tb_backup order by source", clsSQLite.clsSQLite.sql_conn).ExecuteReader();
            while (reader.Read())
            {
                szResult += "\n" + reader["source"] + ">" + reader["backup"];
            }
            reader.Close();
            // Closing discards the in-memory database; the static still holds the closed
            // connection until the next StartBackup replaces it.
            clsSQLite.clsSQLite.sql_conn.Close();
            return szResult;
        }

        public void SetWindowsFolder(string szFolder)
        {
            // The value stays in the backup domain's static after the call, so a test that sets it
            // must put "" back.
            clsGlobal.clsGlobal.g_WindowsFolder = szFolder;
        }

        public string EachFileBackUp(string szSource, string szBackup)
        {
            string szBackupFile = "";
            int iSts = -1;
            // A new engine per call, reporting to this runner; the result reads as the returned
            // bool, the status and the backup path, separated by spaces.
            bool bResult = new clsWipe.Main(this).EachFileBackUp(szSource, szBackup, ref szBackupFile, ref iSts);
            return bResult + " " + iSts + " " + szBackupFile;
        }
    }

    /// <summary>
    /// The fixture is shared by every test here, so statics set through one test's runner are still
    /// present for the next.
    /// </summary>
    public class BackupEngineTests : IClassFixture<BackupDomainFixture>, IDisposable
    {
        /// <summary>
        /// libc's symlink returns 0 on success and -1 on failure.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string szTarget, string szLinkPath);

        private readonly BackupRunner runner;
        /// <summary>
        /// xUnit constructs the class anew for each test, so each test gets its own GUID root.
        /// </summary>
        private readonly string szRoot = Path.Combine(Path.GetTempPath(), "blkran-backup-" + Guid.NewGuid().ToString("N"));
        private readonly string szSource;
        private readonly string szBackup;

        public BackupEngineTests(BackupDomainFixture fixture)
        {
            // A new runner per test starts with no messages and the cancel flag off; the domain
            // and its statics are reused.
            runner = fixture.NewRunner();
            szSource = Path.Combine(szRoot, "src");
            szBackup = Path.Combine(szRoot, "bk");
            Directory.CreateDirectory(szSource);
        }

        public void Dispose()
        {
            Directory.Delete(szRoot, true);
        }

        private string Source(string szName, int iSize)
        {
            string szPath = Path.Combine(szSource, szName);
            Directory.CreateDirectory(Path.GetDirectoryName(szPath));
            // WriteAllText writes ASCII 'x' as one byte each (UTF-8 without BOM), so the file is
            // exactly iSize bytes, which the size-limit test relies on.
            File.WriteAllText(szPath, new string('x', iSize));
            return szPath;
        }

        // Where the backup of a source file goes: its whole path under the backup folder.
        private string BackupOf(string szPath)
        {
            // Path.Combine returns its second argument unchanged when that argument is rooted, so
            // the leading '/' is trimmed first; e.g. "/tmp/r/bk" and "/tmp/r/src/a.txt" give
            // "/tmp/r/bk/tmp/r/src/a.txt".
            return Path.Combine(szBackup, szPath.TrimStart('/'));
        }

        [Fact]
        public void DenyList_CopiesNestedFoldersButTheDeniedExtension_AndLogsWhatWasCopied()
        {
            string szA = Source("a.txt", 5);
            string szB = Source("sub/b.doc", 6);
            string szC = Source("sub/deep/c.txt", 7);
            string szX = Source("sub/x.TMP", 8);

            // Deny list "tmp" with no size limit; x.TMP is still left out, so the extension match
            // ignores case.
            string szResult = runner.StartBackup(szSource, szBackup, new[] { "tmp" }, false, 0);

            Assert.Equal("1 3 3 0 | Display\n" + szA + ">" + BackupOf(szA) + "\n" + szB + ">" + BackupOf(szB) + "\n" + szC + ">" + BackupOf(szC), szResult);
            Assert.Equal("xxxxxxx", File.ReadAllText(BackupOf(szC)));
            Assert.False(File.Exists(BackupOf(szX)));
        }

        [Fact]
        public void AllowList_CopiesOnlyTheListedExtensions()
        {
            Source("a.txt", 5);
            string szB = Source("sub/b.doc", 6);

            // The allow entry is written "*.doc" here and a bare extension elsewhere; the engine
            // selects b.doc by it.
            string szResult = runner.StartBackup(szSource, szBackup, new[] { "*.doc" }, true, 0);

            Assert.Equal("1 1 1 0 | Display\n" + szB + ">" + BackupOf(szB), szResult);
        }

        [Fact]
        public void AllowList_WithNoMatchingFile_ReportsNothingToBackUp()
        {
            Source("a.txt", 5);

            // Nothing matches, so the engine returns 4 with zero counts, no callbacks and no log
            // rows.
            Assert.Equal("4 0 0 0 | ", runner.StartBackup(szSource, szBackup, new[] { "doc" }, true, 0));
        }

        [Fact]
        public void FileOverTheMaximumSize_IsLeftOutAndReported()
        {
            string szSmall = Source("small.txt", 10);
            string szBig = Source("big.txt", 11);

            // Limit 10: the 10-byte file is copied and the 11-byte one is not, so a size equal to
            // the limit passes; the Maximumsize callback arrives before Display.
            string szResult = runner.StartBackup(szSource, szBackup, new string[0], false, 10);

            Assert.Equal("1 1 1 0 | Maximumsize Display\n" + szSmall + ">" + BackupOf(szSmall), szResult);
            Assert.False(File.Exists(BackupOf(szBig)));
        }

        [Fact]
        public void WindowsFolderAndTheBackupFolderItself_AreNotBackedUp()
        {
            string szA = Source("a.txt", 5);
            Source("Windows/system.ini", 6);
            Source("bk/old.txt", 7);
            string szInnerBackup = Path.Combine(szSource, "bk");
            // Lower-case "windows" while the folder on disk is "Windows": it is still skipped, so
            // that match ignores case. The backup folder lies inside the source, and its old.txt
            // is not copied either.
            runner.SetWindowsFolder(Path.Combine(szSource, "windows"));
            try
            {
                string szResult = runner.StartBackup(szSource, szInnerBackup, new string[0], false, 0);

                // The backup goes under src/bk here, so the expected path is built from
                // szInnerBackup rather than BackupOf.
                Assert.Equal("1 1 1 0 | Display\n" + szA + ">" + Path.Combine(szInnerBackup, szA.TrimStart('/')), szResult);
            }
            finally
            {
                // Restored in finally because the static outlives this test in the shared domain.
                runner.SetWindowsFolder("");
            }
        }

        [Fact]
        public void CancelWhenCopyingStarts_CopiesAndLogsNothing()
        {
            string szA = Source("a.txt", 5);
            runner.CancelAtDisplay();

            // Cancelled at Display: one file counted, none copied, return code 3, and no log rows.
            Assert.Equal("3 1 0 0 | Display", runner.StartBackup(szSource, szBackup, new string[0], false, 0));
            Assert.False(File.Exists(BackupOf(szA)));
        }

        [Fact]
        public void FileThatCannotBeRead_IsSkipped_TheOthersAreCopied_AndTheErrorReturned()
        {
            string szGood = Source("good.txt", 5);
            // A link to a missing file is listed but cannot be opened (ERROR_FILE_NOT_FOUND).
            Assert.Equal(0, symlink(Path.Combine(szRoot, "missing.txt"), Path.Combine(szSource, "lost.txt")));

            // The dangling link is listed, so two files are counted and one is copied. The run
            // returns 7 and reports error 2, and good.txt is still copied and logged.
            string szResult = runner.StartBackup(szSource, szBackup, new string[0], false, 0);

            Assert.Equal("7 2 1 2 | Display\n" + szGood + ">" + BackupOf(szGood), szResult);
        }

        [Fact]
        public void EachFileBackUp_CopiesOneFileAndReturnsItsBackupPath()
        {
            string szA = Source("a.txt", 5);

            Assert.Equal("True 0 " + BackupOf(szA), runner.EachFileBackUp(szA, szBackup));
            Assert.Equal("xxxxx", File.ReadAllText(BackupOf(szA)));
            // For a missing source the call returns False with status 2, yet still gives the
            // backup path it would have used.
            Assert.Equal("False 2 " + BackupOf(szA + ".gone"), runner.EachFileBackUp(szA + ".gone", szBackup));
        }
    }
}
