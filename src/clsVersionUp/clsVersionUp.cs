/*
 * Asks a web service for the current program files, decides which local files are out of date,
 * downloads and unzips the replacements, and schedules them to overwrite the originals at the next
 * reboot. CheckVersionUp runs the steps in a fixed order, and the steps pass their work through
 * the shared gVersionUpList. GetVersionupList fills the list, CompareWithLocalFile sets
 * bNeedDownload, DownloadServerFile sets szTempFileName on the marked entries, and
 * RegisterPendingFiles queues the moves. A move goes directly to MoveFileEx or is sent as a pipe
 * request, depending on the admin flags. FinalizationPatch works on its own: it runs AdjSetup.Exe
 * when that file is newer than the version recorded in AdjSetup.ini.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using clsWEB;
using System.Runtime.InteropServices;
using Ionic.Zip;

namespace clsVersionUp
{
    public class clsVersionUp
    {
        private clsLog.main refLog = new clsLog.main();
        private clsCommon.main refCommon = new clsCommon.main();

        /// <summary>
        /// Work list for one run. GetVersionupList rebuilds it, and the later steps read it and
        /// update its entries in place, so they depend on it having been filled first.
        /// </summary>
        private List<GetVersionUpListType> gVersionUpList = new List<GetVersionUpListType>();

        public clsVersionUp()
        {

        }

        /// <summary>
        /// Bit flags for MoveFileEx, OR-ed together. Only the replace, delay-until-reboot and
        /// write-through values are used below.
        /// </summary>
        private enum MoveFileFlags
        {
            MOVEFILE_REPLACE_EXISTING = 0x00000001,
            MOVEFILE_COPY_ALLOWED = 0x00000002,
            MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,
            MOVEFILE_WRITE_THROUGH = 0x00000008,
            MOVEFILE_CREATE_HARDLINK = 0x00000010,
            MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x00000020
        }

        /// <summary>
        /// With MOVEFILE_DELAY_UNTIL_REBOOT, MoveFileEx does not move the file now. It records the
        /// move for the next system restart and returns true once the move is recorded.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        /// <summary>
        /// Returns false only when one of the four steps fails. It returns true both when there is
        /// nothing to do and when patches were scheduled. Each step needs the list state left by
        /// the one before it, so the calls can't be reordered.
        /// </summary>
        public bool CheckVersionUp()
        {
            bool bRet = false;

            bRet = GetVersionupList(clsGlobal.clsGlobal.g_ProductType, clsGlobal.clsGlobal.g_Is64App);
            if (bRet == false)
            {
                refLog.WriteLogFile("[Version] Error on GetVersionupList on CheckVersionUp", clsLog.main.LogType.Error);
                return false;
            }

            // An empty list, including one produced by a blank server reply, counts as success
            // with nothing to update.
            if (gVersionUpList.Count <= 0)
            {
                refLog.WriteLogFile("[Version] There is no data to update", clsLog.main.LogType.Error);
                return true;
            }

            bRet = CompareWithLocalFile();
            if (bRet == false)
            {
                refLog.WriteLogFile("[Version] Error on CompareWithLocalFile", clsLog.main.LogType.Error);
                return false;
            }

            bRet = DownloadServerFile();
            if (bRet == false)
            {
                refLog.WriteLogFile("[Version] Error on DownloadServerFile", clsLog.main.LogType.Error);
                return false;
            }

            int dwCount = 0;
            bRet = RegisterPendingFiles(ref dwCount);
            if (bRet == false)
            {
                refLog.WriteLogFile("[Version] Error on RegisterPendingFiles", clsLog.main.LogType.Error);
                return false;
            }

            // dwCount includes only scheduled files whose dwNeedMessage is 1. Files can therefore
            // be scheduled silently, with no registry flag and no alert.
            if (dwCount == 0)
            {
                refLog.WriteLogFile("[Version] there is no data of patching", clsLog.main.LogType.Information);
                return true;
            }

            comRegistry.main refRe = new comRegistry.main();
            // DisplayVersionUpPage is set to "1" only when at least one file that should be
            // announced was scheduled.
            refRe.MyRegistrySetValue(Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "DisplayVersionUpPage", "1", Microsoft.Win32.RegistryValueKind.String);

            // The alert is shown and not awaited. It closes itself after AutoCloseDelay, and this
            // method returns straight away.
            Telerik.WinControls.UI.RadDesktopAlert objAlert = new Telerik.WinControls.UI.RadDesktopAlert();
            objAlert.AutoCloseDelay = 10;
            objAlert.FixedSize = new System.Drawing.Size(300, 100);
            objAlert.Opacity = 0.8F;
            objAlert.PopupAnimationDirection = Telerik.WinControls.UI.RadDirection.Up;
            objAlert.ShowOptionsButton = false;
            objAlert.ShowPinButton = false;
            objAlert.ThemeName = "TelerikMetro";
            objAlert.CaptionText = clsLang.clsLang.msg_versionup_title;
            objAlert.ContentText = clsLang.clsLang.msg_versionup_content;
            objAlert.Show();

            return true;
        }

        /// <summary>
        /// Fetches the update list for this product class and bitness and parses it into
        /// gVersionUpList. It returns false when there is no connection or the request fails.
        /// </summary>
        private bool GetVersionupList(int dwProdClass, bool is64App)
        {
            bool bRet = false;

            // The list is cleared first, so a repeated call replaces the entries instead of
            // appending to them.
            gVersionUpList.Clear();

            clsWEB.clsWEB refWeb = new clsWEB.clsWEB();
            if (refWeb.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("[Version] During GetVersionupList to Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return bRet;
            }

            // The OS parameter is 1 for a 64-bit build of the app and 0 otherwise; for example,
            // g_Is64App true sends &OS=1.
            int is64Bit = 0;
            if (is64App == true)
                is64Bit = 1;

            String szURL = "https://www.dalmeTix.com/prg/sp_VersionUp.asp";
            String szparameter = "PC=" + dwProdClass.ToString();
            szparameter += "&OS=" + is64Bit.ToString();
            // Each string value goes through ConvertToASP and then ConvertToDB before it is
            // appended to the query.
            szparameter += "&FullName=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_FullName));
            szparameter += "&Platform=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_Platform));
            szparameter += "&VerMajor=" + clsGlobal.clsGlobal.g_ver_VersionMajor.ToString();
            szparameter += "&VerMinor=" + clsGlobal.clsGlobal.g_ver_VersionMinor.ToString();
            szparameter += "&ServicePack=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_ServicePack));
            szparameter += "&Version=" + refCommon.ConvertToDB(refCommon.ConvertToASP(clsGlobal.clsGlobal.g_ver_Version));

            int datalen = 10000;
            string szStringData = "";
            string szSavedCookiePath = "";
            bRet = refWeb.GetDataFromWEB(szURL, szparameter, datalen, ref szStringData, ref szSavedCookiePath);
            if (bRet == false)
            {
                refLog.WriteLogFile("[Version] Fail GetVersionupList on GetDataFromWEB", clsLog.main.LogType.Error);
                return bRet;
            }

            // bRet is still true here, so a blank reply returns true with an empty list, and
            // CheckVersionUp reports that there is nothing to update.
            if (szStringData.Length == 0)
            {
                refLog.WriteLogFile("[Version] Return value is blank on GetVersionupList", clsLog.main.LogType.Error);
                return bRet;
            }

            // The reply must be a JSON array of objects with the keys LocalPath, ServerPath,
            // FileName, Method, VersionNo, Size, IsExec and NeedMessage. JArray.Parse throws on
            // any other text. The int casts throw when Size, IsExec or NeedMessage is missing.
            // None of these exceptions are caught here, so they propagate out of CheckVersionUp.
            JArray data = JArray.Parse(szStringData);
            foreach (JObject item in data)
            {
                // Every entry starts with bNeedDownload false and an empty temp name. Later steps
                // fill these in.
                gVersionUpList.Add(new GetVersionUpListType()
                {
                    szLocalPath = ReplacePath((string)item.SelectToken("LocalPath")),
                    szServerPath = (string)item.SelectToken("ServerPath"),
                    szPureFileName = (string)item.SelectToken("FileName"),
                    szTempFileName = "",
                    szMethod = (string)item.SelectToken("Method"),
                    szVersionNo = (string)item.SelectToken("VersionNo"),
                    dwSize = (int)item.SelectToken("Size"),
                    dwIsExec = (int)item.SelectToken("IsExec"),
                    dwNeedMessage = (int)item.SelectToken("NeedMessage"),
                    bNeedDownload = false,
                    bCompleteDownload = false
                });
            }

            refLog.WriteLogFile("[Version] *** List Of Server List...", clsLog.main.LogType.Error);
            for (int i = 0; i < gVersionUpList.Count; i++)
            {
                refLog.WriteLogFile(string.Format("[Version] Index={0}, LocalPath=[{1}] Server Path=[{2}], Pure FileName=[{3}] Method=[{4}]",
                                        i, gVersionUpList[i].szLocalPath, gVersionUpList[i].szServerPath, gVersionUpList[i].szPureFileName, gVersionUpList[i].szMethod), clsLog.main.LogType.Error);

                refLog.WriteLogFile(string.Format("[Version]      VersionNo=[{0}] Size=[{1}], Exec=[{2}]",
                                        gVersionUpList[i].szVersionNo, gVersionUpList[i].dwSize, gVersionUpList[i].dwIsExec), clsLog.main.LogType.Error);

            }

            return true;
        }

        /// <summary>
        /// Expands path tokens from the server into local folders. A token is found
        /// case-insensitively in the original string but replaced in the running result, so every
        /// token in one path gets expanded. For example, "{application}\x.dll" becomes StartupPath
        /// followed by "\x.dll". A path with no token is returned unchanged.
        /// </summary>
        private string ReplacePath(string szPath)
        {
            string strRet = szPath;

            if (szPath.IndexOf("{system32}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                strRet = refCommon.MyReplace(strRet, "{system32}", clsGlobal.clsGlobal.g_System32Folder, StringComparison.CurrentCultureIgnoreCase);
            }

            // {syswow64} maps to g_SystemX86Folder on a 64-bit OS and to g_System32Folder
            // otherwise.
            if (szPath.IndexOf("{syswow64}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                if (clsGlobal.clsGlobal.g_Is64OS == true)
                    strRet = refCommon.MyReplace(strRet, "{syswow64}", clsGlobal.clsGlobal.g_SystemX86Folder, StringComparison.CurrentCultureIgnoreCase);
                else
                    strRet = refCommon.MyReplace(strRet, "{syswow64}", clsGlobal.clsGlobal.g_System32Folder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szPath.IndexOf("{application}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                strRet = refCommon.MyReplace(strRet, "{application}", System.Windows.Forms.Application.StartupPath, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szPath.IndexOf("{programdata}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                strRet = refCommon.MyReplace(strRet, "{programdata}", clsGlobal.clsGlobal.g_ProgramDataFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            return strRet;
        }

        /// <summary>
        /// Marks the entries that need downloading. A missing local file is always marked. An
        /// existing file is checked by szMethod: "V" compares file versions and "S" compares byte
        /// sizes. Any other method leaves the entry unmarked. The method returns true in every
        /// case, but a malformed VersionNo makes new Version throw.
        /// </summary>
        private bool CompareWithLocalFile()
        {
            foreach (GetVersionUpListType dataitem in gVersionUpList)
            {
                refLog.WriteLogFile(
                    string.Format("[Version] CompareWithLocalFile for each file. LocalFile=[{0}], ServerFile=[{1}]",
                    dataitem.szLocalPath, dataitem.szServerPath),
                    clsLog.main.LogType.Error);

                if (File.Exists(dataitem.szLocalPath) == false)
                {
                    refLog.WriteLogFile(string.Format("[Version] Local File [{0}] is not exist.. So need to download", dataitem.szLocalPath), clsLog.main.LogType.Error);
                    dataitem.bNeedDownload = true;
                }
                else
                {
                    if (dataitem.szMethod == "V")
                    {
                        string szLocalVersion = "";
                        Version objServerVersion = new Version(dataitem.szVersionNo);
                        Version objLocalVersion = null;
                        FileVersionInfo dataVersion;
                        dataVersion = FileVersionInfo.GetVersionInfo(dataitem.szLocalPath);
                        if (dataVersion.FileVersion != null)
                        {
                            szLocalVersion = dataVersion.FileMajorPart.ToString() + "." + dataVersion.FileMinorPart.ToString() + "." + dataVersion.FileBuildPart.ToString() + "." + dataVersion.FilePrivatePart.ToString();
                        }
                        else
                        {
                            szLocalVersion = "0.0.0.0";
                        }

                        szLocalVersion = szLocalVersion.Replace(",", ".");
                        szLocalVersion = szLocalVersion.Replace(" ", "");
                        objLocalVersion = new Version(szLocalVersion);


                        if (objServerVersion.CompareTo(objLocalVersion) > 0)
                        {
                            refLog.WriteLogFile(string.Format("[Version] Server version is latest.. LocalFile [{0} :: {1}]. ServerFile is [{2} :: {3}].. So need to download",
                                                    dataitem.szLocalPath, objLocalVersion.ToString(),
                                                    dataitem.szServerPath, objServerVersion.ToString()), clsLog.main.LogType.Error);

                            dataitem.bNeedDownload = true;
                        }
                    }
                    else if (dataitem.szMethod == "S")
                    {
                        FileInfo finfo = new FileInfo(dataitem.szLocalPath);
                        // Any difference between the file length in bytes and dwSize triggers a
                        // download, whether the local file is larger or smaller.
                        if (finfo.Length != dataitem.dwSize)
                        {
                            refLog.WriteLogFile(string.Format("[Version] File size is different.. LocalFile [{0} :: {1}]. ServerFile is [{2} :: {3}].. So need to download",
                                                    dataitem.szLocalPath, finfo.Length,
                                                    dataitem.szServerPath, dataitem.dwSize), clsLog.main.LogType.Error);

                            dataitem.bNeedDownload = true;
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// For each marked entry, downloads szPureFileName plus ".zip", extracts it into
        /// g_DownloadFolder, and expects a file named szPureFileName at the archive root. For
        /// example, FileName "a.dll" gives a.dll.zip and then a.dll. The first download failure,
        /// extract failure or missing file returns false and leaves the later entries unprocessed.
        /// Files fetched before that point stay in the folder.
        /// </summary>
        private bool DownloadServerFile()
        {
            bool bRet = false;
            string szSaveFileName = "";
            string szExtractFileName = "";
            string szDownLoadURL = "";
            clsWEB.clsWEB refWeb = new clsWEB.clsWEB();
            foreach (GetVersionUpListType dataitem in gVersionUpList)
            {
                if (dataitem.bNeedDownload == true)
                {
                    // ServerPath is appended directly to the fixed host, so it must begin with "/"
                    // to form a valid URL.
                    szDownLoadURL = "https://www.dalmeTix.com" + dataitem.szServerPath;
                    szSaveFileName = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + dataitem.szPureFileName + ".zip";
                    szExtractFileName = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + dataitem.szPureFileName;

                    bRet = refWeb.downloadFile(szDownLoadURL, szSaveFileName, 10, null);
                    if (bRet == true)
                    {
                        refLog.WriteLogFile(
                            string.Format("[Version] Download success Local={0} Server={1}", szSaveFileName, szDownLoadURL),
                            clsLog.main.LogType.Error);

                        // Extraction overwrites any same-named files already in the download
                        // folder.
                        if (ExtractFileToDirectory(szSaveFileName, clsGlobal.clsGlobal.g_DownloadFolder) == false)
                        {
                            refLog.WriteLogFile(
                                string.Format("[Version] Extract error Extract={0} LocalZip={1}", szExtractFileName, szSaveFileName),
                                clsLog.main.LogType.Error);

                            return false;
                        }

                        if (File.Exists(szExtractFileName) == true)
                        {
                            // szTempFileName is what RegisterPendingFiles needs; entries without
                            // it are skipped there.
                            dataitem.szTempFileName = szExtractFileName;
                        }
                        else
                        {
                            refLog.WriteLogFile(
                                string.Format("[Version] Extract file is not exist.. Extract={0} LocalZip={1}", szExtractFileName, szSaveFileName),
                                clsLog.main.LogType.Error);

                            return false;
                        }
                    }
                    else
                    {
                        refLog.WriteLogFile(
                            string.Format("[Version] Download error Local={0} Server={1}", szSaveFileName, szDownLoadURL),
                            clsLog.main.LogType.Error);

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Schedules each extracted file to replace its local path at reboot. refCount is
        /// incremented for entries whose dwNeedMessage is 1 and is never reset, so the caller
        /// passes 0. The first failed schedule returns false, and moves recorded before it stay
        /// recorded.
        /// </summary>
        private bool RegisterPendingFiles(ref int refCount)
        {
            bool bRet = false;
            foreach (GetVersionUpListType dataitem in gVersionUpList)
            {
                if (dataitem.bNeedDownload == true)
                {
                    if (dataitem.szTempFileName.Length == 0)
                    {
                        continue;
                    }

                    // The call is made directly only when both admin flags are set, because
                    // delay-until-reboot moves need administrator rights. In every other case the
                    // request is sent over the pipe.
                    if (clsGlobal.clsGlobal.g_IsAdminGroup == true && clsGlobal.clsGlobal.g_IsAdmin == true)
                    {
                        // MOVEFILE_REPLACE_EXISTING (0x1) | MOVEFILE_DELAY_UNTIL_REBOOT (0x4) | MOVEFILE_WRITE_THROUGH (0x8)
                        bRet = MoveFileEx(dataitem.szTempFileName, dataitem.szLocalPath, MoveFileFlags.MOVEFILE_REPLACE_EXISTING | MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT | MoveFileFlags.MOVEFILE_WRITE_THROUGH);
                    }
                    else
                    {
                        List<string> cRcv = new List<string>();
                        clsPIPE.Main objPipe = new clsPIPE.Main();
                        // The pipe request uses the same flags as the direct call: 0x1 | 0x8 | 0x4
                        // = 13. The tab-separated message is "[MoveFileEx]", the temp path, the
                        // local path and 13.
                        int option = (int)(MoveFileFlags.MOVEFILE_REPLACE_EXISTING | MoveFileFlags.MOVEFILE_WRITE_THROUGH | MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT);
                        string szSendData = "[MoveFileEx]" + "\t" + dataitem.szTempFileName + "\t" + dataitem.szLocalPath + "\t" + option.ToString();
                        string szReturnData = "";
                        bRet = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szSendData, ref szReturnData, ref cRcv);
                        // Success requires both a true return from SendMessageToPipe and a first
                        // reply string equal to "true" in any case. An empty reply counts as
                        // failure.
                        if (cRcv.Count() == 0)
                        {
                            bRet = false;
                        }
                        else if (cRcv[0].ToLower() != "true")
                        {
                            bRet = false;
                        }
                    }

                    if (bRet == true)
                    {
                        if (dataitem.dwNeedMessage == 1)
                            refCount += 1;

                        refLog.WriteLogFile(string.Format("[Version] Success MoveFileEx-Pending temp={0} local={1}  server={2}",
                                                dataitem.szTempFileName, dataitem.szLocalPath, dataitem.szServerPath), clsLog.main.LogType.Error);
                    }
                    else
                    {
                        refLog.WriteLogFile(string.Format("[Version] Error MoveFileEx-Pending temp={0} local={1}  server={2}",
                                                dataitem.szTempFileName, dataitem.szLocalPath, dataitem.szServerPath), clsLog.main.LogType.Error);

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Extracts every entry of the archive into the folder and silently replaces same-named
        /// files. Any exception, such as a missing or corrupt archive, is logged and returned as
        /// false.
        /// </summary>
        public bool ExtractFileToDirectory(string szZipFileName, string szOutputDirectory)
        {
            try
            {
                Ionic.Zip.ZipFile zipInfo = Ionic.Zip.ZipFile.Read(szZipFileName);
                zipInfo.ExtractAll(szOutputDirectory, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                return true;
            }
            catch (System.Exception)
            {
                refLog.WriteLogFile(string.Format("[Version] Fail to Extract...{0}" , szZipFileName), clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// If AdjSetup.Exe sits next to the running executable, it is compared with the version
        /// stored in AdjSetup.ini. It is run hidden only when its file version is strictly newer.
        /// </summary>
        public void FinalizationPatch()
        {
            string szExePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\AdjSetup.Exe";
            if (File.Exists(szExePath))
            {
                string szIniPath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\AdjSetup.ini";
                string version = "1.0.0.0";
                StringBuilder temp = new StringBuilder(1024);
                clsCommon.main.GetPrivateProfileString("Version", "Version", "1.0.0.0", temp, temp.Capacity, szIniPath);
                if (temp.ToString() != "")
                {
                    version = temp.ToString();
                }                

                Version objOldVersion = new Version(version);
                String szLocalVersion = "";
                Version objLocalVersion = null;

                FileVersionInfo dataVersion;
                dataVersion = FileVersionInfo.GetVersionInfo(szExePath);
                if (dataVersion.FileVersion != null)
                {
                    szLocalVersion = dataVersion.FileMajorPart.ToString() + "." + dataVersion.FileMinorPart.ToString() + "." + dataVersion.FileBuildPart.ToString() + "." + dataVersion.FilePrivatePart.ToString();
                }
                else
                {
                    // An exe without a version resource counts as 1.0.0.0. That never exceeds the
                    // default, so the exe is then run only if the INI records a lower version.
                    szLocalVersion = "1.0.0.0";
                }

                szLocalVersion = szLocalVersion.Replace(",", ".");
                szLocalVersion = szLocalVersion.Replace(" ", "");
                objLocalVersion = new Version(szLocalVersion);

                if (objLocalVersion.CompareTo(objOldVersion) > 0)
                {
                    ProcessStartInfo psi = new ProcessStartInfo(szExePath);
                    psi.UseShellExecute = false;
                    psi.CreateNoWindow = true;

                    // The caller blocks here until the tool exits.
                    Process proc = Process.Start(psi);
                    proc.WaitForExit();
                }            
            }            
        }

    }
}
