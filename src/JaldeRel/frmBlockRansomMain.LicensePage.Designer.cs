using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

using System.Security.Cryptography;
using System.Security.Principal;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {


        /// <summary>
        /// Runs the EndInit and ResumeLayout calls, so it must come last in form setup.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlockRansomMain));

            this.lblLogDeleteInfo_ransom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogDeleteInfo_ransom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLogDeleteInfo_ransom.Location = new System.Drawing.Point(23, 6);
            this.lblLogDeleteInfo_ransom.Name = "lblLogDeleteInfo_ransom";
            this.lblLogDeleteInfo_ransom.Size = new System.Drawing.Size(529, 68);
            this.lblLogDeleteInfo_ransom.TabIndex = 86;
            this.lblLogDeleteInfo_ransom.Text = "Data older than 3 months will be automatically deleted.";
            this.lblLogDeleteInfo_ransom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCloseReport.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCloseReport.Location = new System.Drawing.Point(565, 20);
            this.cmdCloseReport.Name = "cmdCloseReport";
            this.cmdCloseReport.Size = new System.Drawing.Size(150, 28);
            this.cmdCloseReport.TabIndex = 95;
            this.cmdCloseReport.Text = "hide";
            this.cmdCloseReport.ThemeName = "TelerikMetro";
            this.cmdCloseReport.Click += new System.EventHandler(this.cmdCloseReport_Click);
            //
            // ransomPage_ToHome
            //
            this.ransomPage_ToHome.Location = new System.Drawing.Point(256, 5);
            this.ransomPage_ToHome.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.ransomPage_ToHome.Name = "ransomPage_ToHome";
            this.ransomPage_ToHome.Size = new System.Drawing.Size(731, 655);
            this.ransomPage_ToHome.Text = "ransomPage_ToHome";

            this.tmrCheckRegisterUntilSuccess.Enabled = true;
            this.tmrCheckRegisterUntilSuccess.Interval = 60000;
            this.tmrCheckRegisterUntilSuccess.Tick += new System.EventHandler(this.tmrCheckRegisterUntilSuccess_Tick);

            this.tmrIdleTime.Interval = 10000;
            this.tmrIdleTime.Tick += new System.EventHandler(this.tmrIdleTime_Tick);
            this.tmrCloseMain.Tick += new System.EventHandler(this.tmrCloseMain_Tick);


            this.lblDropShadow.BackColor = System.Drawing.Color.White;
            this.lblDropShadow.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDropShadow.ForeColor = System.Drawing.Color.Silver;
            this.lblDropShadow.Image = global::JaldeRel.Properties.Resources.DragDrop;
            this.lblDropShadow.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblDropShadow.Location = new System.Drawing.Point(12, 264);
            this.lblDropShadow.Name = "lblDropShadow";
            this.lblDropShadow.Size = new System.Drawing.Size(485, 164);
            this.lblDropShadow.TabIndex = 53;
            this.lblDropShadow.Text = "\r\nPlease drop the folder or files to be controlled here.";
            this.lblDropShadow.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDropShadow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lblDropShadow.ThemeName = "ControlDefault";

            this.panLicense.Controls.Add(this.panLicense_Bottom);
            this.panLicense.Controls.Add(this.panLicense_Info);
            this.panLicense.Controls.Add(this.panLicense_Middle_3);
            this.panLicense.Controls.Add(this.panLicense_Action);
            this.panLicense.Controls.Add(this.panLicense_Middle_2);
            this.panLicense.Controls.Add(this.panLicense_Current);
            this.panLicense.Controls.Add(this.panLicense_Middle);
            this.panLicense.Controls.Add(this.panLicense_Title);
            this.panLicense.Location = new System.Drawing.Point(463, 7);
            this.panLicense.Name = "panLicense";
            this.panLicense.Size = new System.Drawing.Size(173, 118);
            this.panLicense.TabIndex = 54;
            this.panLicense.Visible = false;
            //
            // panLicense_Bottom
            //
            this.panLicense_Bottom.Controls.Add(this.cmdLicenseCancel);

            this.panLicense_Bottom.Location = new System.Drawing.Point(13, 624);
            this.panLicense_Bottom.Name = "panLicense_Bottom";
            this.panLicense_Bottom.Size = new System.Drawing.Size(979, 50);
            this.panLicense_Bottom.TabIndex = 13;
            //
            // cmdLicenseCancel
            //
            this.cmdLicenseCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLicenseCancel.Location = new System.Drawing.Point(851, 8);
            this.cmdLicenseCancel.Name = "cmdLicenseCancel";
            this.cmdLicenseCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdLicenseCancel.TabIndex = 14;
            this.cmdLicenseCancel.Text = "Cancel";
            this.cmdLicenseCancel.ThemeName = "TelerikMetro";
            this.cmdLicenseCancel.Click += new System.EventHandler(this.cmdLicenseCancel_Click);
            //
            // panLicense_Info
            //
            this.panLicense_Info.Controls.Add(this.lblLicenseKeyInformation_2);
            this.panLicense_Info.Controls.Add(this.txtLatestLicenseKey);
            this.panLicense_Info.Controls.Add(this.lblLicLinkDate_c);
            this.panLicense_Info.Controls.Add(this.lblLicLicensekey_c2);
            this.panLicense_Info.Controls.Add(this.lblLicPurchaseCount);
            this.panLicense_Info.Controls.Add(this.lblLicLinkDate);
            this.panLicense_Info.Controls.Add(this.lblLicPurchaseCount_c);
            this.panLicense_Info.Controls.Add(this.lblLicPurchaseDate);
            this.panLicense_Info.Controls.Add(this.lblLicPurchaseDate_c);
            this.panLicense_Info.Location = new System.Drawing.Point(93, 464);
            this.panLicense_Info.Name = "panLicense_Info";
            this.panLicense_Info.Size = new System.Drawing.Size(960, 158);
            this.panLicense_Info.TabIndex = 121;
            //
            // lblLicenseKeyInformation_2
            //
            this.lblLicenseKeyInformation_2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseKeyInformation_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicenseKeyInformation_2.Location = new System.Drawing.Point(55, 16);
            this.lblLicenseKeyInformation_2.Name = "lblLicenseKeyInformation_2";
            this.lblLicenseKeyInformation_2.Size = new System.Drawing.Size(206, 21);
            this.lblLicenseKeyInformation_2.TabIndex = 120;
            this.lblLicenseKeyInformation_2.Text = "Latest used License information";
            this.lblLicenseKeyInformation_2.ThemeName = "ControlDefault";
            //
            // txtLatestLicenseKey
            //
            this.txtLatestLicenseKey.BackColor = System.Drawing.Color.Transparent;
            this.txtLatestLicenseKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLatestLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLatestLicenseKey.Location = new System.Drawing.Point(362, 38);
            this.txtLatestLicenseKey.MaxLength = 64;
            this.txtLatestLicenseKey.Name = "txtLatestLicenseKey";
            this.txtLatestLicenseKey.ReadOnly = true;
            this.txtLatestLicenseKey.Size = new System.Drawing.Size(194, 26);
            this.txtLatestLicenseKey.TabIndex = 119;
            this.txtLatestLicenseKey.TabStop = false;
            this.txtLatestLicenseKey.ThemeName = "TelerikMetro";
            //
            // lblLicLinkDate_c
            //
            this.lblLicLinkDate_c.AutoSize = false;
            this.lblLicLinkDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicLinkDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicLinkDate_c.Location = new System.Drawing.Point(55, 131);
            this.lblLicLinkDate_c.Name = "lblLicLinkDate_c";
            this.lblLicLinkDate_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicLinkDate_c.TabIndex = 112;
            this.lblLicLinkDate_c.Text = "Link Date";
            this.lblLicLinkDate_c.ThemeName = "ControlDefault";
            //
            // lblLicLicensekey_c2
            //
            this.lblLicLicensekey_c2.AutoSize = false;
            this.lblLicLicensekey_c2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicLicensekey_c2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicLicensekey_c2.Location = new System.Drawing.Point(55, 41);
            this.lblLicLicensekey_c2.Name = "lblLicLicensekey_c2";
            this.lblLicLicensekey_c2.Size = new System.Drawing.Size(270, 21);
            this.lblLicLicensekey_c2.TabIndex = 118;
            this.lblLicLicensekey_c2.Text = "License key";
            this.lblLicLicensekey_c2.ThemeName = "ControlDefault";
            //
            // lblLicPurchaseCount
            //
            this.lblLicPurchaseCount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPurchaseCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicPurchaseCount.Location = new System.Drawing.Point(362, 101);
            this.lblLicPurchaseCount.Name = "lblLicPurchaseCount";
            this.lblLicPurchaseCount.Size = new System.Drawing.Size(43, 21);
            this.lblLicPurchaseCount.TabIndex = 111;
            this.lblLicPurchaseCount.Text = "1 year";
            this.lblLicPurchaseCount.ThemeName = "ControlDefault";
            //
            // lblLicLinkDate
            //
            this.lblLicLinkDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicLinkDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicLinkDate.Location = new System.Drawing.Point(362, 131);
            this.lblLicLinkDate.Name = "lblLicLinkDate";
            this.lblLicLinkDate.Size = new System.Drawing.Size(75, 21);
            this.lblLicLinkDate.TabIndex = 113;
            this.lblLicLinkDate.Text = "2018-01-01";
            this.lblLicLinkDate.ThemeName = "ControlDefault";
            //
            // lblLicPurchaseCount_c
            //
            this.lblLicPurchaseCount_c.AutoSize = false;
            this.lblLicPurchaseCount_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPurchaseCount_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicPurchaseCount_c.Location = new System.Drawing.Point(55, 101);
            this.lblLicPurchaseCount_c.Name = "lblLicPurchaseCount_c";
            this.lblLicPurchaseCount_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicPurchaseCount_c.TabIndex = 110;
            this.lblLicPurchaseCount_c.Text = "Purchase Count";
            this.lblLicPurchaseCount_c.ThemeName = "ControlDefault";
            //
            // lblLicPurchaseDate
            //
            this.lblLicPurchaseDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPurchaseDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicPurchaseDate.Location = new System.Drawing.Point(362, 71);
            this.lblLicPurchaseDate.Name = "lblLicPurchaseDate";
            this.lblLicPurchaseDate.Size = new System.Drawing.Size(75, 21);
            this.lblLicPurchaseDate.TabIndex = 109;
            this.lblLicPurchaseDate.Text = "2018-01-01";
            this.lblLicPurchaseDate.ThemeName = "ControlDefault";
            //
            // lblLicPurchaseDate_c
            //
            this.lblLicPurchaseDate_c.AutoSize = false;
            this.lblLicPurchaseDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPurchaseDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicPurchaseDate_c.Location = new System.Drawing.Point(55, 71);
            this.lblLicPurchaseDate_c.Name = "lblLicPurchaseDate_c";
            this.lblLicPurchaseDate_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicPurchaseDate_c.TabIndex = 108;
            this.lblLicPurchaseDate_c.Text = "Purchase Date";
            this.lblLicPurchaseDate_c.ThemeName = "ControlDefault";
            //
            // panLicense_Middle_3
            //
            this.panLicense_Middle_3.Location = new System.Drawing.Point(21, 442);
            this.panLicense_Middle_3.Name = "panLicense_Middle_3";
            this.panLicense_Middle_3.Size = new System.Drawing.Size(790, 19);
            this.panLicense_Middle_3.TabIndex = 122;
            //
            // panLicense_Action
            //
            this.panLicense_Action.Controls.Add(this.lblLicenseKeyInformation);
            this.panLicense_Action.Controls.Add(this.cmdLicenseOK);
            this.panLicense_Action.Controls.Add(this.txtLicenseKey);
            this.panLicense_Action.Controls.Add(this.lblLicLicensekey_c);
            this.panLicense_Action.Controls.Add(this.linkGetLicenseKey);
            this.panLicense_Action.Location = new System.Drawing.Point(32, 281);
            this.panLicense_Action.Name = "panLicense_Action";
            this.panLicense_Action.Size = new System.Drawing.Size(989, 158);
            this.panLicense_Action.TabIndex = 10;
            //
            // lblLicenseKeyInformation
            //
            this.lblLicenseKeyInformation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseKeyInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicenseKeyInformation.Location = new System.Drawing.Point(55, 12);
            this.lblLicenseKeyInformation.Name = "lblLicenseKeyInformation";
            this.lblLicenseKeyInformation.Size = new System.Drawing.Size(131, 21);
            this.lblLicenseKeyInformation.TabIndex = 115;
            this.lblLicenseKeyInformation.Text = "License information";
            this.lblLicenseKeyInformation.ThemeName = "ControlDefault";
            //
            // cmdLicenseOK
            //
            this.cmdLicenseOK.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLicenseOK.Location = new System.Drawing.Point(557, 44);
            this.cmdLicenseOK.Name = "cmdLicenseOK";
            this.cmdLicenseOK.Size = new System.Drawing.Size(120, 32);
            this.cmdLicenseOK.TabIndex = 12;
            this.cmdLicenseOK.Text = "OK";
            this.cmdLicenseOK.ThemeName = "TelerikMetro";
            this.cmdLicenseOK.Click += new System.EventHandler(this.cmdLicenseOK_Click);
            //
            // txtLicenseKey
            //
            this.txtLicenseKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLicenseKey.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLicenseKey.Location = new System.Drawing.Point(362, 48);
            this.txtLicenseKey.Mask = "AAAAA-AAAAA";
            this.txtLicenseKey.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(99, 24);
            this.txtLicenseKey.TabIndex = 11;
            this.txtLicenseKey.TabStop = false;
            this.txtLicenseKey.Text = "_____-_____";
            this.txtLicenseKey.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtLicenseKey.ThemeName = "TelerikMetro";
            this.txtLicenseKey.UseGenericBorderPaint = true;
            //
            // lblLicLicensekey_c
            //
            this.lblLicLicensekey_c.AutoSize = false;
            this.lblLicLicensekey_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicLicensekey_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicLicensekey_c.Location = new System.Drawing.Point(55, 50);
            this.lblLicLicensekey_c.Name = "lblLicLicensekey_c";
            this.lblLicLicensekey_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicLicensekey_c.TabIndex = 50;
            this.lblLicLicensekey_c.Text = "License key";
            this.lblLicLicensekey_c.ThemeName = "ControlDefault";
            //
            // linkGetLicenseKey
            //
            this.linkGetLicenseKey.AutoSize = false;
            this.linkGetLicenseKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkGetLicenseKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkGetLicenseKey.ForeColor = System.Drawing.Color.Blue;
            this.linkGetLicenseKey.Location = new System.Drawing.Point(55, 87);
            this.linkGetLicenseKey.Name = "linkGetLicenseKey";
            this.linkGetLicenseKey.Size = new System.Drawing.Size(890, 57);
            this.linkGetLicenseKey.TabIndex = 117;
            this.linkGetLicenseKey.Text = "Forgottn license Key ? Click here to get your license key via pre registered email";
            this.linkGetLicenseKey.Click += new System.EventHandler(this.linkGetLicenseKey_Click);
            //
            // panLicense_Middle_2
            //
            this.panLicense_Middle_2.Location = new System.Drawing.Point(7, 256);
            this.panLicense_Middle_2.Name = "panLicense_Middle_2";
            this.panLicense_Middle_2.Size = new System.Drawing.Size(790, 19);
            this.panLicense_Middle_2.TabIndex = 120;
            //
            // panLicense_Current
            //
            this.panLicense_Current.Controls.Add(this.txtLicSerialNo);
            this.panLicense_Current.Controls.Add(this.lblProductInformation);
            this.panLicense_Current.Controls.Add(this.lblLicSerialNo_c);
            this.panLicense_Current.Controls.Add(this.lblLicProductType_c);
            this.panLicense_Current.Controls.Add(this.lblLicProductType);
            this.panLicense_Current.Controls.Add(this.lblLicExpireDate_c);
            this.panLicense_Current.Controls.Add(this.lblLicExpireDate);
            this.panLicense_Current.Location = new System.Drawing.Point(30, 93);
            this.panLicense_Current.Name = "panLicense_Current";
            this.panLicense_Current.Size = new System.Drawing.Size(989, 160);
            this.panLicense_Current.TabIndex = 118;
            //
            // txtLicSerialNo
            //
            this.txtLicSerialNo.BackColor = System.Drawing.Color.Transparent;
            this.txtLicSerialNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLicSerialNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLicSerialNo.Location = new System.Drawing.Point(362, 45);
            this.txtLicSerialNo.MaxLength = 64;
            this.txtLicSerialNo.Name = "txtLicSerialNo";
            this.txtLicSerialNo.ReadOnly = true;
            this.txtLicSerialNo.Size = new System.Drawing.Size(284, 26);
            this.txtLicSerialNo.TabIndex = 110;
            this.txtLicSerialNo.TabStop = false;
            this.txtLicSerialNo.ThemeName = "TelerikMetro";
            //
            // lblProductInformation
            //
            this.lblProductInformation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductInformation.Location = new System.Drawing.Point(55, 12);
            this.lblProductInformation.Name = "lblProductInformation";
            this.lblProductInformation.Size = new System.Drawing.Size(136, 21);
            this.lblProductInformation.TabIndex = 109;
            this.lblProductInformation.Text = "Product information";
            this.lblProductInformation.ThemeName = "ControlDefault";
            //
            // lblLicSerialNo_c
            //
            this.lblLicSerialNo_c.AutoSize = false;
            this.lblLicSerialNo_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicSerialNo_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicSerialNo_c.Location = new System.Drawing.Point(55, 48);
            this.lblLicSerialNo_c.Name = "lblLicSerialNo_c";
            this.lblLicSerialNo_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicSerialNo_c.TabIndex = 37;
            this.lblLicSerialNo_c.Text = "Serial No";
            this.lblLicSerialNo_c.ThemeName = "ControlDefault";
            //
            // lblLicProductType_c
            //
            this.lblLicProductType_c.AutoSize = false;
            this.lblLicProductType_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicProductType_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicProductType_c.Location = new System.Drawing.Point(55, 80);
            this.lblLicProductType_c.Name = "lblLicProductType_c";
            this.lblLicProductType_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicProductType_c.TabIndex = 106;
            this.lblLicProductType_c.Text = "Product type";
            this.lblLicProductType_c.ThemeName = "ControlDefault";
            //
            // lblLicProductType
            //
            this.lblLicProductType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicProductType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicProductType.Location = new System.Drawing.Point(362, 80);
            this.lblLicProductType.Name = "lblLicProductType";
            this.lblLicProductType.Size = new System.Drawing.Size(56, 21);
            this.lblLicProductType.TabIndex = 107;
            this.lblLicProductType.Text = "Genuine";
            this.lblLicProductType.ThemeName = "ControlDefault";
            //
            // lblLicExpireDate_c
            //
            this.lblLicExpireDate_c.AutoSize = false;
            this.lblLicExpireDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicExpireDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicExpireDate_c.Location = new System.Drawing.Point(55, 113);
            this.lblLicExpireDate_c.Name = "lblLicExpireDate_c";
            this.lblLicExpireDate_c.Size = new System.Drawing.Size(270, 38);
            this.lblLicExpireDate_c.TabIndex = 104;
            this.lblLicExpireDate_c.Text = "Expired at";
            this.lblLicExpireDate_c.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLicExpireDate_c.ThemeName = "ControlDefault";
            //
            // lblLicExpireDate
            //
            this.lblLicExpireDate.AutoSize = false;
            this.lblLicExpireDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicExpireDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicExpireDate.Location = new System.Drawing.Point(362, 113);
            this.lblLicExpireDate.Name = "lblLicExpireDate";
            this.lblLicExpireDate.Size = new System.Drawing.Size(588, 38);
            this.lblLicExpireDate.TabIndex = 105;
            this.lblLicExpireDate.Text = "0000-00-00";
            this.lblLicExpireDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLicExpireDate.ThemeName = "ControlDefault";
            //
            // panLicense_Middle
            //
            this.panLicense_Middle.Location = new System.Drawing.Point(13, 80);
            this.panLicense_Middle.Name = "panLicense_Middle";
            this.panLicense_Middle.Size = new System.Drawing.Size(790, 10);
            this.panLicense_Middle.TabIndex = 115;
            //
            // panLicense_Title
            //
            this.panLicense_Title.Controls.Add(this.cmdToHomeLicense);
            this.panLicense_Title.Controls.Add(this.lblLicMessage);
            this.panLicense_Title.Location = new System.Drawing.Point(27, 3);
            this.panLicense_Title.Name = "panLicense_Title";
            this.panLicense_Title.Size = new System.Drawing.Size(986, 75);
            this.panLicense_Title.TabIndex = 15;
            //
            // cmdToHomeLicense
            //
            this.cmdToHomeLicense.AutoSize = true;
            this.cmdToHomeLicense.Image = global::JaldeRel.Properties.Resources.back_click;
            this.cmdToHomeLicense.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdToHomeLicense.Location = new System.Drawing.Point(20, 15);
            this.cmdToHomeLicense.Name = "cmdToHomeLicense";
            this.cmdToHomeLicense.Size = new System.Drawing.Size(64, 44);
            this.cmdToHomeLicense.TabIndex = 16;
            this.cmdToHomeLicense.ThemeName = "TelerikMetro";
            this.cmdToHomeLicense.EnabledChanged += new System.EventHandler(cmdToHome01_EnabledChanged);
            this.cmdToHomeLicense.Click += new System.EventHandler(this.cmdLicenseCancel_Click);
            this.cmdToHomeLicense.MouseDown += new System.Windows.Forms.MouseEventHandler(cmdToHome01_MouseDown);
            this.cmdToHomeLicense.MouseEnter += new System.EventHandler(cmdToHome01_MouseEnter);
            this.cmdToHomeLicense.MouseLeave += new System.EventHandler(cmdToHome01_MouseLeave);
            //
            // lblLicMessage
            //
            this.lblLicMessage.AutoSize = false;
            this.lblLicMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicMessage.Location = new System.Drawing.Point(94, 5);
            this.lblLicMessage.Name = "lblLicMessage";
            this.lblLicMessage.Size = new System.Drawing.Size(883, 66);
            this.lblLicMessage.TabIndex = 103;
            this.lblLicMessage.Text = "If you have purchased a license key, please include it in your serial number.\\n\\nIf you purchased from a program, the license is already included in the serial num" +
    "ber.";
            this.lblLicMessage.ThemeName = "ControlDefault";
            //
            // frmBlockRansomMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 665);
            this.Controls.Add(this.panBackupEdit);
            this.Controls.Add(this.panLicense);
            this.Controls.Add(this.panBackupMain);
            this.Controls.Add(this.panRansomMain);
            this.Controls.Add(this.panRansomEdit);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.lblDropShadow);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmBlockRansomMain";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "timer";
            this.ThemeName = "TelerikMetro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBlockRansomMain_FormClosing);
            this.Load += new System.EventHandler(this.frmBlockRansomMain_Load);
            this.Shown += new System.EventHandler(this.frmBlockRansomMain_Shown);

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBlockRansomMain_KeyDown);
            this.Resize += new System.EventHandler(this.frmBlockRansomMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mainPage)).EndInit();
            this.mainPage.ResumeLayout(false);
            this.mainPage_Intro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pdfIntro)).EndInit();
            this.mainPage_ChangePassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEMail)).EndInit();
            this.grpEMail.ResumeLayout(false);
            this.grpEMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblChangeEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdUpdateEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPassword)).EndInit();
            this.grpPassword.ResumeLayout(false);
            this.grpPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurPassword)).EndInit();
            this.mainPage_Option.ResumeLayout(false);
            this.mainPage_Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsingIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsingIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsingHotKey)).EndInit();
            this.panBackGround01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdOptionApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOptionCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHotKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsingHotKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRun)).EndInit();
            this.mainPage_Purchase.ResumeLayout(false);
            this.mainPage_Purchase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkMainPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductType_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpireDate_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerialNo_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPurchase)).EndInit();
            this.mainPage_Exit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblQuitApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrentPolicy)).EndInit();
            this.grpCurrentPolicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDenyPopup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKillProcess_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayPopup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartRansom_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartRansom_Status_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartRansom_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBlockControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLog.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLog)).EndInit();
            this.panLog_Top.ResumeLayout(false);
            this.panLog_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockLogOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrentPolicy_Backup)).EndInit();
            this.grpCurrentPolicy_Backup.ResumeLayout(false);
            this.grpCurrentPolicy_Backup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupFolder_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTargetFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupSize_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeWindow_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayBackup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartBackup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartBackup_Status_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartBackup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstBlockControl_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKillProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSFSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSFAddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSFDeleteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSecureFolder.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSecureFolder)).EndInit();
            this.gridSecureFolder.ResumeLayout(false);
            this.gridSecureFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropSecureFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefined.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefined)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDeleteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_allow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_allow)).EndInit();
            this.gridUserDefined_allow.ResumeLayout(false);
            this.gridUserDefined_allow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropUserAllow)).EndInit();
            this.panMain.ResumeLayout(false);
            this.panRansomEdit.ResumeLayout(false);
            this.pan04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDenyPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartRansom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartRansom_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartRansom)).EndInit();
            this.pan03.ResumeLayout(false);
            this.pan02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_disallow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_disallow)).EndInit();
            this.gridUserDefined_disallow.ResumeLayout(false);
            this.gridUserDefined_disallow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropUserDisallow)).EndInit();
            this.pan02_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdDeleteItems_DA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddSelectAll_DA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddItems_DA)).EndInit();
            this.pan01.ResumeLayout(false);
            this.pan01_Top.ResumeLayout(false);
            this.pan00.ResumeLayout(false);
            this.pan00_Top.ResumeLayout(false);
            this.panEdit_Menu.ResumeLayout(false);
            this.panEdit_Menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuMark)).EndInit();
            this.panEdit_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPrev)).EndInit();
            this.panEdit_Top.ResumeLayout(false);
            this.panEdit_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToHome01)).EndInit();

            this.panBackupEdit.ResumeLayout(false);
            this.pan05_Backup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStartBackup_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMaxSize)).EndInit();
            this.grpMaxSize.ResumeLayout(false);
        }
    }
}
