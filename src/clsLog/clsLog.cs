using System;
using System.IO;
using System.Text;

namespace clsLog
{
    /// <summary>
    /// The product log. Each call appends one dated line to
    /// g_ProgramDataProdFolder\Log\BlkRan_yyyyMMdd.log, one file per day.
    /// </summary>
    public class main
    {
        public enum LogType
        {
            Error,
            Information,
            Warning
        }

        private static readonly object objLock = new object();

        public void WriteLogFile(string szMessage, LogType dwLogType)
        {
            string szLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + dwLogType.ToString() + "] " + szMessage;

            if (clsGlobal.clsGlobal.g_IsDebug)
            {
                System.Diagnostics.Trace.WriteLine(szLine);
            }

            // Before GetProductClass has set the data folder there is no place for the file.
            if (clsGlobal.clsGlobal.g_ProgramDataProdFolder.Length == 0)
            {
                System.Diagnostics.Trace.WriteLine(szLine);
                return;
            }

            try
            {
                string szLogFolder = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Log";
                string szProcessName = clsGlobal.clsGlobal.g_ProcessName.Length > 0 ? clsGlobal.clsGlobal.g_ProcessName : "Log";
                string szLogFile = szLogFolder + "\\" + szProcessName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log";

                lock (objLock)
                {
                    if (Directory.Exists(szLogFolder) == false)
                    {
                        Directory.CreateDirectory(szLogFolder);
                    }

                    File.AppendAllText(szLogFile, szLine + "\r\n", Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                // The log must never stop the caller; a failed write is only traced.
                System.Diagnostics.Trace.WriteLine("[Log] Fail to write log file: " + ex.Message + " : " + szLine);
            }
        }
    }
}
