/*
 * Checks the clsElbenor driver wrapper against the native libFIntDrv.so and
 * clsCopyFile.FileRoutines.CopyFile against real files. Each driver test opens a session with
 * InitializeDriver, adds entries with AddPolicy and looks them up by their exact inclusion and
 * exclusion lists through Flt_AFP_GetEntryFromName; lookups return the entry's id or -1.
 * ReleasePolicy and TerminateDriver run in finally so entries do not leak into other tests. The
 * expected exclusion lists show that AddPolicy appends ProgramFolderPattern to the caller's
 * exclusions. The copy tests use a 300000-byte file in a unique temp folder that is deleted
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace BlkRan.Tests
{
    public class NativeTests
    {
        /// <summary>Reads back from the driver (stubs/native/FIntDrv.c) what clsElbenor wrote: the id of the entry with these lists, or -1.</summary>
        [DllImport("libFIntDrv.so", CharSet = CharSet.Unicode)]
        private static extern int Flt_AFP_GetEntryFromName(int lpSession, string sFileInc, string sFileExc);

        /// <summary>
        /// The program folder pattern AddPolicy is expected to append to every exclusion list,
        /// always written with a backslash.
        /// </summary>
        private static string ProgramFolderPattern
        {
            get { return Application.StartupPath + "\\*"; }
        }

        [Fact]
        public void ReleasePolicy_DeletesOnlyEntriesWhoseFolderMatches()
        {
            clsElbenor.clsElbenor refElbenor = new clsElbenor.clsElbenor();
            int iSession = refElbenor.InitializeDriver();
            // A usable session id is positive.
            Assert.True(iSession > 0);
            string szKeep = "Keep" + Guid.NewGuid().ToString("N");
            // GUID folder names keep entries from other runs from matching the release or the
            // lookups.
            string szDrop = "Drop" + Guid.NewGuid().ToString("N");
            string szKeepInc = "[test]|D:\\" + szKeep + "\\*";
            string szDropInc = "[test]|D:\\" + szDrop + "\\*";
            try
            {
                int idKeep = refElbenor.AddPolicy(iSession, clsElbenor.clsElbenor.G_OperationWriteCallback, szKeepInc, "|", "*", "", 1, true);
                int idDrop = refElbenor.AddPolicy(iSession, clsElbenor.clsElbenor.G_OperationWriteCallback, szDropInc, "|", "*", "", 1, true);
                // An exclusion of "|" adds nothing before the pattern, so the lookup uses
                // ProgramFolderPattern alone.
                Assert.Equal(idDrop, Flt_AFP_GetEntryFromName(iSession, szDropInc, ProgramFolderPattern));

                // Matching ignores case.
                Assert.True(refElbenor.ReleasePolicy(iSession, szDrop.ToUpperInvariant()));

                Assert.Equal(-1, Flt_AFP_GetEntryFromName(iSession, szDropInc, ProgramFolderPattern));
                Assert.Equal(idKeep, Flt_AFP_GetEntryFromName(iSession, szKeepInc, ProgramFolderPattern));
                // Nothing matches any longer, so a second release returns false.
                Assert.False(refElbenor.ReleasePolicy(iSession, szDrop));
            }
            finally
            {
                // Only the kept entry needs releasing; the dropped one is already gone.
                refElbenor.ReleasePolicy(iSession, szKeep);
                refElbenor.TerminateDriver(iSession);
            }
        }

        [Fact]
        public void ReleasePolicy_EmptyFolder_DeletesNothing()
        {
            clsElbenor.clsElbenor refElbenor = new clsElbenor.clsElbenor();
            int iSession = refElbenor.InitializeDriver();
            string szName = "Empty" + Guid.NewGuid().ToString("N");
            string szInc = "[test]|D:\\" + szName + "\\*";
            try
            {
                int id = refElbenor.AddPolicy(iSession, clsElbenor.clsElbenor.G_OperationReadOnly, szInc, "|", "*", "", 1, true);

                // An empty folder name matches no entry: the call returns false and the entry is
                // still found.
                Assert.False(refElbenor.ReleasePolicy(iSession, ""));
                Assert.Equal(id, Flt_AFP_GetEntryFromName(iSession, szInc, ProgramFolderPattern));
            }
            finally
            {
                refElbenor.ReleasePolicy(iSession, szName);
                refElbenor.TerminateDriver(iSession);
            }
        }

        /// <summary>
        /// Traces "|D:\X\*|": the leading "|" is dropped and one trailing "|" kept, giving
        /// "D:\X\*|" followed by the pattern; "D:\X\*" gains a "|" separator, and "|" alone leaves
        /// nothing before it.
        /// </summary>
        [Theory]
        [InlineData("|", "")]
        [InlineData("D:\\X\\*", "D:\\X\\*|")]
        [InlineData("|D:\\X\\*|", "D:\\X\\*|")]
        public void AddPolicy_ExcludesProgramFolder(string szFileExc, string szExpectedBefore)
        {
            clsElbenor.clsElbenor refElbenor = new clsElbenor.clsElbenor();
            int iSession = refElbenor.InitializeDriver();
            string szName = "Exc" + Guid.NewGuid().ToString("N");
            string szInc = "[test]|D:\\" + szName + "\\*";
            try
            {
                int id = refElbenor.AddPolicy(iSession, clsElbenor.clsElbenor.G_OperationReadOnly, szInc, szFileExc, "*", "", 1, true);

                Assert.True(id >= 0);
                Assert.Equal(id, Flt_AFP_GetEntryFromName(iSession, szInc, szExpectedBefore + ProgramFolderPattern));
            }
            finally
            {
                refElbenor.ReleasePolicy(iSession, szName);
                refElbenor.TerminateDriver(iSession);
            }
        }

        /// <summary>
        /// The fixed seed gives the same bytes each run, and the file's own folder lets the finally
        /// remove everything with a single recursive delete.
        /// </summary>
        private static string NewSourceFile(int nBytes)
        {
            string szFolder = Path.Combine(Path.GetTempPath(), "NativeTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(szFolder);
            byte[] arrData = new byte[nBytes];
            new Random(7).NextBytes(arrData);
            string szFile = Path.Combine(szFolder, "source.bin");
            File.WriteAllBytes(szFile, arrData);
            return szFile;
        }

        [Fact]
        public void CopyFile_CopiesWithProgress()
        {
            string szSource = NewSourceFile(300000);
            string szDestination = Path.Combine(Path.GetDirectoryName(szSource), "copy.bin");
            List<long> lstTransferred = new List<long>();
            long llTotal = 0;
            // Starting at -1 shows that CopyFile itself writes 0 on success.
            int dwErrorCode = -1;
            try
            {
                bool bRet = clsCopyFile.FileRoutines.CopyFile(new FileInfo(szSource), new FileInfo(szDestination), clsCopyFile.CopyFileOptions.None,
                    (source, destination, state, totalFileSize, totalBytesTransferred) =>
                    {
                        llTotal = totalFileSize;
                        lstTransferred.Add(totalBytesTransferred);
                        return clsCopyFile.CopyFileCallbackAction.Continue;
                    }, ref dwErrorCode);

                Assert.True(bRet);
                Assert.Equal(0, dwErrorCode);
                Assert.Equal(File.ReadAllBytes(szSource), File.ReadAllBytes(szDestination));
                Assert.Equal(300000L, llTotal);
                // More than two calls means progress is reported in several chunks, and the last
                // call reports the whole size.
                Assert.True(lstTransferred.Count > 2);
                Assert.Equal(300000L, lstTransferred[lstTransferred.Count - 1]);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(szSource), true);
            }
        }

        [Fact]
        public void CopyFile_CancelFromCallback_StopsAndRemovesCopy()
        {
            string szSource = NewSourceFile(300000);
            string szDestination = Path.Combine(Path.GetDirectoryName(szSource), "copy.bin");
            int nCalls = 0;
            // Starts at 0, so the 1235 below must come from CopyFile itself.
            int dwErrorCode = 0;
            try
            {
                bool bRet = clsCopyFile.FileRoutines.CopyFile(new FileInfo(szSource), new FileInfo(szDestination), clsCopyFile.CopyFileOptions.None,
                    (source, destination, state, totalFileSize, totalBytesTransferred) =>
                    {
                        nCalls++;
                        // The first call reports 0 bytes and continues; the next, after the first
                        // chunk, cancels, so exactly two calls are expected.
                        return totalBytesTransferred > 0 ? clsCopyFile.CopyFileCallbackAction.Cancel : clsCopyFile.CopyFileCallbackAction.Continue;
                    }, ref dwErrorCode);

                Assert.False(bRet);
                Assert.Equal(1235, dwErrorCode); // ERROR_REQUEST_ABORTED
                Assert.Equal(2, nCalls);
                // A cancelled copy must leave no partial destination file.
                Assert.False(File.Exists(szDestination));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(szSource), true);
            }
        }
    }
}
