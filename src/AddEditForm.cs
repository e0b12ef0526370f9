#region Using Directives

using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

#endregion

namespace File_Cabinet
{
    public partial class AddEditForm : Form
    {
        #region "Initialize"

        public bool resultOK = false;
        public Cabinet currentCabinet;

        // The cabinet list in add mode; null in edit mode.
        List<Cabinet> cabinetItems;

        /// <summary>
        /// Add a new cabinet to the list.
        /// </summary>
        public AddEditForm(List<Cabinet> cabinets)
        {
            InitializeComponent();
            cabinetItems = cabinets;
            Text = "Add Cabinet";
        }

        /// <summary>
        /// Edit the folders of an existing cabinet.
        /// </summary>
        public AddEditForm(Cabinet cabinet)
        {
            InitializeComponent();
            currentCabinet = cabinet;
            Text = "Edit Cabinet";

            // MainForm finds cabinets by the name in its list, so the name cannot change here.
            nameTextBox.Text = cabinet.Name;
            nameTextBox.ReadOnly = true;
            cabinetFolderTextBox.Text = cabinet.CabinetFolder;
            localFolderTextBox.Text = cabinet.LocalFolder;
        }

        #endregion

        #region "Buttons"

        /// <summary>
        /// Choose the cabinet folder.
        /// </summary>
        private void cabinetBrowseButton_Click(object sender, EventArgs e)
        {
            BrowseFolder(cabinetFolderTextBox);
        }

        /// <summary>
        /// Choose the local folder.
        /// </summary>
        private void localBrowseButton_Click(object sender, EventArgs e)
        {
            BrowseFolder(localFolderTextBox);
        }

        /// <summary>
        /// Fill the text box with the folder chosen in the folder dialog.
        /// </summary>
        private void BrowseFolder(TextBox folderTextBox)
        {
            folderBrowserDialog.SelectedPath = folderTextBox.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                folderTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Save the cabinet when its values are valid.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (cabinetItems != null)
            {
                if (nameTextBox.Text == "")
                {
                    MessageBox.Show("You have to enter a Cabinet name.");
                    return;
                }
                foreach (Cabinet item in cabinetItems)
                {
                    if (item.Name == nameTextBox.Text)
                    {
                        MessageBox.Show("There is already a Cabinet with this name.");
                        return;
                    }
                }
            }
            if (!Directory.Exists(cabinetFolderTextBox.Text) || !Directory.Exists(localFolderTextBox.Text))
            {
                MessageBox.Show("The cabinet folder and the local folder must exist.");
                return;
            }

            if (cabinetItems != null)
            {
                currentCabinet = new Cabinet(nameTextBox.Text, cabinetFolderTextBox.Text, localFolderTextBox.Text);
                cabinetItems.Add(currentCabinet);
            }
            else
            {
                currentCabinet.CabinetFolder = cabinetFolderTextBox.Text;
                currentCabinet.LocalFolder = localFolderTextBox.Text;
            }
            resultOK = true;
            Close();
        }

        /// <summary>
        /// Close without changes.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
