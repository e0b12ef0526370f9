using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace File_Cabinet
{
    public partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            cabinetListView = new System.Windows.Forms.ListView();
            cabinetImageList = new System.Windows.Forms.ImageList(components);
            checkOutButton = new System.Windows.Forms.Button();
            checkInButton = new System.Windows.Forms.Button();
            norviniaPictureBox = new System.Windows.Forms.PictureBox();
            helpPictureBox = new System.Windows.Forms.PictureBox();
            closeButton = new System.Windows.Forms.Button();
            addButton = new System.Windows.Forms.Button();
            removeButton = new System.Windows.Forms.Button();
            editButton = new System.Windows.Forms.Button();
            exportButton = new System.Windows.Forms.Button();
            importButton = new System.Windows.Forms.Button();
            refreshButton = new System.Windows.Forms.Button();
            localFolderListView = new System.Windows.Forms.ListView();
            File = new System.Windows.Forms.ColumnHeader();
            LastModified = new System.Windows.Forms.ColumnHeader();
            directoryImageList = new System.Windows.Forms.ImageList(components);
            localBackButton = new System.Windows.Forms.Button();
            cabinetFolderListView = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            cabinetBackButton = new System.Windows.Forms.Button();
            exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            importFileDialog = new System.Windows.Forms.OpenFileDialog();
            localLabel = new System.Windows.Forms.Label();
            cabinetLabel = new System.Windows.Forms.Label();
            adBrowser = new System.Windows.Forms.WebBrowser();
            viewLogButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)norviniaPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)helpPictureBox).BeginInit();
            SuspendLayout();
            //
            // cabinetListView
            //
            cabinetListView.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            cabinetListView.BackColor = System.Drawing.SystemColors.Window;
            cabinetListView.HideSelection = false;
            cabinetListView.LargeImageList = this.cabinetImageList;
            cabinetListView.Location = new System.Drawing.Point(12, 77);
            cabinetListView.MultiSelect = false;
            cabinetListView.Name = "cabinetListView";
            cabinetListView.Size = new System.Drawing.Size(752, 102);
            cabinetListView.TabIndex = 0;
            cabinetListView.UseCompatibleStateImageBehavior = false;
            cabinetListView.SelectedIndexChanged += new System.EventHandler(this.cabinetListView_SelectedIndexChanged);
            //
            // cabinetImageList
            //
            this.cabinetImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cabinetImageList.ImageStream")));
            this.cabinetImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.cabinetImageList.Images.SetKeyName(0, "cabinet.png");
            //
            // checkOutButton
            //
            checkOutButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkOutButton.BackColor = System.Drawing.Color.Lavender;
            checkOutButton.Location = new System.Drawing.Point(379, 236);
            checkOutButton.Name = "checkOutButton";
            checkOutButton.Size = new System.Drawing.Size(80, 23);
            checkOutButton.TabIndex = 4;
            checkOutButton.Text = "<- Check Out";
            checkOutButton.UseVisualStyleBackColor = false;
            checkOutButton.Click += new System.EventHandler(this.checkOutButton_Click);
            //
            // checkInButton
            //
            checkInButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkInButton.BackColor = System.Drawing.Color.Lavender;
            checkInButton.Location = new System.Drawing.Point(379, 284);
            checkInButton.Name = "checkInButton";
            checkInButton.Size = new System.Drawing.Size(80, 23);
            checkInButton.TabIndex = 2;
            checkInButton.Text = "Check In ->";
            checkInButton.UseVisualStyleBackColor = false;
            checkInButton.Click += new System.EventHandler(this.checkInButton_Click);
            //
            // norviniaPictureBox
            //
            norviniaPictureBox.Image = global::File_Cabinet.Properties.Resources.logo;
            norviniaPictureBox.Location = new System.Drawing.Point(12, 6);
            norviniaPictureBox.Name = "norviniaPictureBox";
            norviniaPictureBox.Size = new System.Drawing.Size(108, 52);
            norviniaPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            norviniaPictureBox.TabIndex = 6;
            norviniaPictureBox.TabStop = false;
            norviniaPictureBox.Click += new System.EventHandler(this.norviniaPictureBox_Click);
            //
            // helpPictureBox
            //
            helpPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            helpPictureBox.Image = File_Cabinet.Properties.Resources.question1;
            helpPictureBox.Location = new System.Drawing.Point(785, 6);
            helpPictureBox.Name = "helpPictureBox";
            helpPictureBox.Size = new System.Drawing.Size(40, 40);
            helpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            helpPictureBox.TabIndex = 5;
            helpPictureBox.TabStop = false;
            helpPictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
            //
            // closeButton
            //
            closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            closeButton.BackColor = System.Drawing.Color.Lavender;
            closeButton.Location = new System.Drawing.Point(745, 533);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(80, 23);
            closeButton.TabIndex = 12;
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += new System.EventHandler(this.closeButton_Click);
            //
            // addButton
            //
            addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            addButton.BackColor = System.Drawing.Color.Lavender;
            addButton.Location = new System.Drawing.Point(770, 77);
            addButton.Name = "addButton";
            addButton.Size = new System.Drawing.Size(56, 30);
            addButton.TabIndex = 7;
            addButton.Text = "Add";
            addButton.UseVisualStyleBackColor = false;
            addButton.Click += new System.EventHandler(this.addButton_Click);
            //
            // removeButton
            //
            removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            removeButton.BackColor = System.Drawing.Color.Lavender;
            removeButton.Location = new System.Drawing.Point(770, 149);
            removeButton.Name = "removeButton";
            removeButton.Size = new System.Drawing.Size(56, 30);
            removeButton.TabIndex = 9;
            removeButton.Text = "Remove";
            removeButton.UseVisualStyleBackColor = false;
            removeButton.Click += new System.EventHandler(this.removeButton_Click);
            //
            // editButton
            //
            editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editButton.BackColor = System.Drawing.Color.Lavender;
            editButton.Location = new System.Drawing.Point(770, 113);
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(56, 30);
            editButton.TabIndex = 8;
            editButton.Text = "Edit";
            editButton.UseVisualStyleBackColor = false;
            editButton.Click += new System.EventHandler(this.editButton_Click);
            //
            // exportButton
            //
            exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            exportButton.BackColor = System.Drawing.Color.Lavender;
            exportButton.Location = new System.Drawing.Point(689, 48);
            exportButton.Name = "exportButton";
            exportButton.Size = new System.Drawing.Size(75, 23);
            exportButton.TabIndex = 11;
            exportButton.Text = "Export";
            exportButton.UseVisualStyleBackColor = false;
            exportButton.Click += new System.EventHandler(this.exportButton_Click);
            //
            // importButton
            //
            importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            importButton.BackColor = System.Drawing.Color.Lavender;
            importButton.Location = new System.Drawing.Point(608, 48);
            importButton.Name = "importButton";
            importButton.Size = new System.Drawing.Size(75, 23);
            importButton.TabIndex = 10;
            importButton.Text = "Import";
            importButton.UseVisualStyleBackColor = false;
            importButton.Click += new System.EventHandler(this.importButton_Click);
            //
            // refreshButton
            //
            refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            refreshButton.BackColor = System.Drawing.Color.Lavender;
            refreshButton.Location = new System.Drawing.Point(379, 367);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new System.Drawing.Size(80, 23);
            refreshButton.TabIndex = 5;
            refreshButton.Text = "Refresh";
            refreshButton.UseVisualStyleBackColor = false;
            refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            //
            // localFolderListView
            //
            localFolderListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            localFolderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            File,
            LastModified});
            localFolderListView.FullRowSelect = true;
            localFolderListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            localFolderListView.HideSelection = false;
            localFolderListView.Location = new System.Drawing.Point(12, 208);
            localFolderListView.MultiSelect = false;
            localFolderListView.Name = "localFolderListView";
            localFolderListView.Size = new System.Drawing.Size(361, 319);
            localFolderListView.SmallImageList = this.directoryImageList;
            localFolderListView.TabIndex = 1;
            localFolderListView.UseCompatibleStateImageBehavior = false;
            localFolderListView.View = System.Windows.Forms.View.Details;
            localFolderListView.DoubleClick += new System.EventHandler(this.localFolderListView_DoubleClick);
            localFolderListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.localFolderListView_KeyPress);
            //
            // File
            //
            File.Text = "File";
            File.Width = 250;
            //
            // LastModified
            //
            LastModified.Text = "Last Modified";
            LastModified.Width = 80;
            //
            // directoryImageList
            //
            this.directoryImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("directoryImageList.ImageStream")));
            this.directoryImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.directoryImageList.Images.SetKeyName(0, "folderopened_yellow.png");
            this.directoryImageList.Images.SetKeyName(1, "text.png");
            //
            // localBackButton
            //
            localBackButton.BackColor = System.Drawing.Color.Lavender;
            localBackButton.Location = new System.Drawing.Point(12, 185);
            localBackButton.Name = "localBackButton";
            localBackButton.Size = new System.Drawing.Size(41, 20);
            localBackButton.TabIndex = 13;
            localBackButton.Text = "<-";
            localBackButton.UseVisualStyleBackColor = false;
            localBackButton.Click += new System.EventHandler(this.localBackButton_Click);
            //
            // cabinetFolderListView
            //
            cabinetFolderListView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            cabinetFolderListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2});
            cabinetFolderListView.FullRowSelect = true;
            cabinetFolderListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            cabinetFolderListView.HideSelection = false;
            cabinetFolderListView.Location = new System.Drawing.Point(465, 208);
            cabinetFolderListView.MultiSelect = false;
            cabinetFolderListView.Name = "cabinetFolderListView";
            cabinetFolderListView.Size = new System.Drawing.Size(361, 319);
            cabinetFolderListView.SmallImageList = this.directoryImageList;
            cabinetFolderListView.TabIndex = 3;
            cabinetFolderListView.UseCompatibleStateImageBehavior = false;
            cabinetFolderListView.View = System.Windows.Forms.View.Details;
            cabinetFolderListView.DoubleClick += new System.EventHandler(this.cabinetFolderListView_DoubleClick);
            cabinetFolderListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cabinetFolderListView_KeyPress);
            //
            // columnHeader1
            //
            columnHeader1.Text = "File";
            columnHeader1.Width = 250;
            //
            // columnHeader2
            //
            columnHeader2.Text = "Last Modified";
            columnHeader2.Width = 80;
            //
            // cabinetBackButton
            //
            cabinetBackButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            cabinetBackButton.BackColor = System.Drawing.Color.Lavender;
            cabinetBackButton.Location = new System.Drawing.Point(465, 185);
            cabinetBackButton.Name = "cabinetBackButton";
            cabinetBackButton.Size = new System.Drawing.Size(41, 20);
            cabinetBackButton.TabIndex = 14;
            cabinetBackButton.Text = "<-";
            cabinetBackButton.UseVisualStyleBackColor = false;
            cabinetBackButton.Click += new System.EventHandler(this.cabinetBackButton_Click);
            //
            // exportFileDialog
            //
            exportFileDialog.FileName = "Cabinet.csv";
            exportFileDialog.Filter = "CSV Cabinet|*.csv";
            exportFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.exportFileDialog_FileOk);
            //
            // importFileDialog
            //
            importFileDialog.FileName = "Cabinet.csv";
            importFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.importFileDialog_FileOk);
            //
            // localLabel
            //
            localLabel.AutoSize = true;
            localLabel.Location = new System.Drawing.Point(59, 189);
            localLabel.MaximumSize = new System.Drawing.Size(320, 13);
            localLabel.Name = "localLabel";
            localLabel.Size = new System.Drawing.Size(0, 13);
            localLabel.TabIndex = 24;
            //
            // cabinetLabel
            //
            cabinetLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            cabinetLabel.AutoSize = true;
            cabinetLabel.Location = new System.Drawing.Point(512, 189);
            cabinetLabel.Name = "cabinetLabel";
            cabinetLabel.Size = new System.Drawing.Size(0, 13);
            cabinetLabel.TabIndex = 25;
            //
            // adBrowser
            //
            adBrowser.AllowNavigation = false;
            adBrowser.AllowWebBrowserDrop = false;
            adBrowser.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            adBrowser.IsWebBrowserContextMenuEnabled = false;
            adBrowser.Location = new System.Drawing.Point(12, 562);
            adBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            adBrowser.Name = "adBrowser";
            adBrowser.ScrollBarsEnabled = false;
            adBrowser.Size = new System.Drawing.Size(814, 61);
            adBrowser.TabIndex = 26;
            adBrowser.WebBrowserShortcutsEnabled = false;
            //
            // viewLogButton
            //
            viewLogButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            viewLogButton.BackColor = System.Drawing.Color.Lavender;
            viewLogButton.Location = new System.Drawing.Point(379, 396);
            viewLogButton.Name = "viewLogButton";
            viewLogButton.Size = new System.Drawing.Size(80, 23);
            viewLogButton.TabIndex = 6;
            viewLogButton.Text = "View Log";
            viewLogButton.UseVisualStyleBackColor = false;
            viewLogButton.Click += new System.EventHandler(this.viewLogButton_Click);
            //
            // MainForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(837, 632);
            Controls.Add(viewLogButton);
            Controls.Add(adBrowser);
            Controls.Add(cabinetLabel);
            Controls.Add(localLabel);
            Controls.Add(cabinetBackButton);
            Controls.Add(cabinetFolderListView);
            Controls.Add(localBackButton);
            Controls.Add(localFolderListView);
            Controls.Add(refreshButton);
            Controls.Add(importButton);
            Controls.Add(exportButton);
            Controls.Add(editButton);
            Controls.Add(removeButton);
            Controls.Add(addButton);
            Controls.Add(closeButton);
            Controls.Add(norviniaPictureBox);
            Controls.Add(helpPictureBox);
            Controls.Add(checkInButton);
            Controls.Add(checkOutButton);
            Controls.Add(cabinetListView);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "File Cabinet";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)norviniaPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)helpPictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ListView cabinetListView;
        private Button checkOutButton;
        private Button checkInButton;
        private PictureBox helpPictureBox;
        private PictureBox norviniaPictureBox;
        private Button closeButton;
        private Button addButton;
        private Button removeButton;
        private Button editButton;
        private Button exportButton;
        private Button importButton;
        private Button refreshButton;
        private ListView localFolderListView;
        private Button localBackButton;
        private ListView cabinetFolderListView;
        private ColumnHeader File;
        private ColumnHeader LastModified;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button cabinetBackButton;
        private SaveFileDialog exportFileDialog;
        private OpenFileDialog importFileDialog;
        private Label localLabel;
        private Label cabinetLabel;
        private WebBrowser adBrowser;
        private Button viewLogButton;
        private ImageList directoryImageList;
        private ImageList cabinetImageList;
    }
}
