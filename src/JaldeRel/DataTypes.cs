using System;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI.Localization;

namespace JaldeRel
{
    /// <summary>
    /// Secure (protected) folder of the ransomware policy: one row of tb_securefolder.
    /// IsBackup is "1" when the folder is also backed up.
    /// </summary>
    public class SecureFolderRansomType
    {
        public string Name { get; set; }
        public string TargetName { get; set; }
        public string IsBackup { get; set; }
    }

    /// <summary>
    /// Pre-defined application rule of the ransomware policy: one row of tb_predefined_ransom_process.
    /// </summary>
    public class PreDefinedRansomType
    {
        public string TypeCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// User-defined allowed or disallowed application/folder of the ransomware policy.
    /// </summary>
    public class UserDefinedRansomType
    {
        public string TypeCode { get; set; }
        public string Name { get; set; }
        public string TargetName { get; set; }
    }

    /// <summary>
    /// Source folder of the backup policy.
    /// </summary>
    public class BackupFolderBackupType
    {
        public string Name { get; set; }
        public string TargetName { get; set; }
    }

    /// <summary>
    /// Process of the backup policy; TypeCode "C" marks a user (custom) entry.
    /// </summary>
    public class BackupProcessBackupType
    {
        public string TypeCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Pre-defined extension of the backup policy.
    /// </summary>
    public class PreDefinedExtBackupType
    {
        public string Ext { get; set; }
        public string ViewExt { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// User-defined extension of the backup policy.
    /// </summary>
    public class UserDefinedExtBackupType
    {
        public string Ext { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// One real-time backup event received from the backup monitor, queued until it is written.
    /// </summary>
    public class BackupDataType
    {
        public int ActionType { get; set; }
        public string Source { get; set; }
        public string Destination { get; set; }
        public string Process { get; set; }
    }

    /// <summary>
    /// GetLastInputInfo record: cbSize must be set to the struct size, dwTime receives the
    /// tick count of the last input.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }

    /// <summary>
    /// Provider of the grid texts, set as the grids' current provider at start. The language files
    /// (clsLang) hold no text for the ids the grids ask for (RadGridStringId), so it hands back
    /// the grid library's own texts (the base GetLocalizedString).
    /// </summary>
    public class MyLocalizationProvider : RadGridLocalizationProvider
    {
    }
}
