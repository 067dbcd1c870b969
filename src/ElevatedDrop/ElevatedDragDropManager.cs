using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElevatedDrop
{
    /// <summary>
    /// Files dropped onto one of the registered windows: HWnd is the handle given to
    /// EnableDragDrop, Files the full paths of the dropped files and folders.
    /// </summary>
    public class ElevatedDragDropArgs : EventArgs
    {
        public IntPtr HWnd { get; set; }
        public List<string> Files { get; set; }

        public ElevatedDragDropArgs()
        {
            this.Files = new List<string>();
        }
    }

    /// <summary>
    /// One object for the whole program (Instance). EnableDragDrop(handle) lets files from Explorer
    /// be dropped onto the control of that handle; every drop raises ElevatedDragDrop with the handle
    /// and the file list, so one handler serves all registered controls.
    /// </summary>
    public class ElevatedDragDropManager
    {
        public static readonly ElevatedDragDropManager Instance = new ElevatedDragDropManager();

        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        clsLog.main refLog = new clsLog.main();

        private ElevatedDragDropManager()
        {
        }

        /// <summary>
        /// Accepts file drops on the control of hWnd and on the controls inside it (a grid's own
        /// parts), all reported under hWnd.
        /// </summary>
        public void EnableDragDrop(IntPtr hWnd)
        {
            try
            {
                Control ctlTarget = Control.FromHandle(hWnd);
                if (ctlTarget == null)
                {
                    refLog.WriteLogFile(string.Format("EnableDragDrop: no control for handle {0}", hWnd), clsLog.main.LogType.Error);
                    return;
                }
                EnableControl(ctlTarget, hWnd);
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("EnableDragDrop: " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        private void EnableControl(Control ctlTarget, IntPtr hWnd)
        {
            ctlTarget.AllowDrop = true;
            ctlTarget.DragEnter += delegate (object sender, DragEventArgs e)
            {
                e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            };
            ctlTarget.DragDrop += delegate (object sender, DragEventArgs e)
            {
                OnDrop(hWnd, e);
            };
            ctlTarget.ControlAdded += delegate (object sender, ControlEventArgs e)
            {
                EnableControl(e.Control, hWnd);
            };
            foreach (Control ctlChild in ctlTarget.Controls)
            {
                EnableControl(ctlChild, hWnd);
            }
        }

        private void OnDrop(IntPtr hWnd, DragEventArgs e)
        {
            try
            {
                string[] szFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (szFiles == null || szFiles.Length == 0)
                {
                    return;
                }

                ElevatedDragDropArgs args = new ElevatedDragDropArgs();
                args.HWnd = hWnd;
                args.Files.AddRange(szFiles);

                EventHandler<ElevatedDragDropArgs> handler = this.ElevatedDragDrop;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("ElevatedDragDrop: " + ex.Message, clsLog.main.LogType.Error);
            }
        }
    }
}
