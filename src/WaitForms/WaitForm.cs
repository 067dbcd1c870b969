using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaitForms
{
    /// <summary>
    /// Modeless "please wait" window shown over its owner while the owner does long work on the
    /// UI thread; the caller closes it with Dispose(). Show(owner) is the inherited Form.Show,
    /// Show(owner, szMessage) also writes a message under the moving bar (null: no message).
    /// </summary>
    public class WaitForm : Form
    {
        private ProgressBar prgWait;
        private Label lblMessage;

        public WaitForm()
        {
            this.prgWait = new ProgressBar();
            this.lblMessage = new Label();
            this.SuspendLayout();

            this.prgWait.Style = ProgressBarStyle.Marquee;
            this.prgWait.MarqueeAnimationSpeed = 30;
            this.prgWait.Location = new Point(16, 16);
            this.prgWait.Size = new Size(248, 18);

            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new Point(16, 40);
            this.lblMessage.Size = new Size(248, 20);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;

            this.ClientSize = new Size(280, 50);
            this.Controls.Add(this.prgWait);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the window over owner with szMessage under the bar; a null or empty message shows
        /// the bar alone.
        /// </summary>
        public void Show(IWin32Window owner, string szMessage)
        {
            if (!string.IsNullOrEmpty(szMessage))
            {
                this.lblMessage.Text = szMessage;
                this.lblMessage.Visible = true;
                this.ClientSize = new Size(280, 72);
            }
            this.Show(owner);
        }

        /// <summary>
        /// When the window appears it is centred over its owner (StartPosition does not centre a
        /// modeless form) and painted at once, as the caller keeps the UI thread busy right after Show.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                Rectangle rcArea = (this.Owner != null) ? this.Owner.Bounds : Screen.PrimaryScreen.WorkingArea;
                this.Location = new Point(rcArea.Left + (rcArea.Width - this.Width) / 2,
                                          rcArea.Top + (rcArea.Height - this.Height) / 2);
                this.Refresh();
            }
        }
    }
}
