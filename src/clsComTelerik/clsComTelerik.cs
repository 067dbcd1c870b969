/*
 * Looks up rows in a WinForms ListView or a Telerik RadGridView by the text in one column,
 * ignoring case. Two methods check for an exact match. The other two check whether any row's
 * target column contains a given substring, and can show an error box naming the first row that
 * matches. Each loop stops at its first hit. The helpers share no state; each message-showing call
 * builds its own clsCommon.main.
 */
using System;
using System.Windows.Forms;

using clsLog;
using clsLang;

using Telerik.WinControls.UI;

namespace clsComTelerik
{
    public class clsComTelerik
    {
        public clsComTelerik()            
        {
        }
        /// <summary>
        /// Uses an exact, case-insensitive match under the invariant culture. An empty list returns
        /// false. iSubItem must be a valid subitem index in every row it scans, or the indexer
        /// throws.
        /// </summary>
        public Boolean IsDuplicateExist(System.Windows.Forms.ListView lstControl, int iSubItem, String szText)
        {
            for (int i = 0; i < lstControl.Items.Count; i++)
            {
                if (szText.Equals(lstControl.Items[i].SubItems[iSubItem].Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Each cell value is cast to string, so a non-string cell throws. A null cell simply does
        /// not match, because Equals(null) returns false.
        /// </summary>
        public Boolean IsDuplicateExist(RadGridView gridControl, int iSubItem, String szText)
        {
            for (int i = 0; i < gridControl.Rows.Count; i++)
            {
                if (szText.Equals((string)gridControl.Rows[i].Cells[iSubItem].Value, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Matches a substring rather than the whole value; for example, szText "backup" matches a
        /// cell "D:\Backup\Docs". The message and the true result come from the first matching row
        /// only.
        /// </summary>
        public Boolean IsIncludeTargetDirection(Form parent, RadGridView gridControl, int iTargetItem, int iNameItem, Boolean bIsDisplayMessage, String szText)
        {
            string szCompare;
            clsCommon.main refCommon = new clsCommon.main();

            for (int i = 0; i < gridControl.Rows.Count; i++)
            {
                szCompare = (string)gridControl.Rows[i].Cells[iTargetItem].Value;
                
                // A null cell throws here. An empty szText matches every non-null row, because
                // IndexOf of "" returns 0.
                if (szCompare.IndexOf(szText, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    if (bIsDisplayMessage)
                    {
                        string szName = (string)gridControl.Rows[i].Cells[iNameItem].Value;
                        string szMsg = clsLang.clsLang.msg_backup_need_not_include + "\n\n" + szName;
                        refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works like IsIncludeTargetDirection, but only rows whose iApply cell is true are tested.
        /// That cell must hold a boxed Boolean, because unboxing a null throws.
        /// </summary>
        public Boolean IsIncludeTargetDirectionWithApplyCheckBox(Form parent, RadGridView gridControl, int iApply, int iTargetItem, int iNameItem, Boolean bIsDisplayMessage, String szText)
        {
            string szCompare;
            clsCommon.main refCommon = new clsCommon.main();

            for (int i = 0; i < gridControl.Rows.Count; i++)
            {
                if ((Boolean)gridControl.Rows[i].Cells[iApply].Value == true)
                {
                    szCompare = (string)gridControl.Rows[i].Cells[iTargetItem].Value;

                    if (szCompare.IndexOf(szText, StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        if (bIsDisplayMessage)
                        {
                            string szName = (string)gridControl.Rows[i].Cells[iNameItem].Value;
                            string szMsg = clsLang.clsLang.msg_backup_need_not_include + "\n\n" + szName;
                            refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                        }

                        return true;
                    }
 
                }


            }
            return false;
        }
            
        
    }

}
