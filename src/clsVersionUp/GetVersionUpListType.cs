/*
 * Holds one update entry as parsed from the server reply, plus the flags and temp path that
 * clsVersionUp's steps set on it as it passes through them.
 */
using System;

namespace clsVersionUp
{
    public class GetVersionUpListType : IEquatable<GetVersionUpListType>
    {
        public string szLocalPath { get; set; }
        public string szServerPath { get; set; }
        public string szPureFileName { get; set; }
        public string szTempFileName { get; set; }
        public string szMethod { get; set; }
        public string szVersionNo { get; set; }
        public int dwSize { get; set; }
        public int dwIsExec { get; set; }
        public int dwNeedMessage { get; set; }

        public bool bNeedDownload { get; set; }
        public bool bCompleteDownload { get; set; }
        /// <summary>
        /// Equality compares only szLocalPath, ordinally and case-sensitively, so two entries for
        /// the same path match whatever their other fields hold. A null szLocalPath on this side
        /// throws.
        /// </summary>
        public bool Equals(GetVersionUpListType other)
        {
            if (other == null) return false;
            return (this.szLocalPath.Equals(other.szLocalPath));
        }
    }
}
