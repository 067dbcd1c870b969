/*
 * Wraps Windows registry writes, reads and deletes so that each public operation either works on
 * the registry directly or sends the request over a named pipe to another process and reads back
 * its reply. Every public method except IsRegistryValueExists makes the same choice. The
 * CurrentUser hive, or a process whose global admin-group and admin flags are both set, takes the
 * direct path through Microsoft.Win32.RegistryKey. Anything else builds a tab-separated command
 * string, sends it with SendMessageToPipe and treats a first reply item of "true" as success.
 * Deletes call MyRegistryFlushKey afterwards, and SetMultiSZ is built from MyRegistryGetValue,
 * MyRegistryDeleteValue and MyRegistrySetValue. Exceptions are caught, logged through refLog and
 * reported as false.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace comRegistry
{
    public class main
    {
        /// <summary>
        /// Shared logger used by every method for pipe round-trip results and caught exceptions, so
        /// failures are recorded instead of thrown to the caller.
        /// </summary>
        clsLog.main refLog = new clsLog.main();
        /// <summary>
        /// Access mask 0xF003F that RegistryFlush asks for when it opens a key to flush it.
        /// </summary>
        private const int KEY_ALL_ACCESS = 131135;
        private const int KEY_READ = 0x20019;

        /// <summary>
        /// Native open used only by RegistryFlush. The RegistryHive value is passed as the root
        /// handle, which works because the enum's values equal the predefined HKEY handle values. A
        /// zero return means success.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        public static extern int RegOpenKeyEx(
            RegistryHive hKey,
            string subKey,
            int ulOptions,
            int samDesired,
            out UIntPtr hkResult);

        /// <summary>
        /// Writes the opened key's pending changes to disk. It is called only from RegistryFlush,
        /// after a successful open.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern Int32 RegFlushKey(UIntPtr hKey);

        /// <summary>
        /// Releases the handle RegistryFlush got from RegOpenKeyEx, and must follow every
        /// successful open.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);


        /// <summary>
        /// [CreateSubKey method call first]
        /// 注册表中REG_SZ 写操作
        /// </summary>
        /// <param name="regHive">CurrentUser,CurrentConfig,ClassesRoot,LocalMachine,Users,PerformanceData 写入路径</param>
        /// <param name="szKey">注册表路径</param>
        /// <param name="szName">注册表项值</param>
        /// <param name="szValue">注册表项值相关数据</param>
        /// <param name="regKind">存储类型</param>
        public bool MyRegistrySetValue(RegistryHive regHive, string szKey, string szName, object szValue, RegistryValueKind regKind)
        {
            try
            {
                bool bRet = false;

                // currentuser 只有一个system可以创建 强制设置为admin 通过进程间通信和system交互
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin) )
                {
                    // Direct path. Only five hives are mapped, so any other hive, such as
                    // PerformanceData, leaves targetKey null and the method returns false without
                    // writing.
                    RegistryKey targetKey = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        // CreateSubKey opens the key for writing and creates any missing levels of
                        // the path, so the key need not exist before the first write.
                        targetKey = Registry.LocalMachine.CreateSubKey(szKey);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        targetKey = Registry.CurrentUser.CreateSubKey(szKey);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        targetKey = Registry.ClassesRoot.CreateSubKey(szKey);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        targetKey = Registry.CurrentConfig.CreateSubKey(szKey);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        targetKey = Registry.Users.CreateSubKey(szKey);
                    }

                    if (targetKey == null)
                        return bRet;

                    // SetValue stores szValue as regKind. A value that does not fit that kind
                    // throws, and the catch below turns that into false.
                    targetKey.SetValue(szName, szValue, regKind);
                    // Flushing before Close means the write has reached disk by the time true is
                    // returned.
                    targetKey.Flush();
                    targetKey.Close();
                    return true;
                }
                else
                {
                    // Pipe path for callers that are neither writing CurrentUser nor flagged as
                    // admin. The receiving process performs the write and reports the outcome.
                    clsPIPE.Main objPipe = new clsPIPE.Main();
                    // The command tag comes first, then tab-separated fields. Hive and kind are
                    // sent as their underlying integer values, for example
                    // RegistryValueKind.String becomes "1", and the value is sent as its ToString
                    // text.
                    string InBuffer = "[RegistrySetValue]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + szValue.ToString() + "\t" + Convert.ToDecimal(regKind).ToString();
                    string OutBuffer = "";
                    System.Collections.Generic.List<string> OutArrayBuffer = new System.Collections.Generic.List<string>();
                    // ret only says whether the exchange with the pipe named by
                    // clsCommon.main.G_PipeName went through; the reply itself is judged below.
                    bool ret = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, InBuffer, ref OutBuffer, ref OutArrayBuffer);
                    string szLogMsg = string.Format("MyRegistrySetValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", ret, InBuffer, OutBuffer);
                    refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Information);
                    // A completed exchange still fails unless the first reply item reads "true" in
                    // any letter case. An empty reply list also counts as failure.
                    if (ret)
                    {
                        if (OutArrayBuffer.Count() == 0)
                        {
                            ret = false;
                        }
                        else if (OutArrayBuffer[0].ToLower() == "true")
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    return ret;
                }
            }
            catch (Exception e)
            {
                // The log line carries hive, key, name and value so a failed write can be traced.
                // The method name in the text differs from the method's own name.
                string szLogMsg = string.Format("MyRegistrySetSZ Error={0} Hive={1} Key={2} Name={3} Value={4}",
                    e.Message, regHive.ToString(), szKey, szName, szValue);
                refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// 注册表中REG_SZ 读操作
        /// </summary>
        /// <param name="regHive">CurrentUser,CurrentConfig,ClassesRoot,LocalMachine,Users,PerformanceData 读取路径</param>
        /// <param name="szKey">注册表路径 如：SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment</param>
        /// <param name="szName">注册表路径下要读取的项名</param>
        /// <param name="szValue">读取的值</param>
        /// <param name="regKind">存储类型</param>
        public bool MyRegistryGetValue(RegistryHive regHive, string szKey, string szName, ref object szValue, RegistryValueKind regKind)
        {
            try
            {
                bool bRet = false;

                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    // Same five-hive mapping as the setter, but keys are opened, not created, so a
                    // missing key gives false. LocalMachine opens read-only, while the other hives
                    // open writable, which needs write rights even though this only reads.
                    RegistryKey targetKey = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        targetKey = Registry.LocalMachine.OpenSubKey(szKey, false);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        targetKey = Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        targetKey = Registry.ClassesRoot.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        targetKey = Registry.CurrentConfig.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        targetKey = Registry.Users.OpenSubKey(szKey, true);
                    }

                    if (targetKey == null)
                        return bRet;

                    // GetValue returns null for a missing value, and that null becomes the false
                    // below. regKind plays no part on this path, so szValue keeps whatever type
                    // the registry holds, for example string[] for a multi-string.
                    szValue = targetKey.GetValue(szName);
                    targetKey.Close();
                    if (szValue != null)
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Pipe path for reads. This request has no value field; regKind travels as its
                    // integer.
                    clsPIPE.Main objPipe = new clsPIPE.Main();
                    string InBuffer = "[RegistryGetValue]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + Convert.ToDecimal(regKind).ToString();
                    string OutBuffer = "";
                    System.Collections.Generic.List<string> OutArrayBuffer = new System.Collections.Generic.List<string>();
                    bool ret = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, InBuffer, ref OutBuffer, ref OutArrayBuffer);
                    string szLogMsg = string.Format("MyRegistryGetValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", ret, InBuffer, OutBuffer);
                    refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Information);
                    if (ret)
                    {
                        if (OutArrayBuffer.Count() == 0)
                        {
                            ret = false;
                        }
                        else if (OutArrayBuffer[0].ToLower() == "true")
                        {
                            // On success the reply holds "true" followed by the value as text, so
                            // szValue comes back as a string whatever its kind. A reply of just
                            // "true" makes index 1 throw, and the catch reports that as false.
                            szValue = OutArrayBuffer[1];
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    return ret;
                }

            }
            catch (Exception e)
            {
                string szLogMsg = string.Format("[Error] MyRegistryGetValue Error={0} Hive={1} Key={2} Name={3}",
                  e.Message, regHive.ToString(), szKey, szName);
                refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Error);
                return false;
            }
        }


        /// <summary>
        /// [DeleteSubKey method delete first]
        /// 注册表中键值删除
        /// </summary>
        /// <param name="regHive">CurrentUser,CurrentConfig,ClassesRoot,LocalMachine,Users,PerformanceData 删除路径</param>
        /// <param name="szKey">注册表路径</param>
        /// <param name="szLastKey">要删除的最后一个键值</param>
        public bool MyRegistryDeleteKey(RegistryHive regHive, string szKey, string szLastKey)
        {
            try
            {
                bool bRet = false;

                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin) )
                {
                    // szKey is opened writable as the parent, and szLastKey names the child key to
                    // remove from it.
                    RegistryKey targetKey = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        targetKey = Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        targetKey = Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        targetKey = Registry.ClassesRoot.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        targetKey = Registry.CurrentConfig.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        targetKey = Registry.Users.OpenSubKey(szKey, true);
                    }

                    if (targetKey == null)
                    {
                        Trace.WriteLine(string.Format("Error DeleteKey Key={0}. because Key value is null", szKey));
                        return bRet;
                    }

                    // DeleteSubKey throws when the child is missing or still has subkeys of its
                    // own. The catch turns either case into false.
                    targetKey.DeleteSubKey(szLastKey);
                    targetKey.Close();
                    // The parent key is flushed after it is closed. The flush result does not
                    // affect the value returned.
                    MyRegistryFlushKey(regHive, szKey);
                    return true;
                }
                else
                {
                    clsPIPE.Main objPipe = new clsPIPE.Main();
                    // Delete-key request: tag, hive integer, parent path and child name, separated
                    // by tabs.
                    string InBuffer = "[RegistryDeleteKey]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szLastKey;
                    string OutBuffer = "";
                    System.Collections.Generic.List<string> OutArrayBuffer = new System.Collections.Generic.List<string>();
                    bool ret = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, InBuffer, ref OutBuffer, ref OutArrayBuffer);
                    string szLogMsg = string.Format("MyRegistryDeleteKey Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", ret, InBuffer, OutBuffer);
                    refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Information);
                    // Same reply rule as the other pipe calls: success requires a first item of
                    // "true".
                    if (ret)
                    {
                        if (OutArrayBuffer.Count() == 0)
                        {
                            ret = false;
                        }
                        else if (OutArrayBuffer[0].ToLower() == "true")
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    return ret;
                }

            }
            catch (Exception e)
            {
                string szLogMsg = string.Format("[Error] MyRegistryDeleteKey Error={0} Hive={1} Key={2}",
                  e.Message, regHive.ToString(), szKey);
                refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// [DeleteValue method call first]
        /// 注册表中REG_SZ 删除操作
        /// </summary>
        /// <param name="regHive">CurrentUser,CurrentConfig,ClassesRoot,LocalMachine,Users,PerformanceData 删除路径</param>
        /// <param name="szKey">注册表路径</param>
        /// <param name="szName">注册表路径下要删除的项名</param>
        public bool MyRegistryDeleteValue(RegistryHive regHive, string szKey, string szName)
        {
            try
            {
                bool bRet = false;

                // currentuser 只有一个system可以创建 强制设置为admin 通过进程间通信和system交互
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin))
                {
                    // Opens the key holding the value writable, using the same hive mapping as the
                    // other direct paths.
                    RegistryKey targetKey = null;
                    if (regHive == RegistryHive.LocalMachine)
                    {
                        targetKey = Registry.LocalMachine.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentUser)
                    {
                        targetKey = Registry.CurrentUser.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.ClassesRoot)
                    {
                        targetKey = Registry.ClassesRoot.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.CurrentConfig)
                    {
                        targetKey = Registry.CurrentConfig.OpenSubKey(szKey, true);
                    }
                    else if (regHive == RegistryHive.Users)
                    {
                        targetKey = Registry.Users.OpenSubKey(szKey, true);
                    }

                    if (targetKey == null)
                    {
                        Trace.WriteLine(string.Format("Error DeleteValue ={0} Name={1}. because Key value is null", szKey, szName));
                        return bRet;
                    }

                    // DeleteValue throws when szName does not exist, so removing an absent value
                    // returns false rather than true.
                    targetKey.DeleteValue(szName);
                    targetKey.Close();
                    // Flush after close, as in MyRegistryDeleteKey, with its result ignored.
                    MyRegistryFlushKey(regHive, szKey);
                    return true;
                }
                else
                {
                    clsPIPE.Main objPipe = new clsPIPE.Main();
                    // Delete-value request: tag, hive integer, key path and value name.
                    string InBuffer = "[RegistryDeleteValue]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName;
                    string OutBuffer = "";
                    System.Collections.Generic.List<string> OutArrayBuffer = new System.Collections.Generic.List<string>();
                    bool ret = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, InBuffer, ref OutBuffer, ref OutArrayBuffer);
                    string szLogMsg = string.Format("RegistryDeleteValue Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", ret, InBuffer, OutBuffer);
                    refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Information);
                    if (ret)
                    {
                        if (OutArrayBuffer.Count() == 0)
                        {
                            ret = false;
                        }
                        else if (OutArrayBuffer[0].ToLower() == "true")
                        {
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    return ret;
                }
                
            }
            catch (Exception e)
            {
                string szLogMsg = string.Format("[Error] MyRegistryDeleteValue Error={0} Hive={1} Key={2} Name={3}",
                  e.Message, regHive.ToString(), szKey, szName);
                refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// 注册表项刷新
        /// </summary>
        /// <param name="regHive">CurrentUser,CurrentConfig,ClassesRoot,LocalMachine,Users,PerformanceData 刷新路径</param>
        /// <param name="szKey">注册表路径</param>
        public bool MyRegistryFlushKey(RegistryHive regHive, string szKey)
        {
            try
            {
                bool bRet = false;

                // currentuser 只有一个system可以创建 强制设置为admin 通过进程间通信和system交互
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin) )
                {
                    // The direct flush goes through the native API rather than RegistryKey and
                    // uses the full-access open in RegistryFlush.
                    return RegistryFlush(regHive, szKey);
                }
                else
                {
                    clsPIPE.Main objPipe = new clsPIPE.Main();
                    // Flush request: tag, hive integer and key path only.
                    string InBuffer = "[RegistryFlushKey]\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey;
                    string OutBuffer = "";
                    System.Collections.Generic.List<string> OutArrayBuffer = new System.Collections.Generic.List<string>();
                    bRet = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, InBuffer, ref OutBuffer, ref OutArrayBuffer);
                    string szLogMsg = string.Format("MyRegistryFlushKey Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, InBuffer, OutBuffer);
                    refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Information);
                    if (bRet)
                    {
                        if (OutArrayBuffer.Count() == 0)
                        {
                            bRet = false;
                        }
                        else if (OutArrayBuffer[0].ToLower() == "true")
                        {
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }

                    return bRet;
                }
            }
            catch (Exception e)
            {
                string szLogMsg = string.Format("[Error] MyRegistryFlushKey Error={0} Hive={1} Key={2}",
                  e.Message, regHive.ToString(), szKey);
                refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Opens szKey under the hive with full access, flushes it and closes the handle. The
        /// result reflects only whether the open returned zero, so a missing key, or one that
        /// cannot be opened with full access, gives false.
        /// </summary>
        private bool RegistryFlush(RegistryHive regHive, string szKey)
        {
            UIntPtr hResult;
            if (RegOpenKeyEx(regHive, szKey, 0, KEY_ALL_ACCESS, out hResult) == 0)
            {
                RegFlushKey(hResult);
                RegCloseKey(hResult);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks directly, with no admin test, pipe fallback or try/catch, so an exception from
        /// opening reaches the caller. Returns false when either the key or the value is missing.
        /// Keys are opened with the same read-only and writable split as MyRegistryGetValue.
        /// </summary>
        public bool IsRegistryValueExists(RegistryHive regHive, string szKey, string szValue)
        {
            RegistryKey targetKey = null;
            if (regHive == RegistryHive.LocalMachine)
            {
                targetKey = Registry.LocalMachine.OpenSubKey(szKey, false);
            }
            else if (regHive == RegistryHive.CurrentUser)
            {
                targetKey = Registry.CurrentUser.OpenSubKey(szKey, true);
            }
            else if (regHive == RegistryHive.ClassesRoot)
            {
                targetKey = Registry.ClassesRoot.OpenSubKey(szKey, true);
            }
            else if (regHive == RegistryHive.CurrentConfig)
            {
                targetKey = Registry.CurrentConfig.OpenSubKey(szKey, true);
            }
            else if (regHive == RegistryHive.Users)
            {
                targetKey = Registry.Users.OpenSubKey(szKey, true);
            }

            if (targetKey == null)
                return false;

            return (targetKey.GetValue(szValue) != null);
        }

        /// <summary>
        /// Adds szValue to the multi-string list stored at szName when bSet is true, or removes it
        /// when bSet is false, comparing without regard to letter case. Returns true when the list
        /// already has the wanted state.
        /// </summary>
        public bool SetMultiSZ(bool bSet, RegistryHive regHive, string szKey, string szName, string szValue)
        {
            try
            {
                bool bRet = false;
                if (regHive == RegistryHive.CurrentUser || (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin) )
                {
                    System.Collections.Generic.List<string> lstValue = new System.Collections.Generic.List<string>();
                    // The StringBuilder is only a placeholder. If the key is missing,
                    // MyRegistryGetValue leaves it untouched and its empty text skips the parse;
                    // if the value is missing, it becomes null.
                    object szOldValue = new System.Text.StringBuilder(8192);
                    MyRegistryGetValue(regHive, szKey, szName, ref szOldValue, RegistryValueKind.MultiString);
                    if (szOldValue != null && szOldValue.ToString().Length != 0)
                    {
                        // A stored value of another kind, such as a plain string, fails this cast,
                        // and the catch returns false.
                        string[] szSplit = (string[])szOldValue;
                        if (szSplit != null)
                        {
                            for (int iValue = 0; iValue < szSplit.Count(); iValue++)
                            {
                                lstValue.Add(szSplit[iValue]);
                            }
                        }
                    }

                    // bFind records whether szValue is already present in any letter case. Both
                    // the early exits below depend on it.
                    bool bFind = false;
                    for (int iFind = 0; iFind < lstValue.Count(); iFind++)
                    {
                        if (lstValue[iFind].Equals(szValue, StringComparison.InvariantCultureIgnoreCase))
                        {
                            bFind = true;
                            break;
                        }
                    }
                    // Removal: when the value is absent there is nothing to do. When it is the
                    // only item, the whole value is deleted instead of being written back as an
                    // empty list; for example, ["a"] minus "A" deletes szName. The delete's own
                    // result is not checked.
                    if (!bSet)
                    {
                        if (!bFind)
                        {
                            return true;
                        }
                        else
                        {
                            if (lstValue.Count() == 1)
                            {
                                MyRegistryDeleteValue(regHive, szKey, szName);
                                return true;
                            }
                        }
                    }

                    // Adding an item that is already present in any case leaves the stored list
                    // unchanged, so duplicates are not created this way.
                    if (bSet)
                    {
                        if (bFind)
                        {
                            return true;
                        }
                    }

                    if (!bSet)
                    {
                        // Walks backwards so that RemoveAt does not shift items not yet visited.
                        // Every case-insensitive match is removed, so ["A","b","a"] minus "a"
                        // writes ["b"].
                        for (int iValue = lstValue.Count() - 1; iValue >= 0; iValue--)
                        {
                            if (lstValue[iValue].Equals(szValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                lstValue.RemoveAt(iValue);
                            }
                        }
                    }
                    else
                    {
                        // A new item goes at the end, keeping the existing order.
                        lstValue.Add(szValue);
                    }

                    string[] outArry = lstValue.ToArray();
                    // The edited list is written back as a multi-string, and true is returned
                    // whatever MyRegistrySetValue reports.
                    MyRegistrySetValue(regHive, szKey, szName, outArry, RegistryValueKind.MultiString);
                    return true;
                }
                else
                {
                    clsPIPE.Main objPipe = new clsPIPE.Main();
                    // bSet is sent as "1" or "0", followed by hive, key, name and the single item.
                    // The receiving process performs the list edit itself.
                    string InBuffer = "[SetMultiSZ]\t" + Convert.ToDecimal(bSet).ToString() + "\t" + Convert.ToDecimal(regHive).ToString() + "\t" + szKey + "\t" + szName + "\t" + szValue;
                    string OutBuffer = "";
                    System.Collections.Generic.List<string> OutArrayBuffer = new System.Collections.Generic.List<string>();
                    bRet = objPipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, InBuffer, ref OutBuffer, ref OutArrayBuffer);
                    string szLogMsg = string.Format("SetMultiSZ Pipe Result Ret=[{0}]  InBuffer=[{1}]  OutBuffer=[{2}]", bRet, InBuffer, OutBuffer);
                    refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Information);
                    if (bRet)
                    {
                        if (OutArrayBuffer.Count() == 0)
                        {
                            bRet = false;
                        }
                        else if (OutArrayBuffer[0].ToLower() == "true")
                        {
                            bRet = true;
                        }
                        else
                        {
                            bRet = false;
                        }
                    }
                    return bRet;
                }
                
            }
            catch (Exception e)
            {
                // The log line names hive and key only, not the item being added or removed.
                string szLogMsg = string.Format("[Error] SetMultiSZ Error={0} Hive={1} Key={2}",
                  e.Message, regHive.ToString(), szKey);
                refLog.WriteLogFile(szLogMsg, clsLog.main.LogType.Error);
                return false;
            }
        }
    }
}
