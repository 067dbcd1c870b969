using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace clsComFile
{
    // Column indexes of the backup-edit grids (the same grids read with literal indexes elsewhere).
    public enum FolderColumnIndex
    {
        FolderName = 0,
        TargetFolderName = 1
    }

    public enum BackupFolderColumnIndex
    {
        IncludeChkBox = 0,
        FolderName = 2,
        TargetFolderName = 3
    }

    public enum BackupProcessColumnIndex
    {
        ChkBox = 0,
        Name = 2
    }

    public enum BackupProcess_PreDefinedColumnIndex
    {
        SeqNo = 0,
        ChkBox = 1,
        Code = 2,
        Name_Edit = 4,
        Description = 5,
        Language = 6
    }

    public enum PreDefinedExtColumnIndex
    {
        ChkBox = 0,
        Language = 1,
        Ext = 3,
        ViewExt = 4
    }

    public enum UserDefinedExtColumnIndex
    {
        Ext = 0,
        Description = 1
    }

    public class main
    {
        public enum FileFolderType
        {
            Error,
            File,
            Folder,
            Drive,
            Pattern
        }

        /// <summary>
        /// OpenFileDialog filter part for the programs a rule can name.
        /// </summary>
        public static string g_ExeFilter = "*.exe;*.com;*.scr";

        private static readonly string[] g_ExeExtensions = { ".exe", ".com", ".scr" };

        private static readonly char[] g_PathSeparators = { '\\', '/' };

        /// <summary>
        /// A path holding * or ? is a pattern; otherwise the file system decides. A folder that is
        /// the root of a drive ("C:\", "C:" or "/") is a Drive. A path that does not exist is Error.
        /// </summary>
        public FileFolderType IsFileOrFolder(string szPath)
        {
            if (szPath == null || szPath.Trim().Length == 0)
            {
                return FileFolderType.Error;
            }

            if (szPath.IndexOfAny(new char[] { '*', '?' }) >= 0)
            {
                return FileFolderType.Pattern;
            }

            if (File.Exists(szPath))
            {
                return FileFolderType.File;
            }

            if (Directory.Exists(szPath))
            {
                if (IsDriveRoot(szPath))
                {
                    return FileFolderType.Drive;
                }
                return FileFolderType.Folder;
            }

            return FileFolderType.Error;
        }

        private bool IsDriveRoot(string szPath)
        {
            string szTrim = szPath.TrimEnd(g_PathSeparators);

            // "C:\" or "C:"
            if (szTrim.Length == 2 && szTrim[1] == ':' && char.IsLetter(szTrim[0]))
            {
                return true;
            }

            // "/" (and "\") as the root of the file system
            if (szTrim.Length == 0 && szPath.Length > 0)
            {
                return true;
            }

            return false;
        }

        public bool IsExecutableExtension(string szPath)
        {
            string szExt = Path.GetExtension(szPath);
            foreach (string szExeExt in g_ExeExtensions)
            {
                if (string.Compare(szExt, szExeExt, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The parent folders of a folder, nearest the root first, joined by "|", without the drive
        /// root. For example "C:\A\B\C" gives "C:\A|C:\A\B" and "C:\Data" gives "".
        /// </summary>
        public string GetFolderSplit(string szFolder)
        {
            List<string> lstParent = new List<string>();
            string szPath = szFolder.TrimEnd(g_PathSeparators);

            int nIndex = szPath.LastIndexOfAny(g_PathSeparators);
            while (nIndex > 0)
            {
                string szParent = szPath.Substring(0, nIndex);

                // The drive ("C:") and a network server ("\\server") are not folders of their own.
                if (IsDriveRoot(szParent) || (szParent.StartsWith("\\\\") && szParent.IndexOfAny(g_PathSeparators, 2) < 0))
                {
                    break;
                }

                lstParent.Insert(0, szParent);
                nIndex = szParent.LastIndexOfAny(g_PathSeparators);
            }

            return string.Join("|", lstParent.ToArray());
        }

        /// <summary>
        /// A random key of upper-case letters and digits from the system's secure random source.
        /// </summary>
        public string RandomKeyString(int nLength)
        {
            const string szChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            byte[] arrRandom = new byte[nLength];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(arrRandom);
            }

            StringBuilder sbKey = new StringBuilder(nLength);
            for (int i = 0; i < nLength; i++)
            {
                sbKey.Append(szChars[arrRandom[i] % szChars.Length]);
            }
            return sbKey.ToString();
        }
    }
}
