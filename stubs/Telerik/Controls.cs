// Stand-in for Telerik UI for WinForms (Telerik.WinControls.dll), written over plain WinForms controls.
// This file: the form, buttons, toggles, text boxes, labels and the other simple controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Base of the controls the stand-in draws itself or builds from inner WinForms controls.</summary>
    public class RadControl : Control, ISupportInitialize
    {
        public RadControl()
        {
            RootElement = new RootRadElement(this);
        }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        /// <summary>
        /// Telerik returns the child of the root element at the given index; here the index is
        /// ignored and the root element itself comes back.
        /// </summary>
        public virtual RadElement GetChildAt(int index)
        {
            return RootElement;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            PerformLayout();
        }
    }

    /// <summary>A Form; the title bar buttons the program inserts are shown as buttons at the top right of the window.</summary>
    public class RadForm : Form, ISupportInitialize
    {
        public RadForm()
        {
            RootElement = new RootRadElement(this);
            FormElement = new RadFormElement();
            // Telerik draws these title bar buttons itself; here the window keeps its native title
            // bar, so these sizes and the locations set in OnResize are only stored and never
            // shown.
            FormElement.TitleBar.MinimizeButton.Size = new Size(46, 24);
            FormElement.TitleBar.CloseButton.Size = new Size(46, 24);
            FormElement.TitleBar.SystemButtons.Children.Inserted += SystemButton_Inserted;
        }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        public RadFormElement FormElement { get; }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (FormElement != null)
            {
                FormElement.TitleBar.Size = new Size(ClientSize.Width, 24);
                FormElement.TitleBar.MinimizeButton.Location = new Point(ClientSize.Width - 3 * 46, 0);
                FormElement.TitleBar.CloseButton.Location = new Point(ClientSize.Width - 46, 0);
            }
        }

        private void SystemButton_Inserted(RadElement element)
        {
            RadItem item = element as RadItem;
            if (item == null)
            {
                return;
            }
            Button btn = new Button();
            btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn.TabStop = false;
            EventHandler update = (s, e) =>
            {
                btn.Text = item.Text;
                btn.Size = item.Size.Width > 0 ? item.Size : new Size(120, 24);
                btn.Location = new Point(ClientSize.Width - btn.Width - 2, 1);
                btn.Visible = item.Visibility == ElementVisibility.Visible;
                btn.Enabled = item.Enabled;
            };
            item.Changed += update;
            btn.Click += (s, e) => item.PerformClick();
            update(null, EventArgs.Empty);
            Controls.Add(btn);
            btn.BringToFront();
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        private readonly RadButtonElement buttonElement = new RadButtonElement();

        public RadButton()
        {
            buttonElement.Changed += ButtonElement_Changed;
        }

        public string ThemeName { get; set; }

        public RadButtonElement ButtonElement => buttonElement;

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        /// <summary>A WinForms button wraps its text by itself.</summary>
        public bool TextWrap
        {
            get { return buttonElement.TextWrap; }
            set { buttonElement.TextWrap = value; }
        }

        public RadElement GetChildAt(int index)
        {
            return buttonElement;
        }

        private void ButtonElement_Changed(object sender, EventArgs e)
        {
            Color clr;
            bool bFlat = !buttonElement.ShowBorder || buttonElement.dicStateBackColor.Count > 0;
            if (bFlat)
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = buttonElement.ShowBorder ? 1 : 0;
                if (buttonElement.dicStateBackColor.TryGetValue("MouseOver", out clr))
                {
                    FlatAppearance.MouseOverBackColor = clr;
                }
                if (buttonElement.dicStateBackColor.TryGetValue("MouseDown", out clr))
                {
                    FlatAppearance.MouseDownBackColor = clr;
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private readonly RadButtonBase element = new RadButtonBase();
        private ToggleState lastState = ToggleState.Off;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }

        public bool TextWrap
        {
            get { return element.TextWrap; }
            set { element.TextWrap = value; }
        }

        /// <summary>A read-only check box does not change when clicked.</summary>
        public bool ReadOnly
        {
            get { return !AutoCheck; }
            set { AutoCheck = !value; }
        }

        public ToggleState ToggleState
        {
            get { return (ToggleState)(int)CheckState; }
            set { CheckState = (CheckState)(int)value; }
        }

        public RadElement GetChildAt(int index)
        {
            return element;
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            RaiseToggleStateChanged();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            RaiseToggleStateChanged();
        }

        /// <summary>Raised once per change of state, whether the user or the code changed it.</summary>
        private void RaiseToggleStateChanged()
        {
            if (ToggleState != lastState)
            {
                lastState = ToggleState;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(lastState));
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        private readonly RadButtonBase element = new RadButtonBase();

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }

        public bool TextWrap
        {
            get { return element.TextWrap; }
            set { element.TextWrap = value; }
        }

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>An on/off switch: a push-like check box that shows ON or OFF.</summary>
    public class RadToggleSwitch : CheckBox, ISupportInitialize
    {
        public event EventHandler ValueChanged;

        public RadToggleSwitch()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            base.Text = "OFF";
        }

        public string ThemeName { get; set; }

        public ToggleStateMode ToggleStateMode { get; set; }

        public bool ReadOnly
        {
            get { return !AutoCheck; }
            set { AutoCheck = !value; }
        }

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        /// <summary>The switch shows ON or OFF; a text given to it is not shown.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            base.Text = Checked ? "ON" : "OFF";
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        /// <summary>Kept; a WinForms label draws image and text over each other as aligned.</summary>
        public TextImageRelation TextImageRelation { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RadTextBox()
        {
            TextBoxElement = new RadTextBoxElement();
            TextBoxElement.Border.Changed += (s, e) =>
                BorderStyle = TextBoxElement.Border.Visibility == ElementVisibility.Visible ? BorderStyle.Fixed3D : BorderStyle.None;
        }

        public string ThemeName { get; set; }

        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            // A WinForms TextBox throws on a back colour that is not fully opaque, so any such
            // colour, such as Color.Transparent, is replaced by the window colour, and reading
            // BackColor back gives that colour rather than the one set.
            set { base.BackColor = value.A < 255 ? System.Drawing.SystemColors.Window : value; }
        }

        public RadTextBoxElement TextBoxElement { get; }

        /// <summary>Kept; no hint text is drawn.</summary>
        public string NullText { get; set; }

        /// <summary>Kept; no clear button is drawn.</summary>
        public bool ShowClearButton { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public MaskType MaskType { get; set; }

        public bool UseGenericBorderPaint { get; set; }

        /// <summary>Letters typed are turned to this case.</summary>
        public CharacterCasing CharacterCasing { get; set; }

        public object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Upper)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
            else if (CharacterCasing == CharacterCasing.Lower)
            {
                e.KeyChar = char.ToLower(e.KeyChar);
            }
            base.OnKeyPress(e);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RadGroupBox()
        {
            RootElement = new RootRadElement(this);
        }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadSpinEditor : NumericUpDown, ISupportInitialize
    {
        public RadSpinEditor()
        {
            // Mono's NumericUpDown lays out its text box (docked to fill) before its buttons (docked right), so
            // the text box runs under the buttons and right-aligned digits are hidden: the text box goes last.
            Control ctlText = Controls.OfType<TextBox>().FirstOrDefault();
            if (ctlText != null)
            {
                Controls.SetChildIndex(ctlText, 0);
            }
        }

        public string ThemeName { get; set; }

        public HorizontalAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { DateTime dt; if (DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)) Value = dt; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>A button that opens a menu of its items.</summary>
    public class RadSplitButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        /// <summary>
        /// Unlike Telerik's split button, which has an action part and a separate arrow, a click
        /// anywhere on this button opens the menu, after the button's own Click has been raised by
        /// base.OnClick.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (RadItem item in Items)
            {
                RadItem refItem = item;
                ToolStripMenuItem mnu = new ToolStripMenuItem(item.Text);
                mnu.Enabled = item.Enabled;
                mnu.Click += (s, a) => refItem.PerformClick();
                menu.Items.Add(mnu);
            }
            menu.Closed += (s, a) => BeginInvoke((Action)menu.Dispose);
            menu.Show(this, new Point(0, Height));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>A marquee bar that moves while waiting.</summary>
    public class RadWaitingBar : RadControl
    {
        private readonly ProgressBar bar = new ProgressBar();

        public RadWaitingBar()
        {
            bar.Dock = DockStyle.Fill;
            bar.Style = ProgressBarStyle.Blocks;
            Controls.Add(bar);
        }

        public WaitingBarIndicatorCollection WaitingIndicators { get; } = new WaitingBarIndicatorCollection();

        /// <summary>
        /// The indicators in WaitingIndicators are not drawn; a plain marquee moves instead, and
        /// unlike Telerik's bar there is no StopWaiting, so the marquee keeps moving once started.
        /// </summary>
        public void StartWaiting()
        {
            bar.Style = ProgressBarStyle.Marquee;
            bar.MarqueeAnimationSpeed = 30;
        }
    }

    /// <summary>A progress bar from 0 to 100 showing Value1.</summary>
    public class RadProgressBar : RadControl
    {
        private readonly ProgressBar bar = new ProgressBar();

        public RadProgressBar()
        {
            bar.Dock = DockStyle.Fill;
            bar.Minimum = 0;
            bar.Maximum = 100;
            Controls.Add(bar);
        }

        public bool ShowProgressIndicators { get; set; }

        public int Value1
        {
            get { return bar.Value; }
            set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); }
        }
    }

    /// <summary>PDF cannot be drawn here: shows the name of the loaded document and opens it in the system viewer on a double click.</summary>
    public class RadPdfViewer : RadControl
    {
        private readonly Label lblPlaceholder = new Label();
        private string szDocument;

        public RadPdfViewer()
        {
            lblPlaceholder.Dock = DockStyle.Fill;
            lblPlaceholder.TextAlign = ContentAlignment.MiddleCenter;
            lblPlaceholder.DoubleClick += (s, e) =>
            {
                if (szDocument != null && File.Exists(szDocument))
                {
                    System.Diagnostics.Process.Start(szDocument);
                }
            };
            Controls.Add(lblPlaceholder);
        }

        public bool EnableKeyMap { get; set; }
        public bool EnableThumbnails { get; set; }
        public float ThumbnailsScaleFactor { get; set; }
        public FixedDocumentViewerMode ViewerMode { get; set; }

        public void LoadDocument(string szFile)
        {
            if (!File.Exists(szFile))
            {
                throw new FileNotFoundException("PDF document not found", szFile);
            }
            szDocument = szFile;
            lblPlaceholder.Text = Path.GetFileName(szFile) + "\n\n(PDF: double-click to open)";
        }
    }

    /// <summary>Lays its panels side by side in the order added, each taking an equal share.</summary>
    public class RadSplitContainer : RadControl
    {
        public int SplitterWidth { get; set; } = 4;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int dwCount = 0;
            foreach (Control ctl in Controls)
            {
                if (ctl is SplitPanel)
                {
                    dwCount++;
                }
            }
            if (dwCount == 0)
            {
                return;
            }
            // Telerik sizes the panels from their SizeInfo and lets the user drag the splitters;
            // here SizeInfo is ignored, every panel gets an equal width, and the gaps between
            // panels stay empty with no splitter to drag.
            int dwWidth = (ClientSize.Width - SplitterWidth * (dwCount - 1)) / dwCount;
            int x = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                SplitPanel panel = Controls[i] as SplitPanel;
                if (panel != null)
                {
                    panel.SetBounds(x, 0, dwWidth, ClientSize.Height);
                    x += dwWidth + SplitterWidth;
                }
            }
        }
    }

    public class SplitPanel : RadControl
    {
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
    }

    /// <summary>A small window at the bottom right of the screen that closes itself after AutoCloseDelay seconds.</summary>
    public class RadDesktopAlert : Component
    {
        public RadDesktopAlert()
        {
            Popup.AlertElement.ContentElement.Font = Control.DefaultFont;
        }

        public int AutoCloseDelay { get; set; } = 10;
        public string CaptionText { get; set; } = "";
        public string ContentText { get; set; } = "";
        public Size FixedSize { get; set; } = new Size(300, 100);
        public float Opacity { get; set; } = 1f;
        public RadDirection PopupAnimationDirection { get; set; }
        public bool ShowOptionsButton { get; set; }
        public bool ShowPinButton { get; set; }
        public string ThemeName { get; set; }
        public DesktopAlertPopup Popup { get; } = new DesktopAlertPopup();

        /// <summary>
        /// The window appears at once without Telerik's animation; the animation direction and the
        /// options and pin buttons are kept only, and the window closes on a click or when its
        /// timer fires.
        /// </summary>
        public void Show()
        {
            AlertForm frm = new AlertForm(this);
            frm.Show();
        }

        private class AlertForm : Form
        {
            private readonly Timer tmrClose = new Timer();

            public AlertForm(RadDesktopAlert alert)
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                Size = alert.FixedSize;
                Opacity = alert.Opacity;
                Color clrBack = alert.Popup.AlertElement.HasLocalValue(VisualElement.BackColorProperty) ? alert.Popup.AlertElement.BackColor : SystemColors.Info;
                BackColor = clrBack;
                Rectangle rcWork = Screen.PrimaryScreen.WorkingArea;
                Location = new Point(rcWork.Right - Width - 8, rcWork.Bottom - Height - 8);

                Label lblCaption = new Label();
                lblCaption.Text = alert.CaptionText;
                lblCaption.Font = new Font(alert.Popup.AlertElement.ContentElement.Font, FontStyle.Bold);
                lblCaption.Dock = DockStyle.Top;
                lblCaption.Height = 24;
                Label lblContent = new Label();
                lblContent.Text = alert.ContentText;
                lblContent.Font = alert.Popup.AlertElement.ContentElement.Font;
                lblContent.Dock = DockStyle.Fill;
                Controls.Add(lblContent);
                Controls.Add(lblCaption);
                lblCaption.Click += (s, e) => Close();
                lblContent.Click += (s, e) => Close();

                tmrClose.Interval = Math.Max(1, alert.AutoCloseDelay) * 1000;
                tmrClose.Tick += (s, e) => Close();
                tmrClose.Start();
            }

            protected override bool ShowWithoutActivation => true;

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    tmrClose.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}
