namespace Install
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SelectItemsLabel = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.InstallButton = new System.Windows.Forms.Button();
            this.MsgLabel = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.LicenseLink = new System.Windows.Forms.LinkLabel();
            this.DonateButton = new System.Windows.Forms.Button();
            this.AuthorPicture = new System.Windows.Forms.PictureBox();
            this.QuickLabel = new System.Windows.Forms.Label();
            this.PluginListView = new System.Windows.Forms.ListView();
            this.SelectAllLink = new System.Windows.Forms.LinkLabel();
            this.SelectNoneLink = new System.Windows.Forms.LinkLabel();
            this.SelectEffectsLink = new System.Windows.Forms.LinkLabel();
            this.SelectFileTypesLink = new System.Windows.Forms.LinkLabel();
            this.SelectShapesLink = new System.Windows.Forms.LinkLabel();
            this.SelectPalettesLink = new System.Windows.Forms.LinkLabel();
            this.cbStoreVersion = new System.Windows.Forms.CheckBox();
            this.EverythingButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AuthorPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // SelectItemsLabel
            // 
            this.SelectItemsLabel.AutoSize = true;
            this.SelectItemsLabel.Location = new System.Drawing.Point(142, 13);
            this.SelectItemsLabel.Name = "SelectItemsLabel";
            this.SelectItemsLabel.Size = new System.Drawing.Size(108, 13);
            this.SelectItemsLabel.TabIndex = 14;
            this.SelectItemsLabel.Text = "Select items to install:";
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(572, 406);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // InstallButton
            // 
            this.InstallButton.Enabled = false;
            this.InstallButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InstallButton.Location = new System.Drawing.Point(456, 406);
            this.InstallButton.Name = "InstallButton";
            this.InstallButton.Size = new System.Drawing.Size(110, 23);
            this.InstallButton.TabIndex = 3;
            this.InstallButton.Text = "←";
            this.InstallButton.UseVisualStyleBackColor = true;
            this.InstallButton.EnabledChanged += new System.EventHandler(this.InstallButton_EnabledChanged);
            this.InstallButton.Click += new System.EventHandler(this.InstallButton_Click);
            // 
            // MsgLabel
            // 
            this.MsgLabel.Location = new System.Drawing.Point(12, 172);
            this.MsgLabel.Name = "MsgLabel";
            this.MsgLabel.Size = new System.Drawing.Size(126, 174);
            this.MsgLabel.TabIndex = 12;
            this.MsgLabel.Text = "Plugin Pack\r\nversion 1.0\r\n\r\nCopyright © 2024\r\nall rights reserved.";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(15, 410);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(219, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "I agree to the terms and conditions of the";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // LicenseLink
            // 
            this.LicenseLink.AutoSize = true;
            this.LicenseLink.Location = new System.Drawing.Point(230, 411);
            this.LicenseLink.Name = "LicenseLink";
            this.LicenseLink.Size = new System.Drawing.Size(93, 13);
            this.LicenseLink.TabIndex = 2;
            this.LicenseLink.TabStop = true;
            this.LicenseLink.Text = "license agreement";
            this.LicenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LicenseLink_LinkClicked);
            // 
            // DonateButton
            // 
            this.DonateButton.Location = new System.Drawing.Point(27, 349);
            this.DonateButton.Name = "DonateButton";
            this.DonateButton.Size = new System.Drawing.Size(75, 23);
            this.DonateButton.TabIndex = 5;
            this.DonateButton.Text = "Donate";
            this.DonateButton.UseVisualStyleBackColor = true;
            this.DonateButton.Click += new System.EventHandler(this.DonateButton_Click);
            // 
            // AuthorPicture
            // 
            this.AuthorPicture.Location = new System.Drawing.Point(15, 13);
            this.AuthorPicture.Name = "AuthorPicture";
            this.AuthorPicture.Size = new System.Drawing.Size(112, 148);
            this.AuthorPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AuthorPicture.TabIndex = 9;
            this.AuthorPicture.TabStop = false;
            // 
            // QuickLabel
            // 
            this.QuickLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.QuickLabel.AutoSize = true;
            this.QuickLabel.Location = new System.Drawing.Point(352, 13);
            this.QuickLabel.Name = "QuickLabel";
            this.QuickLabel.Size = new System.Drawing.Size(71, 13);
            this.QuickLabel.TabIndex = 15;
            this.QuickLabel.Text = "Quick Select:";
            // 
            // PluginListView
            // 
            this.PluginListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.PluginListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PluginListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PluginListView.CheckBoxes = true;
            this.PluginListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.PluginListView.HideSelection = false;
            this.PluginListView.Location = new System.Drawing.Point(144, 31);
            this.PluginListView.Name = "PluginListView";
            this.PluginListView.Size = new System.Drawing.Size(503, 341);
            this.PluginListView.TabIndex = 0;
            this.PluginListView.UseCompatibleStateImageBehavior = false;
            this.PluginListView.View = System.Windows.Forms.View.Details;
            // 
            // SelectAllLink
            // 
            this.SelectAllLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.SelectAllLink.AutoSize = true;
            this.SelectAllLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectAllLink.Location = new System.Drawing.Point(422, 13);
            this.SelectAllLink.Name = "SelectAllLink";
            this.SelectAllLink.Size = new System.Drawing.Size(18, 13);
            this.SelectAllLink.TabIndex = 6;
            this.SelectAllLink.TabStop = true;
            this.SelectAllLink.Text = "All";
            this.SelectAllLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectAllLink_LinkClicked);
            // 
            // SelectNoneLink
            // 
            this.SelectNoneLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.SelectNoneLink.AutoSize = true;
            this.SelectNoneLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectNoneLink.Location = new System.Drawing.Point(440, 13);
            this.SelectNoneLink.Name = "SelectNoneLink";
            this.SelectNoneLink.Size = new System.Drawing.Size(33, 13);
            this.SelectNoneLink.TabIndex = 7;
            this.SelectNoneLink.TabStop = true;
            this.SelectNoneLink.Text = "None";
            this.SelectNoneLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectNoneLink_LinkClicked);
            // 
            // SelectEffectsLink
            // 
            this.SelectEffectsLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.SelectEffectsLink.AutoSize = true;
            this.SelectEffectsLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectEffectsLink.Location = new System.Drawing.Point(473, 13);
            this.SelectEffectsLink.Name = "SelectEffectsLink";
            this.SelectEffectsLink.Size = new System.Drawing.Size(40, 13);
            this.SelectEffectsLink.TabIndex = 8;
            this.SelectEffectsLink.TabStop = true;
            this.SelectEffectsLink.Text = "Effects";
            this.SelectEffectsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectEffectsLink_LinkClicked);
            // 
            // SelectFileTypesLink
            // 
            this.SelectFileTypesLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.SelectFileTypesLink.AutoSize = true;
            this.SelectFileTypesLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectFileTypesLink.Location = new System.Drawing.Point(513, 13);
            this.SelectFileTypesLink.Name = "SelectFileTypesLink";
            this.SelectFileTypesLink.Size = new System.Drawing.Size(48, 13);
            this.SelectFileTypesLink.TabIndex = 9;
            this.SelectFileTypesLink.TabStop = true;
            this.SelectFileTypesLink.Text = "Filetypes";
            this.SelectFileTypesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectFileTypesLink_LinkClicked);
            // 
            // SelectShapesLink
            // 
            this.SelectShapesLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.SelectShapesLink.AutoSize = true;
            this.SelectShapesLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectShapesLink.Location = new System.Drawing.Point(561, 13);
            this.SelectShapesLink.Name = "SelectShapesLink";
            this.SelectShapesLink.Size = new System.Drawing.Size(43, 13);
            this.SelectShapesLink.TabIndex = 10;
            this.SelectShapesLink.TabStop = true;
            this.SelectShapesLink.Text = "Shapes";
            this.SelectShapesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectShapesLink_LinkClicked);
            // 
            // SelectPalettesLink
            // 
            this.SelectPalettesLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.SelectPalettesLink.AutoSize = true;
            this.SelectPalettesLink.LinkColor = System.Drawing.SystemColors.WindowText;
            this.SelectPalettesLink.Location = new System.Drawing.Point(604, 13);
            this.SelectPalettesLink.Name = "SelectPalettesLink";
            this.SelectPalettesLink.Size = new System.Drawing.Size(45, 13);
            this.SelectPalettesLink.TabIndex = 11;
            this.SelectPalettesLink.TabStop = true;
            this.SelectPalettesLink.Text = "Palettes";
            this.SelectPalettesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectPalettesLink_LinkClicked);
            // 
            // cbStoreVersion
            // 
            this.cbStoreVersion.AutoSize = true;
            this.cbStoreVersion.Location = new System.Drawing.Point(15, 387);
            this.cbStoreVersion.Name = "cbStoreVersion";
            this.cbStoreVersion.Size = new System.Drawing.Size(222, 17);
            this.cbStoreVersion.TabIndex = 16;
            this.cbStoreVersion.Text = "I\'m running the store version of Paint.NET";
            this.cbStoreVersion.UseVisualStyleBackColor = true;
            this.cbStoreVersion.CheckedChanged += new System.EventHandler(this.cbStoreVersion_CheckedChanged);
            // 
            // EverythingButton
            // 
            this.EverythingButton.Location = new System.Drawing.Point(342, 406);
            this.EverythingButton.Name = "EverythingButton";
            this.EverythingButton.Size = new System.Drawing.Size(108, 23);
            this.EverythingButton.TabIndex = 17;
            this.EverythingButton.Text = "Install Everything!";
            this.EverythingButton.UseVisualStyleBackColor = true;
            this.EverythingButton.Visible = false;
            this.EverythingButton.Click += new System.EventHandler(this.EverythingButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(659, 441);
            this.Controls.Add(this.InstallButton);
            this.Controls.Add(this.cbStoreVersion);
            this.Controls.Add(this.SelectPalettesLink);
            this.Controls.Add(this.SelectShapesLink);
            this.Controls.Add(this.SelectFileTypesLink);
            this.Controls.Add(this.SelectEffectsLink);
            this.Controls.Add(this.SelectNoneLink);
            this.Controls.Add(this.SelectAllLink);
            this.Controls.Add(this.PluginListView);
            this.Controls.Add(this.QuickLabel);
            this.Controls.Add(this.AuthorPicture);
            this.Controls.Add(this.DonateButton);
            this.Controls.Add(this.LicenseLink);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.MsgLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SelectItemsLabel);
            this.Controls.Add(this.EverythingButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paint.NET Plugin Manager";
            ((System.ComponentModel.ISupportInitialize)(this.AuthorPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SelectItemsLabel;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button InstallButton;
        private System.Windows.Forms.Label MsgLabel;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel LicenseLink;
        private System.Windows.Forms.Button DonateButton;
        private System.Windows.Forms.PictureBox AuthorPicture;
        private System.Windows.Forms.Label QuickLabel;
        private System.Windows.Forms.ListView PluginListView;
        private System.Windows.Forms.LinkLabel SelectAllLink;
        private System.Windows.Forms.LinkLabel SelectNoneLink;
        private System.Windows.Forms.LinkLabel SelectEffectsLink;
        private System.Windows.Forms.LinkLabel SelectFileTypesLink;
        private System.Windows.Forms.LinkLabel SelectShapesLink;
        private System.Windows.Forms.LinkLabel SelectPalettesLink;
        private System.Windows.Forms.CheckBox cbStoreVersion;
        private System.Windows.Forms.Button EverythingButton;
    }
}
