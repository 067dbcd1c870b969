using System.Windows.Forms;
using Xunit;

namespace BlkRan.Tests
{
    public class SelectExeTests
    {
        // The dialog's answer as the main form reads it: OK for a rule on the file, Yes for one on
        // its publisher.
        private static DialogResult Choose(string szOption)
        {
            using (JaldeRel.frmSelectExe frm = new JaldeRel.frmSelectExe(null, clsCommon.main.ActionType.disallow, @"C:\Apps\tool.exe", "Example Corp"))
            {
                frm.Show();
                ((RadioButton)frm.Controls.Find(szOption, true)[0]).Checked = true;
                ((Button)frm.Controls.Find("cmdOK", true)[0]).PerformClick();
                return frm.DialogResult;
            }
        }

        [Fact]
        public void ChoosingThePublisherAnswersYes_ThePathAnswersOK()
        {
            Assert.Equal(DialogResult.Yes, Choose("optCompany"));
            Assert.Equal(DialogResult.OK, Choose("optApplication"));
        }
    }
}
