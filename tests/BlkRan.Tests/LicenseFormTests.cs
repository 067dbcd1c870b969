/*
 * Drives the main form's purchase page, licence-key panel and version-up timer inside the web
 * fixture's AppDomain. LicenseFormTests gets a LicenseFormRunner through fixture.Create and calls
 * it across the domain boundary, so every result comes back as strings joined with "|". Expected
 * is also called on the runner, because the clsLang texts and clsGlobal expiry it reads are loaded
 * in that domain by MainForm.Open. Each runner method opens the form itself and closes it in
 * finally, so a failing step does not leave it open for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace BlkRan.Tests
{
    // Runs inside the web fixture's AppDomain, so the main form's clsWEB calls reach the stand-in server.
    public class LicenseFormRunner : MarshalByRefObject
    {
        // Clicks the button and returns the text of each message box it opens (closing them), "|"-separated.
        private static string ClickAndReadMessages(RadButton cmd)
        {
            string szMessages = "";
            // PerformClick does not return while a message box waits, and ticks are only
            // dispatched by a running message loop, so the timer must already be started to find
            // and close the boxes during the click.
            using (Timer tmr = new Timer())
            {
                tmr.Interval = 100;
                tmr.Tick += (s, e) =>
                {
                    // The type is matched by name. Closing a form changes Application.OpenForms,
                    // so the matches are copied to a list first.
                    foreach (Form frmBox in MainForm.OpenForms().Where(f => f.GetType().Name == "frmMyMessageBox").ToList())
                    {
                        // Each message adds a leading "|", so one box gives "|text" and no box
                        // gives "", the shapes Expected uses.
                        szMessages += "|" + frmBox.Controls.OfType<Label>().Single().Text;
                        frmBox.Close();
                    }
                };
                tmr.Start();
                cmd.PerformClick();
            }
            // Disposing the timer at the end of the using block stops further ticks, so later
            // steps see their boxes untouched.
            return szMessages;
        }

        public string[] PurchasePageAndLicenseKey()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                // What the start's licence check (CheckRegisterProduct) reads before its dialogs.
                new clsRegister.clsRegister().GetProdInformationFromRegistry();
                // The purchase page's labels are read after the page is selected; Expected wants
                // evaluation and the short local expiry date.
                MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_Purchase");
                string szPurchase = MainForm.Find<RadLabel>(frm, "lblProductType").Text + "|" + MainForm.Find<RadLabel>(frm, "lblExpireDate").Text;

                // cmdLicense swaps panLicense in for panMain, which Expected records as
                // "True|False".
                MainForm.Find<RadButton>(frm, "cmdLicense").PerformClick();
                string szPanel = MainForm.Find<Panel>(frm, "panLicense").Visible + "|" + MainForm.Find<Panel>(frm, "panMain").Visible;

                RadButton cmdOK = MainForm.Find<RadButton>(frm, "cmdLicenseOK");
                // OK with an empty key is expected to give only the input-licence-key message.
                string szEmpty = ClickAndReadMessages(cmdOK);
                MainForm.Find<RadMaskedEditBox>(frm, "txtLicenseKey").Text = "LK123ABC45";
                // The server refuses this key, so one wrong-key message is expected, and
                // g_IsGenuine, the product type and the latest key stay unregistered.
                string szRefused = ClickAndReadMessages(cmdOK);
                string szAfter = clsGlobal.clsGlobal.g_IsGenuine + "|" + MainForm.Find<RadLabel>(frm, "lblLicProductType").Text
                    + "|" + MainForm.Find<RadTextBox>(frm, "txtLatestLicenseKey").Text;

                MainForm.Find<RadButton>(frm, "cmdLicenseCancel").PerformClick();
                string szClosed = MainForm.Find<Panel>(frm, "panLicense").Visible + "|" + MainForm.Find<Panel>(frm, "panMain").Visible;
                // The order of this array must match Expected item by item.
                return new string[] { szPurchase, szPanel, szEmpty, szRefused, szAfter, szClosed };
            }
            finally
            {
                MainForm.Close(frm);
            }
        }

        public string[] Expected()
        {
            // Converts the Unix expiry seconds to a local short date, the text lblExpireDate is
            // expected to show.
            string szExpire = DateTimeOffset.FromUnixTimeSeconds(clsGlobal.clsGlobal.g_UnixExpireDate).LocalDateTime.ToShortDateString();
            return new string[]
            {
                clsLang.clsLang.msg_product_type_evaluation + "|" + szExpire,
                "True|False",
                "|" + clsLang.clsLang.msg_register_input_licensekey,
                "|" + clsLang.clsLang.msg_register_wrong_licensekey,
                "False|" + clsLang.clsLang.msg_product_type_evaluation + "|" + clsLang.clsLang.msg_none,
                "False|True",
            };
        }

        // Ticks the version-up timer's handler dwTicks times; returns whether the file was downloaded
        // and whether the version-up notice is open.
        private static string TickVersionUp(JaldeRel.frmBlockRansomMain frm, int dwTicks, string szFileName)
        {
            // The handler is private, so it is found by reflection and called directly, with a
            // null sender, instead of waiting for the timer's interval.
            MethodInfo tick = typeof(JaldeRel.frmBlockRansomMain).GetMethod("tmrVersionUp_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < dwTicks; i++)
            {
                tick.Invoke(frm, new object[] { null, EventArgs.Empty });
            }
            // Lets a notice opened by the handler finish showing before the open forms are
            // searched.
            Application.DoEvents();
            bool bNotice = MainForm.OpenForms().Any(f => f.Controls.OfType<Label>().Any(l => l.Text == clsLang.clsLang.msg_versionup_title));
            return File.Exists(clsGlobal.clsGlobal.g_DownloadFolder + "\\" + szFileName) + "|" + bNotice;
        }

        // Results after 14 ticks and after the 15th, then the pending move "download<TAB>local" expected.
        public string[] VersionUpThroughTimer(string szFileName)
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                // Fourteen ticks must leave nothing downloaded and no notice, and the fifteenth
                // must do both, so the handler acts on its fifteenth call on this form.
                string szBefore = TickVersionUp(frm, 14, szFileName);
                string szAfter = TickVersionUp(frm, 1, szFileName);
                string szDownload = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + szFileName;
                string szLocal = clsGlobal.clsGlobal.g_ProgramDataFolder + "\\BlkRanTests\\" + szFileName;
                // The downloaded file and a .zip of the same name are removed, so later runs do
                // not find them.
                File.Delete(szDownload);
                File.Delete(szDownload + ".zip");
                // The paths are built with backslashes like the program's, then turned into '/' to
                // match the recorded pending move.
                return new string[] { szBefore, szAfter, (szDownload + "\t" + szLocal).Replace('\\', '/') };
            }
            finally
            {
                MainForm.Close(frm);
            }
        }
    }

    public class LicenseFormTests : IClassFixture<WebServerFixture>
    {
        /// <summary>
        /// One fixture instance is shared by all tests of this class.
        /// </summary>
        private readonly WebServerFixture fixture;

        public LicenseFormTests(WebServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void PurchasePageShowsEvaluation_AndLicenseKeyPanelShowsTheRefusal()
        {
            LicenseFormRunner runner = fixture.Create<LicenseFormRunner>();
            string[] arrResult = runner.PurchasePageAndLicenseKey();
            Assert.Equal(runner.Expected(), arrResult);
        }

        [Fact]
        public void VersionUpTimer_OnItsFifteenthTickDownloadsRegistersAndShowsTheNotice()
        {
            // A unique name makes File.Exists reflect only this run's download.
            string szFileName = "v" + Guid.NewGuid().ToString("N") + ".txt";
            Directory.CreateDirectory(Path.Combine(fixture.szUpdateFolder, "programdata", "BlkRanTests"));
            // The file goes under the fixture's update folder at programdata/BlkRanTests, the same
            // relative path as the local target expected in VersionUpThroughTimer.
            File.WriteAllText(Path.Combine(fixture.szUpdateFolder, "programdata", "BlkRanTests", szFileName), "new");

            string[] arrResult = fixture.Create<LicenseFormRunner>().VersionUpThroughTimer(szFileName);
            Assert.Equal("False|False", arrResult[0]);
            Assert.Equal("True|True", arrResult[1]);
            // The kernel32 stand-in records the delayed MoveFileEx in $TMPDIR/PendingFileRenameOperations.txt.
            string szTmp = Environment.GetEnvironmentVariable("TMPDIR");
            // Falls back to /tmp when TMPDIR is unset or empty.
            string szPending = Path.Combine(string.IsNullOrEmpty(szTmp) ? "/tmp" : szTmp, "PendingFileRenameOperations.txt");
            // Contains rather than Equal, because the record may also hold moves from other runs.
            Assert.Contains(arrResult[2], File.ReadAllText(szPending));
        }
    }
}
