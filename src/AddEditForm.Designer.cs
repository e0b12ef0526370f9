using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace File_Cabinet
{
    public partial class AddEditForm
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
            nameLabel = new System.Windows.Forms.Label();
            nameTextBox = new System.Windows.Forms.TextBox();
            cabinetFolderLabel = new System.Windows.Forms.Label();
            cabinetFolderTextBox = new System.Windows.Forms.TextBox();
            cabinetBrowseButton = new System.Windows.Forms.Button();
            localFolderLabel = new System.Windows.Forms.Label();
            localFolderTextBox = new System.Windows.Forms.TextBox();
            localBrowseButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            SuspendLayout();
            //
            // nameLabel
            //
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(12, 15);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(77, 13);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "Cabinet Name:";
            //
            // nameTextBox
            //
            nameTextBox.Location = new System.Drawing.Point(110, 12);
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new System.Drawing.Size(250, 20);
            nameTextBox.TabIndex = 1;
            //
            // cabinetFolderLabel
            //
            cabinetFolderLabel.AutoSize = true;
            cabinetFolderLabel.Location = new System.Drawing.Point(12, 44);
            cabinetFolderLabel.Name = "cabinetFolderLabel";
            cabinetFolderLabel.Size = new System.Drawing.Size(78, 13);
            cabinetFolderLabel.TabIndex = 2;
            cabinetFolderLabel.Text = "Cabinet Folder:";
            //
            // cabinetFolderTextBox
            //
            cabinetFolderTextBox.Location = new System.Drawing.Point(110, 41);
            cabinetFolderTextBox.Name = "cabinetFolderTextBox";
            cabinetFolderTextBox.Size = new System.Drawing.Size(250, 20);
            cabinetFolderTextBox.TabIndex = 3;
            //
            // cabinetBrowseButton
            //
            cabinetBrowseButton.BackColor = System.Drawing.Color.Lavender;
            cabinetBrowseButton.Location = new System.Drawing.Point(366, 39);
            cabinetBrowseButton.Name = "cabinetBrowseButton";
            cabinetBrowseButton.Size = new System.Drawing.Size(75, 23);
            cabinetBrowseButton.TabIndex = 4;
            cabinetBrowseButton.Text = "Browse";
            cabinetBrowseButton.UseVisualStyleBackColor = false;
            cabinetBrowseButton.Click += new System.EventHandler(this.cabinetBrowseButton_Click);
            //
            // localFolderLabel
            //
            localFolderLabel.AutoSize = true;
            localFolderLabel.Location = new System.Drawing.Point(12, 73);
            localFolderLabel.Name = "localFolderLabel";
            localFolderLabel.Size = new System.Drawing.Size(68, 13);
            localFolderLabel.TabIndex = 5;
            localFolderLabel.Text = "Local Folder:";
            //
            // localFolderTextBox
            //
            localFolderTextBox.Location = new System.Drawing.Point(110, 70);
            localFolderTextBox.Name = "localFolderTextBox";
            localFolderTextBox.Size = new System.Drawing.Size(250, 20);
            localFolderTextBox.TabIndex = 6;
            //
            // localBrowseButton
            //
            localBrowseButton.BackColor = System.Drawing.Color.Lavender;
            localBrowseButton.Location = new System.Drawing.Point(366, 68);
            localBrowseButton.Name = "localBrowseButton";
            localBrowseButton.Size = new System.Drawing.Size(75, 23);
            localBrowseButton.TabIndex = 7;
            localBrowseButton.Text = "Browse";
            localBrowseButton.UseVisualStyleBackColor = false;
            localBrowseButton.Click += new System.EventHandler(this.localBrowseButton_Click);
            //
            // okButton
            //
            okButton.BackColor = System.Drawing.Color.Lavender;
            okButton.Location = new System.Drawing.Point(285, 105);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 8;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            cancelButton.BackColor = System.Drawing.Color.Lavender;
            cancelButton.Location = new System.Drawing.Point(366, 105);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 9;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = false;
            cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            //
            // AddEditForm
            //
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(453, 140);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(localBrowseButton);
            Controls.Add(localFolderTextBox);
            Controls.Add(localFolderLabel);
            Controls.Add(cabinetBrowseButton);
            Controls.Add(cabinetFolderTextBox);
            Controls.Add(cabinetFolderLabel);
            Controls.Add(nameTextBox);
            Controls.Add(nameLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddEditForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Cabinet";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label nameLabel;
        private TextBox nameTextBox;
        private Label cabinetFolderLabel;
        private TextBox cabinetFolderTextBox;
        private Button cabinetBrowseButton;
        private Label localFolderLabel;
        private TextBox localFolderTextBox;
        private Button localBrowseButton;
        private Button okButton;
        private Button cancelButton;
        private FolderBrowserDialog folderBrowserDialog;
    }
}
