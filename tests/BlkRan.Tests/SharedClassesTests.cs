/*
 * Checks shared helpers of the program against a scratch folder under the temp path: file and
 * folder classification, parent-folder splitting, INI profile writes and reads, a string
 * encryption round trip, and dated log lines. The constructor creates a uniquely named folder for
 * each test instance, and Dispose removes it, so tests don't see each other's files. The log test
 * points the static data-folder global at the scratch folder and restores it in finally, because
 * other tests read that same static.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace BlkRan.Tests
{
    public class SharedClassesTests : IDisposable
    {
        private readonly string szTempFolder;

        public SharedClassesTests()
        {
            // The "N" format gives 32 hex digits without hyphens. xUnit builds a new instance for
            // each test, so each test gets a fresh folder.
            szTempFolder = Path.Combine(Path.GetTempPath(), "BlkRanShared_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(szTempFolder);
        }

        public void Dispose()
        {
            // The delete is recursive, and any exception is swallowed so that a locked or already
            // removed folder never makes Dispose throw.
            try { Directory.Delete(szTempFolder, true); } catch (Exception) { }
        }

        [Fact]
        public void IsFileOrFolder_TellsFileFolderDrivePatternAndMissing()
        {
            string szFile = Path.Combine(szTempFolder, "a.txt");
            File.WriteAllText(szFile, "x");
            clsComFile.main refComFile = new clsComFile.main();

            Assert.Equal(clsComFile.main.FileFolderType.File, refComFile.IsFileOrFolder(szFile));
            Assert.Equal(clsComFile.main.FileFolderType.Folder, refComFile.IsFileOrFolder(szTempFolder));
            // GetPathRoot of the temp folder gives its drive root, for example C:\ for a folder on
            // drive C.
            Assert.Equal(clsComFile.main.FileFolderType.Drive, refComFile.IsFileOrFolder(Path.GetPathRoot(szTempFolder)));
            // The a.txt written above matches *.txt, yet the expected answer is Pattern, not File.
            Assert.Equal(clsComFile.main.FileFolderType.Pattern, refComFile.IsFileOrFolder(Path.Combine(szTempFolder, "*.txt")));
            // A path that doesn't exist yields Error.
            Assert.Equal(clsComFile.main.FileFolderType.Error, refComFile.IsFileOrFolder(Path.Combine(szTempFolder, "missing")));
        }

        [Fact]
        public void GetFolderSplit_GivesParentsWithoutDriveRoot()
        {
            clsComFile.main refComFile = new clsComFile.main();

            // Trace: for C:\A\B\C\ the expected result lists the ancestors C:\A and C:\A\B joined
            // by "|". It leaves out both the drive root C:\ and C:\A\B\C itself.
            Assert.Equal("C:\\A|C:\\A\\B", refComFile.GetFolderSplit("C:\\A\\B\\C\\"));
            // A folder directly under the root has no ancestor except the root, so the result is
            // empty.
            Assert.Equal("", refComFile.GetFolderSplit("C:\\Data"));
        }

        [Fact]
        public void PrivateProfileString_WriteReplaceThenRead()
        {
            string szIni = Path.Combine(szTempFolder, "Option.ini");
            clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "0", szIni);
            clsCommon.main.WritePrivateProfileString("Other", "Key", "other", szIni);
            // Writing the same key a second time must replace its value, not add a line.
            clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "1", szIni);

            StringBuilder sbValue = new StringBuilder(16);
            // Section and key are given in lower case, so the read must match without regard to
            // case to return 1 rather than the default.
            clsCommon.main.GetPrivateProfileString("option", "notshownagain", "default", sbValue, sbValue.Capacity, szIni);
            Assert.Equal("1", sbValue.ToString());

            // A key that was never written returns the supplied default. The reused buffer shows
            // that the earlier "1" is overwritten.
            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Ransom", "0", sbValue, sbValue.Capacity, szIni);
            Assert.Equal("0", sbValue.ToString());

            // One key per line: the replaced key is not written twice.
            Assert.Single(Array.FindAll(File.ReadAllLines(szIni), s => s.StartsWith("NotShownAgain")));
        }

        [Fact]
        public void EncryptString_DecryptsBackAndRejectsOtherText()
        {
            clsCommon.main refCommon = new clsCommon.main();
            // A JSON product-info record is used as the plain text.
            string szProdInfo = "{ \"SerialNo\" : \"ABCDE-FGHIJ-KLMNO-PQRST\",  \"IsGenuine\" : 0,  \"EMail\" : \"a@b.com\" }";

            string szEncrypted = refCommon.EncryptString(szProdInfo);

            Assert.NotEqual(szProdInfo, szEncrypted);
            Assert.Equal(szProdInfo, refCommon.DecryptString(szEncrypted));
            // Text that EncryptString did not produce decrypts to an empty string instead of
            // throwing.
            Assert.Equal("", refCommon.DecryptString("not encrypted"));
        }

        [Fact]
        public void WriteLogFile_AppendsDatedLine()
        {
            // The Log folder is built from this static global. It is redirected here and restored
            // in finally, even when an assert fails.
            string szOldFolder = clsGlobal.clsGlobal.g_ProgramDataProdFolder;
            clsGlobal.clsGlobal.g_ProgramDataProdFolder = szTempFolder;
            try
            {
                clsLog.main refLog = new clsLog.main();
                refLog.WriteLogFile("first line", clsLog.main.LogType.Information);
                refLog.WriteLogFile("second line", clsLog.main.LogType.Error);

                // Both calls must append to one file under Log.
                string[] arrFiles = Directory.GetFiles(szTempFolder + "\\Log");
                Assert.Single(arrFiles);
                string[] arrLines = File.ReadAllLines(arrFiles[0]);
                Assert.Equal(2, arrLines.Length);
                Assert.EndsWith("[Error] second line", arrLines[1]);
                // The second line begins with today's date as yyyy-MM-dd and ends with the log
                // type in brackets, followed by the message.
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), arrLines[1]);
            }
            finally
            {
                clsGlobal.clsGlobal.g_ProgramDataProdFolder = szOldFolder;
            }
        }
    }
}
