using System;
using System.Windows.Forms;

namespace FolderDialog.dalmeTix
{
    /// <summary>
    /// Folder picker: InitialDirectory and Title go in, Show(owner handle) returns true when the
    /// user accepted a folder, whose full path is then in FileName.
    /// </summary>
    public class FolderSelectDialog
    {
        clsLog.main refLog = new clsLog.main();

        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; }

        public FolderSelectDialog()
        {
            this.InitialDirectory = "";
            this.Title = "";
            this.FileName = "";
        }

        /// <summary>
        /// Shows the dialog modal to the window hWndOwner (IntPtr.Zero: no owner). FileName is
        /// changed only when the user presses OK.
        /// </summary>
        public bool Show(IntPtr hWndOwner)
        {
            try
            {
                using (FolderBrowserDialog dlgFolder = new FolderBrowserDialog())
                {
                    dlgFolder.Description = this.Title;
                    dlgFolder.ShowNewFolderButton = true;
                    if (!string.IsNullOrEmpty(this.InitialDirectory))
                    {
                        dlgFolder.SelectedPath = this.InitialDirectory;
                    }

                    DialogResult dwResult;
                    if (hWndOwner != IntPtr.Zero)
                    {
                        dwResult = dlgFolder.ShowDialog(new OwnerWindow(hWndOwner));
                    }
                    else
                    {
                        dwResult = dlgFolder.ShowDialog();
                    }

                    if (dwResult != DialogResult.OK || string.IsNullOrEmpty(dlgFolder.SelectedPath))
                    {
                        return false;
                    }
                    this.FileName = dlgFolder.SelectedPath;
                    return true;
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("FolderSelectDialog.Show: " + ex.Message, clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Wraps a window handle as the dialog's owner.
        /// </summary>
        private class OwnerWindow : IWin32Window
        {
            private readonly IntPtr hWnd;

            public OwnerWindow(IntPtr hWnd)
            {
                this.hWnd = hWnd;
            }

            public IntPtr Handle
            {
                get { return this.hWnd; }
            }
        }
    }
}
