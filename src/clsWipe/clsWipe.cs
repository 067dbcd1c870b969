using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace clsWipe
{
    /// <summary>
    /// The backup engine. StartBackupFile copies the files of the source folders into the backup
    /// folder, EachFileBackUp copies one file for the backup monitor's events. A backup keeps the
    /// full source path under the backup folder: C:\Docs\a.txt goes to [backup]\C\Docs\a.txt.
    /// </summary>
    public class Main
    {
        /// <summary>
        /// Action codes of the backup monitor's events, stored as tb_backup.actiontype, which the
        /// backup log reads back as clsCommon.CommVar.ActionType.
        /// </summary>
        public enum eActionType
        {
            WA_CREATE = (int)clsCommon.CommVar.ActionType.Create,
            WA_EXECUTE = (int)clsCommon.CommVar.ActionType.Write,
            WA_RENAME = (int)clsCommon.CommVar.ActionType.Rename
        }

        /// <summary>
        /// Set when a file was left out because its backup path is longer than MAX_PATH.
        /// </summary>
        public static bool g_IsTooLong = false;

        private const int MAX_PATH = 260;
        private const int ERROR_PATH_TOO_LONG = 111;
        private const int ERROR_FILENAME_EXCED_RANGE = 206;

        private clsLog.main refLog = new clsLog.main();
        private clsCommon.main refCommon = new clsCommon.main();
        private JaldeRel.IMyBackupInterface refOwner;
        private JaldeRel.frmBlockRansomMain refForm;

        private volatile bool bCancel = false;

        // Shared between the calling thread and the worker of StartBackupFile.
        private List<FileInfo> listFiles;
        private List<string[]> listBackupFiles;
        private volatile string szCurrentFile = "";
        private long dwTotalBytes = 0;
        private long dwDoneBytes = 0;
        private long dwCurrentFileBytes = 0;
        private int iCopyError = 0;
        private bool bCopyFailed = false;
        private bool bStopped = false;
        private bool bDiskFull = false;
        private bool bSkippedMaxSize = false;

        public Main(JaldeRel.IMyBackupInterface owner)
        {
            refOwner = owner;
            refForm = owner as JaldeRel.frmBlockRansomMain;
        }

        public void CancelBackupFile()
        {
            bCancel = true;
        }

        /// <summary>
        /// Copies every file of sourceDirectories into szBackupFolder. With bBasedOnAllow only the
        /// extensions in extFilter are copied, otherwise every extension but those. Files over
        /// dwMaxSize bytes (when above zero), in the system folder or in the backup folder are left
        /// out. Returns 1 done, 2 cancelled after some files were copied, 3 cancelled before any, 4
        /// nothing to copy, 6 not enough free space, 7 a copy failed (iLastError holds the system's
        /// error code; a full disk stops the run, other failures are skipped). dwCopySize is the
        /// number of files to copy, dwBackupSize the number copied, dwCopySize_Total the bytes to
        /// copy and dwBackupSize_Total the free bytes of the backup drive.
        /// </summary>
        public int StartBackupFile(List<string> sourceDirectories, List<string> extFilter, string szBackupFolder, bool bBasedOnAllow, long dwMaxSize,
                                   ref long dwCopySize, ref long dwBackupSize, ref long dwCopySize_Total, ref long dwBackupSize_Total, ref int iLastError)
        {
            bCancel = false;
            bDiskFull = false;
            bSkippedMaxSize = false;
            iCopyError = 0;
            bCopyFailed = false;
            bStopped = false;
            dwTotalBytes = 0;
            dwDoneBytes = 0;
            dwCurrentFileBytes = 0;
            szCurrentFile = "";
            listFiles = new List<FileInfo>();
            listBackupFiles = new List<string[]>();

            dwCopySize = 0;
            dwBackupSize = 0;
            dwCopySize_Total = 0;
            dwBackupSize_Total = 0;
            iLastError = 0;

            try
            {
                Directory.CreateDirectory(szBackupFolder);
            }
            catch (Exception e)
            {
                iLastError = 3; // ERROR_PATH_NOT_FOUND
                refLog.WriteLogFile(String.Format("[Error] Cannot create backup folder {0}. Message={1}", szBackupFolder, e.Message), clsLog.main.LogType.Error);
                return 7;
            }

            List<string> listExt = new List<string>();
            foreach (string szExt in extFilter)
            {
                // "doc", ".doc" and "*.doc" all become "doc"; "*" and "*.*" become "", which matches every file.
                listExt.Add(szExt.Trim().TrimStart('*', '.').ToLower());
            }

            // The files are gathered on a worker while the marquee keeps running.
            RunAndWait(delegate { GatherFiles(sourceDirectories, listExt, szBackupFolder, bBasedOnAllow, dwMaxSize); }, false);

            if (bSkippedMaxSize && refOwner != null)
            {
                refOwner.MyBackupMessage(JaldeRel.MyBackupType.Maximumsize);
            }

            if (bCancel) return 3;

            dwCopySize = listFiles.Count;
            dwCopySize_Total = dwTotalBytes;
            if (listFiles.Count == 0) return 4;

            ulong FreeBytesAvailable = 0;
            ulong TotalNumberOfBytes = 0;
            ulong TotalNumberOfFreeBytes = 0;
            if (refCommon.GetDiskFreeSpace(szBackupFolder, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes))
            {
                dwBackupSize_Total = (long)FreeBytesAvailable;
                if ((ulong)dwTotalBytes > FreeBytesAvailable)
                {
                    refLog.WriteLogFile(String.Format("[Error] Not enough space in {0}. Need={1} Free={2}", szBackupFolder, dwTotalBytes, FreeBytesAvailable), clsLog.main.LogType.Error);
                    return 6;
                }
            }

            // The list is gathered and copying starts: the form swaps the marquee for the progress bar.
            if (refOwner != null)
            {
                refOwner.MyBackupMessage(JaldeRel.MyBackupType.Display);
            }

            RunAndWait(delegate { CopyFiles(szBackupFolder); }, true);

            dwBackupSize = listBackupFiles.Count;
            iLastError = iCopyError;

            if (listBackupFiles.Count > 0)
            {
                RecordBackupLog();
            }

            if (bDiskFull) return 7;
            if (bStopped) return (dwBackupSize > 0) ? 2 : 3;
            if (bCopyFailed) return 7;
            return 1;
        }

        /// <summary>
        /// Backs up one file to its place under szBackupFolder. szBackupFile receives the backup
        /// path, iSts the system's error code of a failure (0 when it succeeds).
        /// </summary>
        public bool EachFileBackUp(string szSource, string szBackupFolder, ref string szBackupFile, ref int iSts)
        {
            iSts = 0;
            szBackupFile = GetBackupPath(szSource, szBackupFolder);

            if (szBackupFile.Length >= MAX_PATH)
            {
                g_IsTooLong = true;
                iSts = ERROR_FILENAME_EXCED_RANGE;
                refLog.WriteLogFile(String.Format("[Error] Backup path too long {0}", szBackupFile), clsLog.main.LogType.Error);
                return false;
            }

            if (!CopyOneFile(new FileInfo(szSource), szBackupFile, null, ref iSts))
            {
                return false;
            }
            return true;
        }

        private static string GetBackupPath(string szSource, string szBackupFolder)
        {
            // "C:\Docs\a.txt" keeps "C\Docs\a.txt", "\\server\share\a.txt" keeps "server\share\a.txt".
            string szRelative = szSource.Replace(":", "").TrimStart('\\', '/');
            return Path.Combine(szBackupFolder, szRelative);
        }

        private static bool IsUnder(string szPath, string szFolder)
        {
            if (szFolder == null || szFolder.Length == 0) return false;
            string szParent = szFolder.TrimEnd('\\', '/');
            if (!szPath.StartsWith(szParent, StringComparison.OrdinalIgnoreCase)) return false;
            return (szPath.Length == szParent.Length) || (szPath[szParent.Length] == '\\') || (szPath[szParent.Length] == '/');
        }

        /// <summary>
        /// Runs the work on a worker thread and keeps the calling thread's window responsive (the
        /// Cancel button) until it ends; with bShowProgress the file name, remaining time and
        /// progress are shown meanwhile.
        /// </summary>
        private void RunAndWait(ThreadStart work, bool bShowProgress)
        {
            Thread thWork = new Thread(work);
            thWork.IsBackground = true;
            thWork.Start();

            DateTime dtStart = DateTime.Now;
            string szShownFile = "";
            while (!thWork.Join(50))
            {
                if (refForm == null) continue;

                if (bShowProgress)
                {
                    string szFile = szCurrentFile;
                    if (szFile != szShownFile)
                    {
                        refForm.DisplayFileName(szFile);
                        szShownFile = szFile;
                    }
                    ShowRemainTime(dtStart);
                }
                Application.DoEvents();
            }

            if (bShowProgress && refForm != null)
            {
                ShowRemainTime(dtStart);
            }
        }

        private void ShowRemainTime(DateTime dtStart)
        {
            long dwDone = Interlocked.Read(ref dwDoneBytes) + Interlocked.Read(ref dwCurrentFileBytes);
            long dwRemainSec = 0;
            int dwProgress = 100;

            if (dwTotalBytes > 0)
            {
                dwProgress = (int)(dwDone * 100 / dwTotalBytes);
                if (dwDone > 0)
                {
                    double dElapsed = (DateTime.Now - dtStart).TotalSeconds;
                    dwRemainSec = (long)(dElapsed * (dwTotalBytes - dwDone) / dwDone);
                }
            }
            refForm.DisplayRemainTime(dwRemainSec, dwProgress);
        }

        private void GatherFiles(List<string> sourceDirectories, List<string> listExt, string szBackupFolder, bool bBasedOnAllow, long dwMaxSize)
        {
            Stack<string> stackFolder = new Stack<string>();
            foreach (string szFolder in sourceDirectories)
            {
                stackFolder.Push(szFolder);
            }

            while (stackFolder.Count > 0 && !bCancel)
            {
                string szFolder = stackFolder.Pop();

                if (IsUnder(szFolder, szBackupFolder) || IsUnder(szFolder, clsGlobal.clsGlobal.g_WindowsFolder))
                {
                    refLog.WriteLogFile(String.Format("Backup skips folder {0}", szFolder), clsLog.main.LogType.Information);
                    continue;
                }

                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(szFolder);
                    foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                    {
                        // Junctions such as "Application Data" point back into the profile.
                        if ((subDir.Attributes & FileAttributes.ReparsePoint) != 0) continue;
                        stackFolder.Push(subDir.FullName);
                    }

                    foreach (FileInfo fileInfo in dirInfo.GetFiles())
                    {
                        string szExt = fileInfo.Extension.TrimStart('.').ToLower();
                        bool bListed = listExt.Contains(szExt) || listExt.Contains("");
                        if (bListed != bBasedOnAllow) continue;

                        if (dwMaxSize > 0 && fileInfo.Length > dwMaxSize)
                        {
                            bSkippedMaxSize = true;
                            refLog.WriteLogFile(String.Format("Target file {0} exceeds the maximum size {1}", fileInfo.FullName, dwMaxSize), clsLog.main.LogType.Error);
                            continue;
                        }

                        if (GetBackupPath(fileInfo.FullName, szBackupFolder).Length >= MAX_PATH)
                        {
                            g_IsTooLong = true;
                            refLog.WriteLogFile(String.Format("Exceed path length 260.. file name {0}", fileInfo.FullName), clsLog.main.LogType.Error);
                            continue;
                        }

                        listFiles.Add(fileInfo);
                        dwTotalBytes += fileInfo.Length;
                    }
                }
                catch (PathTooLongException)
                {
                    g_IsTooLong = true;
                    refLog.WriteLogFile(String.Format("Exceed path length 260.. folder name {0}", szFolder), clsLog.main.LogType.Error);
                }
                catch (Exception e)
                {
                    refLog.WriteLogFile(String.Format("[Error] Cannot read folder {0}. Message={1}", szFolder, e.Message), clsLog.main.LogType.Error);
                }
            }
        }

        private void CopyFiles(string szBackupFolder)
        {
            foreach (FileInfo fileInfo in listFiles)
            {
                if (bCancel)
                {
                    bStopped = true;
                    break;
                }

                szCurrentFile = fileInfo.FullName;
                string szBackupFile = GetBackupPath(fileInfo.FullName, szBackupFolder);
                int iError = 0;

                if (CopyOneFile(fileInfo, szBackupFile, OnCopyProgress, ref iError))
                {
                    listBackupFiles.Add(new string[] { fileInfo.FullName, szBackupFile });
                }
                else if (bCancel)
                {
                    // The copy was aborted from the progress routine.
                    bStopped = true;
                    break;
                }
                else
                {
                    bCopyFailed = true;
                    iCopyError = iError;
                    if (iError == clsGlobal.clsGlobal.ERROR_DISK_FULL || iError == clsGlobal.clsGlobal.ERROR_HANDLE_DISK_FULL)
                    {
                        bDiskFull = true;
                        break;
                    }
                }

                Interlocked.Add(ref dwDoneBytes, fileInfo.Length);
                Interlocked.Exchange(ref dwCurrentFileBytes, 0);
            }
        }

        private clsCopyFile.CopyFileCallbackAction OnCopyProgress(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred)
        {
            Interlocked.Exchange(ref dwCurrentFileBytes, totalBytesTransferred);
            if (bCancel) return clsCopyFile.CopyFileCallbackAction.Cancel;
            return clsCopyFile.CopyFileCallbackAction.Continue;
        }

        private bool CopyOneFile(FileInfo source, string szBackupFile, clsCopyFile.CopyFileCallback callback, ref int iError)
        {
            iError = 0;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(szBackupFile));
            }
            catch (Exception e)
            {
                iError = 3; // ERROR_PATH_NOT_FOUND
                refLog.WriteLogFile(String.Format("[Error] Cannot create folder for {0}. Message={1}", szBackupFile, e.Message), clsLog.main.LogType.Error);
                return false;
            }

            if (clsCopyFile.FileRoutines.CopyFile(source, new FileInfo(szBackupFile), clsCopyFile.CopyFileOptions.None, callback, ref iError))
            {
                return true;
            }

            if (iError == ERROR_PATH_TOO_LONG || iError == ERROR_FILENAME_EXCED_RANGE)
            {
                g_IsTooLong = true;
            }
            return false;
        }

        /// <summary>
        /// Lists the copied files in the backup log (tb_backup) as created by this program.
        /// </summary>
        private void RecordBackupLog()
        {
            if (clsSQLite.clsSQLite.sql_conn == null) return;

            try
            {
                using (SQLiteTransaction sqlTrans = clsSQLite.clsSQLite.sql_conn.BeginTransaction())
                {
                    SQLiteCommand sqlCmd = new SQLiteCommand("insert into tb_backup (actiontype, source, backup, process, backupdate) " +
                                                             " values (@actiontype, @source, @backup, @process, DATETIME('now', 'localtime'))",
                                                             clsSQLite.clsSQLite.sql_conn, sqlTrans);
                    foreach (string[] arrItem in listBackupFiles)
                    {
                        sqlCmd.Parameters.Clear();
                        sqlCmd.Parameters.AddWithValue("@actiontype", (int)eActionType.WA_CREATE);
                        sqlCmd.Parameters.AddWithValue("@source", arrItem[0]);
                        sqlCmd.Parameters.AddWithValue("@backup", arrItem[1]);
                        sqlCmd.Parameters.AddWithValue("@process", clsGlobal.clsGlobal.g_ProcessName);
                        sqlCmd.ExecuteNonQuery();
                    }
                    sqlTrans.Commit();
                }
            }
            catch (Exception e)
            {
                refLog.WriteLogFile(String.Format("Exception on RecordBackupLog. Message={0}", e.Message), clsLog.main.LogType.Error);
            }
        }
    }
}
