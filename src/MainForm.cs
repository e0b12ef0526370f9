/*
 * Keeps a list of named cabinets, each pairing a cabinet folder with a local folder, stored one
 * per line in a three-field Cabinet.csv under the user's local application data folder. Selecting
 * a cabinet fills the two folder views, and check-out and check-in move files between them:
 * check-out copies a file locally and leaves a read-only renamed copy carrying a machine-user
 * ".FC.OUT" marker, and check-in moves the file back and deletes that copy. Each check-in or
 * check-out appends a line to FileCabinet.log in the shown cabinet folder. The current folder
 * strings and the two back lists hold the navigation state, and most handlers turn exceptions into
 * a message box.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace File_Cabinet
{
    public partial class MainForm : Form
    {
        #region "Initialize"

        /// <summary>
        /// Parallel to cabinetListView: the list view items carry only the cabinet name, so every
        /// lookup from a selection back to its Cabinet compares names, and names are expected to be
        /// unique.
        /// </summary>
        List<Cabinet> cabinetItems;
        /// <summary>
        /// An empty string stands for "no cabinet selected"; RefreshFolders does nothing while
        /// either folder string is empty.
        /// </summary>
        string currentLocalFolder = "";
        string currentCabinetFolder = "";

        /// <summary>
        /// Each list works as a stack of folders left behind when opening a subfolder: opening
        /// pushes the current folder, Back pops the last one, and selecting another cabinet clears
        /// both.
        /// </summary>
        List<string> localBackList;
        List<string> cabinetBackList;

        /// <summary>
        /// Supplies the ShowBanner flag and the AdUrl address read in the constructor.
        /// </summary>
        Properties.Settings appSettings;

        public MainForm()
        {
            // Must run first, because LoadCabinetItems adds entries to cabinetListView, which this
            // call creates.
            InitializeComponent();
            localBackList = new List<string>();
            cabinetBackList = new List<string>();
            cabinetItems = new List<Cabinet>();

            // Runs before the settings are read, so a failed load still lets the banner step run.
            LoadCabinetItems();

            appSettings = new Properties.Settings();
            if (appSettings.ShowBanner == true)
            {
                ShowBanner();
            }
        }

        /// <summary>
        /// Load the ad page in the web browser.
        /// </summary>
        private void ShowBanner()
        {
            // A missing or malformed AdUrl makes the Uri constructor throw; the exception is
            // swallowed, so the banner area stays blank and startup continues.
            try
            {
                adBrowser.Url = new Uri(appSettings.AdUrl);
                adBrowser.Refresh();
            }
            catch (Exception ex) 
            {

            }
        }

        /// <summary>
        /// Load the cabinet list box with the File Cabinet items
        /// </summary>
        private void LoadCabinetItems()
        {
            // If Cabinet.csv is missing or unreadable, the StreamReader constructor throws and the
            // message is shown; lines read before a failure stay loaded.
            try
            {
                //Load up the Cabinet list box with the cabinet item stored.
                StreamReader read = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Norvinia/File Cabinet/Cabinet.csv");

                string line;
                while ((line = read.ReadLine()) != null)
                {
                    // Fields come back in the order SaveCabinetItems writes them (name, cabinet
                    // folder, local folder). A line with fewer than three fields throws here and
                    // stops the whole load; fields past the third are ignored.
                    string[] temp = SplitCsvLine(line);
                    Cabinet item = new Cabinet(temp[0], temp[1], temp[2]);
                    cabinetItems.Add(item);
                    // Image index 0 is the only image in cabinetImageList, the cabinet icon.
                    cabinetListView.Items.Add(item.Name, 0);
                }
                read.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                LoadCabinetItems()");
            }
        }

        /// <summary>
        /// Save the current file cabinet items
        /// </summary>
        private void SaveCabinetItems()
        {
            // The writer truncates Cabinet.csv and rewrites every item, so the file always mirrors
            // cabinetItems after a change; if the folder does not exist the constructor throws and
            // nothing is written.
            try
            {
                //Save the cabinet items.
                StreamWriter write = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Norvinia/File Cabinet/Cabinet.csv");

                foreach (Cabinet item in cabinetItems)
                {
                    // Fields are joined with commas; one that holds a comma or a quote is quoted, so
                    // SplitCsvLine reads it back whole.
                    write.WriteLine(CsvField(item.Name) + "," + CsvField(item.CabinetFolder) + "," + CsvField(item.LocalFolder));
                }
                // Closing flushes the buffered lines to disk; the export handler copies this file,
                // so it only sees what has been flushed here.
                write.Close();
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                SaveCabinetItems()");
            }
        }

        /// <summary>
        /// Quote a Cabinet.csv field that holds a comma or a quote, doubling its quotes.
        /// </summary>
        private static string CsvField(string field)
        {
            // Example: a,b becomes "a,b", and say "hi" becomes "say ""hi""", while plain text such
            // as docs is written unchanged.
            if (field.Contains(",") || field.Contains("\""))
            {
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }
            return field;
        }

        /// <summary>
        /// Split a Cabinet.csv line on the commas that are not inside a quoted field.
        /// </summary>
        private static string[] SplitCsvLine(string line)
        {
            // Example: the line "a,b",c,d splits into a,b then c then d. The opening quote sets
            // quoted, so the inner comma is kept as text, and the second quote clears it before
            // the next comma ends the field.
            List<string> fields = new List<string>();
            string field = "";
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                // This check comes first so that two quotes inside a quoted field give one literal
                // quote instead of closing and reopening the field; "x""y" reads as x"y.
                if (quoted && line[i] == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    //A doubled quote inside a quoted field stands for one quote.
                    field += '"';
                    i++;
                }
                else if (line[i] == '"' && (quoted || i == 0 || line[i - 1] == ','))
                {
                    //Only a quote at the start of a field opens quoting.
                    quoted = !quoted;
                }
                else if (line[i] == ',' && !quoted)
                {
                    // A comma ends a field only outside quotes; consecutive commas yield empty
                    // fields.
                    fields.Add(field);
                    field = "";
                }
                else
                {
                    field += line[i];
                }
            }
            // The last field has no trailing comma, so it is added after the loop. An empty line
            // gives a single empty field, so callers indexing [1] or [2] throw on it.
            fields.Add(field);
            return fields.ToArray();
        }

        /// <summary>
        /// Go to help web page.
        /// </summary>
        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            // Process.Start with an address opens it through the shell in the default browser.
            System.Diagnostics.Process.Start("http://norvinia.ca/support");
        }

        /// <summary>
        /// Go to norvinia web page.
        /// </summary>
        private void norviniaPictureBox_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.norvinia.ca");
        }

        #endregion

        #region "Cabinet Functions"

        /// <summary>
        /// Show form to add new cabinet item.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // The dialog receives cabinetItems, while this handler adds only the list view entry;
            // SaveCabinetItems writes cabinetItems, so the new cabinet is saved only if it is in
            // that list.
            try
            {
                AddEditForm addForm = new AddEditForm(cabinetItems);
                addForm.ShowDialog();

                // resultOK is read only after ShowDialog returns, so a cancelled dialog leaves the
                // list view, the file and the current folders untouched.
                if (addForm.resultOK == true)
                {
                    //Add the new cabinet item.
                    ListViewItem item = new ListViewItem(addForm.currentCabinet.Name);
                    item.ImageIndex = 0;
                    cabinetListView.Items.Add(item);
                    SaveCabinetItems();
                    // Shows the new cabinet's folders at once, without selecting its list entry
                    // and without clearing the back lists.
                    currentLocalFolder = addForm.currentCabinet.LocalFolder;
                    currentCabinetFolder = addForm.currentCabinet.CabinetFolder;
                    RefreshFolders();
                }
                addForm.Dispose();
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Add()");
            }
        }

        /// <summary>
        /// Show form to edit existing cabinet item.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selection there is no name to match, so the user is told to pick one.
                if (cabinetListView.SelectedItems.Count > 0)
                {
                    foreach (Cabinet item in cabinetItems)
                    {
                        // The loop keeps going after a match, so if two cabinets shared a name
                        // each would get its own edit dialog.
                        if (item.Name == cabinetListView.SelectedItems[0].Text)
                        {
                            AddEditForm editForm = new AddEditForm(item);
                            editForm.ShowDialog();

                            if (editForm.resultOK == true)
                            {
                                // The folders are read back from item after the dialog closes, so
                                // edited paths are shown; the list view text is not changed here.
                                SaveCabinetItems();
                                currentLocalFolder = item.LocalFolder;
                                currentCabinetFolder = item.CabinetFolder;
                                RefreshFolders();
                            }
                            editForm.Dispose();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You have to select a Cabinet to edit.");
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Edit()");
            }
        }

        /// <summary>
        /// Remove the selected cabinet item.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (cabinetListView.SelectedItems.Count > 0)
                {
                    DialogResult dResult = MessageBox.Show("Are you sure you want to remove the selected Cabinet?", "Remove Cabinet", MessageBoxButtons.YesNo);

                    if (dResult == DialogResult.Yes)
                    {
                        //Remove the cabinet item.
                        Cabinet removeItem = new Cabinet();
                        // The last Cabinet whose name equals the selected text is the one removed
                        // from cabinetItems.
                        foreach (Cabinet item in cabinetItems)
                        {
                            if (item.Name == cabinetListView.SelectedItems[0].Text)
                            {
                                removeItem = item;
                            }
                        }
                        cabinetItems.Remove(removeItem);
                        // The list view entry is removed separately from cabinetItems, so both
                        // lists stay in step before the file is rewritten.
                        cabinetListView.Items.Remove(cabinetListView.SelectedItems[0]);
                        SaveCabinetItems();
                    }
                }
                else
                {
                    MessageBox.Show("You have to select a Cabinet to remove.");
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Remove()");
            }
        }

        #endregion

        #region "Folder Functions"

        /// <summary>
        /// Refresh current local and cabinet folders.
        /// </summary>
        private void RefreshFolders()
        {

            // Rebuilds both views from disk. If listing a folder throws, for example because it no
            // longer exists, the views already cleared or filled stay that way and the message is
            // shown.
            try
            {
                if (currentCabinetFolder != "" && currentLocalFolder != "")
                {
                    ClearFolderListViews();

                    //Set the label of the current local folder.
                    localLabel.Text = currentLocalFolder;

                    DirectoryInfo info = new DirectoryInfo(currentLocalFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();
                    // Sized to the entry count so that each entry fills one slot through the index
                    // i.
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        // Only image 0 entries can be opened by double-click or Enter.
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        // The full path in Tag is what navigation, check-in, check-out and logging
                        // use; the Text holds only the name.
                        temp.Tag = item.FullName;
                        // The second column receives the date part of the last access time.
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    // Sorting before AddRange lists folders (image 0) above files (image 1).
                    localFolderListView.Items.AddRange(SortFolderItems(folderItems));

                    //Set the label of the current cabinet folder.
                    cabinetLabel.Text = currentCabinetFolder;

                    // Same listing for the cabinet side; image 0 again marks folders, which
                    // check-out and navigation rely on.
                    DirectoryInfo inforCab = new DirectoryInfo(currentCabinetFolder);
                    FileSystemInfo[] itemsCab = inforCab.GetFileSystemInfos();
                    ListViewItem[] folderItemsCab = new ListViewItem[itemsCab.Count()];

                    //Add all the items from the current folder directory.
                    i = 0;
                    foreach (FileSystemInfo item in itemsCab)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItemsCab[i] = temp;
                        i++;
                    }
                    cabinetFolderListView.Items.AddRange(SortFolderItems(folderItemsCab));
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                RefreshFolders()");
            }
        }

        /// <summary>
        /// Refresh the current local and cabinet folders.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshFolders();
        }

        /// <summary>
        /// Change folders to the new selected cabinet.
        /// </summary>
        private void cabinetListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ListView raises this event for each selection change, so moving from one cabinet
            // to another can pass through the empty-selection branch before loading the new one.
            try
            {
                if (cabinetListView.SelectedItems.Count > 0)
                {
                    //Get the local and cabinet folder of the selected item.
                    foreach (Cabinet item in cabinetItems)
                    {
                        if (item.Name == cabinetListView.SelectedItems[0].Text)
                        {
                            //Clear back lists for new folders.
                            localBackList.Clear();
                            // The old back entries belong to the previous cabinet's folders, so
                            // both stacks start empty for the new one.
                            cabinetBackList.Clear();
                            currentLocalFolder = item.LocalFolder;
                            currentCabinetFolder = item.CabinetFolder;
                            RefreshFolders();
                        }
                    }

                }
                else
                {
                    // Resetting the folder strings to empty returns to the no-cabinet state that
                    // RefreshFolders checks.
                    ClearFolderListViews();
                    currentCabinetFolder = "";
                    currentLocalFolder = "";
                    localLabel.Text = "";
                    cabinetLabel.Text = "";
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                IndexChange()");
            }
        }

        /// <summary>
        /// Clear only the list view for folders and files.
        /// </summary>
        private void ClearFolderListViews()
        {
            localFolderListView.Items.Clear();
            cabinetFolderListView.Items.Clear();
        }

        #endregion

        #region "Export/Import"

        /// <summary>
        /// Open dialog to choose the directory to save the export file.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            // Only starts the dialog; the copy happens in exportFileDialog_FileOk, which runs only
            // when the user confirms a file.
            exportFileDialog.ShowDialog();
        }

        /// <summary>
        /// Copy the Cabinet.csv file to the selected destination.
        /// </summary>
        private void exportFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The true flag overwrites an existing file at the chosen path. Cabinet.csv is
                // rewritten after every change, so the copy matches the current list.
                System.IO.File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Norvinia/File Cabinet/Cabinet.csv", exportFileDialog.FileName, true);
                // Resets the suggested name so the next export starts from Cabinet.csv again
                // instead of the last chosen path.
                exportFileDialog.FileName = "Cabinet.csv";
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Export()");
            }
        }

        /// <summary>
        /// Open dialog to choose the directory the csv file is stored.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            // Only starts the dialog; the reading happens in importFileDialog_FileOk after the
            // user picks a file.
            importFileDialog.ShowDialog();
        }

        /// <summary>
        /// Add the file cabinets in the chosen csv file to the list.
        /// </summary>
        private void importFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // One counter per outcome shown in the summary; every line read adds to exactly
                // one of them.
                int success = 0;
                int duplicates = 0;
                int error = 0;

                //Load up the Cabinet list box with the cabinet item stored.
                StreamReader read = new StreamReader(importFileDialog.FileName);

                string line;
                while ((line = read.ReadLine()) != null)
                {
                    // The per-line try makes a malformed line count as an error without stopping
                    // the rest of the import.
                    try
                    {
                        string[] temp = SplitCsvLine(line);

                        //Check if the cabinet name is duplicate
                        if (CabinetNameDuplicate(temp[0]))
                        {
                            duplicates++;
                        }
                        else
                        {
                            // Both folder fields must name existing directories now, or the line
                            // counts as an error. Example: a file with one new valid line, one
                            // name already listed and one missing folder reports Success 1,
                            // Duplicates 1, Error 1.
                            if (Directory.Exists(temp[1]) && Directory.Exists(temp[2]))
                            {
                                Cabinet item = new Cabinet(temp[0], temp[1], temp[2]);
                                cabinetItems.Add(item);
                                cabinetListView.Items.Add(item.Name, 0);
                                success++;
                            }
                            else
                            {
                                error++;
                            }
                        }
                    }
                    catch
                    {
                        error++;
                    }
                }
                read.Close();
                // Rewrites Cabinet.csv even when nothing was added, so imported cabinets are kept
                // for the next start.
                SaveCabinetItems();
                importFileDialog.FileName = "Cabinet.csv";
                MessageBox.Show("File import finished.\n\n" +
                                "RESULTS:\n\n" +
                                "Success:  " + success.ToString() + "\n\n" +
                                "Duplicates:  " + duplicates.ToString() + "\n\n" +
                                "Error:  " + error.ToString(), "Import Results");
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Import()");
            }
        }

        /// <summary>
        /// Check for cabinet duplicates.
        /// </summary>
        private bool CabinetNameDuplicate(string name)
        {
            // Linear, exact, case-sensitive match against cabinetItems; returns at the first hit.
            foreach (Cabinet item in cabinetItems)
            {
                if (name == item.Name)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region "Checkin/Checkout"

        /// <summary>
        /// Check out the selected file to the local folder.
        /// </summary>
        private void checkOutButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on the cabinet view's selection, and the copy goes to currentLocalFolder,
                // which may be a subfolder reached by navigation.
                if (cabinetFolderListView.SelectedItems.Count > 0)
                {
                    // FileCabinet.log lives in the cabinet folder itself and is excluded by its
                    // file name suffix.
                    if (!cabinetFolderListView.SelectedItems[0].Tag.ToString().EndsWith("FileCabinet.log"))
                    {
                        // The marker test looks at the whole path in Tag, so the marker anywhere
                        // in the path, including a folder name, blocks check-out. A selected
                        // folder reaches File.Copy, which throws and shows the message.
                        if (!cabinetFolderListView.SelectedItems[0].Tag.ToString().Contains(".FC.OUT"))
                        {
                            //Copy the file into the local folder.
                            System.IO.File.Copy(cabinetFolderListView.SelectedItems[0].Tag.ToString(), currentLocalFolder + '\\' + Path.GetFileName(cabinetFolderListView.SelectedItems[0].Tag.ToString()));

                            //Rename the file in the cabinet that the file is checked out.
                            string newName = cabinetFolderListView.SelectedItems[0].Tag.ToString() + "." + Environment.MachineName.ToUpper() + "-" + Environment.UserName.ToUpper() + ".FC.OUT" + Path.GetExtension(cabinetFolderListView.SelectedItems[0].Tag.ToString());
                            // Example: C:\Cab\report.docx checked out on PC1 by USER1 becomes
                            // C:\Cab\report.docx.PC1-USER1.FC.OUT.docx, keeping the original name
                            // as a prefix for check-in to match.
                            System.IO.File.Move(cabinetFolderListView.SelectedItems[0].Tag.ToString(), newName);
                            // The read-only attribute marks the renamed copy; check-in clears it
                            // before deleting the copy.
                            System.IO.File.SetAttributes(newName, FileAttributes.ReadOnly);

                            //Log the file as check out.
                            Log(true);

                            // Must follow Log, because Log reads the selected item of the view
                            // that RefreshFolders clears; with the order reversed the log line
                            // would be dropped.
                            RefreshFolders();
                            MessageBox.Show("File checked out successfully.");
                        }
                        else
                        {
                            MessageBox.Show("FILE CHECKED OUT\n\nThe file you selected is already checked out. Please contact the user who is using the file. \n\nYou can find the COMPUTER-USER name before the .FC.OUT of the file name.");
                        }
                    }
                    else
                    {
                        MessageBox.Show("You cannot check out the log file.");
                    }
                }
                else
                {
                    MessageBox.Show("You have to select a file to check out.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was a proplem with the program. Please make sure you have sufficient permissions to access the folder. If you do please try restarting/reinstalling to solve the problem. \r\n                                Checkout()");
            }
        }

        /// <summary>
        /// Check in the selected file into the cabinet folder.
        /// </summary>
        private void checkInButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the current cabinet folder is scanned, not its subfolders, so a file
                // checked out from a subfolder is matched only while that subfolder is shown.
                if (localFolderListView.SelectedItems.Count > 0)
                {
                    bool isInCabinet = false;

                    //Get all items in the current cabinet directory.
                    DirectoryInfo info = new DirectoryInfo(currentCabinetFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    //Check to see if cabinet item is the selected file.
                    foreach (FileSystemInfo item in items)
                    {
                        // Matches a marked file whose name starts with the local file name, from
                        // any machine or user. Example: local report.docx matches
                        // report.docx.PC1-USER1.FC.OUT.docx. isInCabinet lets only the first match
                        // act.
                        if (isInCabinet == false && item.Name.StartsWith(Path.GetFileName(localFolderListView.SelectedItems[0].Tag.ToString())) && item.Name.Contains(".FC.OUT"))
                        {
                            // Move throws if a file with that name already exists in the cabinet
                            // folder, which leaves the marked copy in place.
                            System.IO.File.Move(localFolderListView.SelectedItems[0].Tag.ToString(), currentCabinetFolder + '\\' + Path.GetFileName(localFolderListView.SelectedItems[0].Tag.ToString()));
                            // File.Delete throws on a read-only file, so the attribute set at
                            // check-out is cleared first.
                            System.IO.File.SetAttributes(item.FullName, FileAttributes.Normal);
                            System.IO.File.Delete(item.FullName);

                            isInCabinet = true;

                            //Log the file as check in.
                            Log(false);

                            // Runs after Log for the same reason as in check-out: Log reads the
                            // local view's selection, which the refresh clears.
                            RefreshFolders();
                            MessageBox.Show("File checked in successfully.");
                        }
                    }

                    //If the file selection is not from the cabinet, let the user add a new file.
                    if (isInCabinet == false)
                    {
                        // Reached when no marked copy matched; OK moves the local file into the
                        // current cabinet folder under its own name.
                        DialogResult dResult = MessageBox.Show("NEW FILE\n\nThe file you are trying to check in is not in the current cabinet folder. If you have checked this file out please check the sub folders in the cabinet.\n\nIf this is a NEW file you can click OK to add it to the current cabinet. \n\nWARNING: This will MOVE the current file from the local folder to the cabinet. You should make a backup of the file.", "New File", MessageBoxButtons.OKCancel);
                        
                        if (dResult == DialogResult.OK)
                        {
                            System.IO.File.Move(localFolderListView.SelectedItems[0].Tag.ToString(), currentCabinetFolder + '\\' + Path.GetFileName(localFolderListView.SelectedItems[0].Tag.ToString()));

                            //Log the file as check in.
                            Log(false);

                            RefreshFolders();
                            MessageBox.Show("File checked in successfully.");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You have to select a file to check in.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was a proplem with the program. Please make sure you have sufficient permissions to access the folder. If you do please try restarting/reinstalling to solve the problem. \r\n                                Checkin()");
            }
        }

        /// <summary>
        /// Log the file check in or out event.
        /// </summary>
        private void Log(bool isOut)
        {
            try
            {
                // Example line: "File Check OUT:", the file name, USER/MACHINE, then the date and
                // time, each followed by a tab; user and machine appear in the reverse order of
                // the check-out marker.
                string write = "";
                if (isOut == true)
                {
                    write += "File Check OUT:\t";
                }
                else
                {
                    write += "File Check IN:\t";
                }

                //Write out the file name.
                ListView sourceListView = isOut ? cabinetFolderListView : localFolderListView;
                // Check-out reads the cabinet view and check-in the local view, so only the file
                // name is logged, without the path.
                write += Path.GetFileName(sourceListView.SelectedItems[0].Tag.ToString()) + "\t";

                //Write out the computer/user performing the action.
                write += Environment.UserName.ToUpper() + "/" + Environment.MachineName.ToUpper() + "\t";

                //Write out the current time.
                write += DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "\t";
                StreamWriter sr;
                // AppendText creates the log when it is missing; it goes into the currently shown
                // cabinet folder, which viewLogButton_Click opens as well.
                sr = System.IO.File.AppendText(currentCabinetFolder + "\\FileCabinet.log");
                sr.WriteLine(write);
                // Any failure in this method is caught and ignored, so a log problem never stops a
                // check-in or check-out.
                sr.Close();
            }
            catch { }
        }

        #endregion

        #region "Resizing"

        /// <summary>
        /// Resize the list boxes when full screen is clicked.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Only the maximized and normal states change widths; in other states the sizes stay
            // as they are.
            try
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    // Local view starts at X 12 with a 6 px gap before the buttons, hence 18. At
                    // the designer size 379 - 18 = 361, the normal width.
                    int newWidth = checkOutButton.Location.X - 18;

                    localFolderListView.Width = newWidth;
                    cabinetFolderListView.Width = newWidth;
                    // Keeps the 111 px the Last Modified column takes (361 - 250); for a width of
                    // 582 the File column becomes 471.
                    localFolderListView.Columns[0].Width = 250 + newWidth - 361;
                    cabinetFolderListView.Columns[0].Width = 250 + newWidth - 361;
                }
                else if (WindowState == FormWindowState.Normal)
                {
                    // Restores the designer widths of the views and their File columns.
                    localFolderListView.Width = 361;
                    cabinetFolderListView.Width = 361;
                    localFolderListView.Columns[0].Width = 250;
                    cabinetFolderListView.Columns[0].Width = 250;
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Resize()");
            }
        }

        #endregion

        #region "Close"

        /// <summary>
        /// Close the program.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this button also goes through the exit confirmation.
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing the form passes here; answering No sets Cancel and keeps the
            // form open.
            DialogResult dResult = MessageBox.Show("Are you sure you want to exit the program?", "Close File Cabinet", MessageBoxButtons.YesNo);
            if (dResult == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region "Folders"

        /// <summary>
        /// Add the directory of the double click item to back list and change the folder view.
        /// </summary>
        private void localFolderListView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only image 0 entries, the folders, can be opened; a file's double-click does
                // nothing.
                if (localFolderListView.SelectedItems.Count > 0 && localFolderListView.SelectedItems[0].ImageIndex == 0)
                {
                    //Add the current directory to the back list.
                    localBackList.Add(currentLocalFolder);

                    // The back list was pushed first, so Back returns here.
                    currentLocalFolder = localFolderListView.SelectedItems[0].Tag.ToString();
                    localLabel.Text = currentLocalFolder;

                    DirectoryInfo info = new DirectoryInfo(currentLocalFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    // The old items are cleared only after the new folder has been listed, so a
                    // listing error keeps the previous view.
                    localFolderListView.Items.Clear();
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    localFolderListView.Items.AddRange(SortFolderItems(folderItems));
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                DoubleClick()");
            }
        }

        /// <summary>
        /// Open local folder directory when enter is pressed.
        /// </summary>
        private void localFolderListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same as the double-click handler; (char)Keys.Enter is the carriage return
                // character the Enter key sends.
                if (localFolderListView.SelectedItems.Count > 0 && localFolderListView.SelectedItems[0].ImageIndex == 0 && e.KeyChar == (char)Keys.Enter)
                {
                    //Add the current directory to the back list.
                    localBackList.Add(currentLocalFolder);

                    // Updates the shared local folder that check-out copies into.
                    currentLocalFolder = localFolderListView.SelectedItems[0].Tag.ToString();
                    localLabel.Text = currentLocalFolder;

                    DirectoryInfo info = new DirectoryInfo(currentLocalFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    localFolderListView.Items.Clear();
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    localFolderListView.Items.AddRange(SortFolderItems(folderItems));
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                KeyPress()");
            }
        }

        /// <summary>
        /// Get the back last folder.
        /// </summary>
        private void localBackButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: at C:\L, opening A gives [C:\L] and then opening B gives [C:\L,
                // C:\L\A]; Back shows C:\L\A and leaves [C:\L].
                if (localBackList.Count > 0)
                {
                    currentLocalFolder = localBackList[localBackList.Count - 1];
                    localLabel.Text = currentLocalFolder;

                    DirectoryInfo info = new DirectoryInfo(currentLocalFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    localFolderListView.Items.Clear();
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    localFolderListView.Items.AddRange(SortFolderItems(folderItems));

                    // Popping happens only after the listing succeeds, so a failed listing leaves
                    // the entry on the stack while currentLocalFolder already points at it.
                    localBackList.RemoveAt(localBackList.Count - 1);
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Back()");
            }
        }

        /// <summary>
        /// Add the directory of the double click item to back list and change the folder view.
        /// </summary>
        private void cabinetFolderListView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Changing currentCabinetFolder here also moves where check-out renames, check-in
                // searches and Log writes.
                if (cabinetFolderListView.SelectedItems.Count > 0 && cabinetFolderListView.SelectedItems[0].ImageIndex == 0)
                {
                    //Add the current directory to the back list.
                    cabinetBackList.Add(currentCabinetFolder);

                    // The back list was pushed first, so Back returns to the folder shown before.
                    currentCabinetFolder = cabinetFolderListView.SelectedItems[0].Tag.ToString();
                    cabinetLabel.Text = currentCabinetFolder;

                    DirectoryInfo info = new DirectoryInfo(currentCabinetFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    cabinetFolderListView.Items.Clear();
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    cabinetFolderListView.Items.AddRange(SortFolderItems(folderItems));
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                DoubleClick()");
            }
        }

        /// <summary>
        /// Open cabinet folder directory when enter is pressed.
        /// </summary>
        private void cabinetFolderListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter opens a selected folder just as a double-click does.
                if (cabinetFolderListView.SelectedItems.Count > 0 && cabinetFolderListView.SelectedItems[0].ImageIndex == 0 && e.KeyChar == (char)Keys.Enter)
                {
                    //Add the current directory to the back list.
                    cabinetBackList.Add(currentCabinetFolder);

                    // Check-in, check-out and Log all use this shared cabinet folder.
                    currentCabinetFolder = cabinetFolderListView.SelectedItems[0].Tag.ToString();
                    cabinetLabel.Text = currentCabinetFolder;

                    DirectoryInfo info = new DirectoryInfo(currentCabinetFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    cabinetFolderListView.Items.Clear();
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    cabinetFolderListView.Items.AddRange(SortFolderItems(folderItems));
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                KeyPress()");
            }
        }

        /// <summary>
        /// Get the back last folder.
        /// </summary>
        private void cabinetBackButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (cabinetBackList.Count > 0)
                {
                    // Reads the top of the stack first and pops it only after the listing
                    // succeeds.
                    currentCabinetFolder = cabinetBackList[cabinetBackList.Count - 1];
                    cabinetLabel.Text = currentCabinetFolder;

                    DirectoryInfo info = new DirectoryInfo(currentCabinetFolder);
                    FileSystemInfo[] items = info.GetFileSystemInfos();

                    cabinetFolderListView.Items.Clear();
                    ListViewItem[] folderItems = new ListViewItem[items.Count()];

                    //Add all the items from the current folder directory.
                    int i = 0;
                    foreach (FileSystemInfo item in items)
                    {
                        ListViewItem temp = new ListViewItem(item.Name);
                        if (item is DirectoryInfo)
                        {
                            temp.ImageIndex = 0;
                        }
                        else
                        {
                            temp.ImageIndex = 1;
                        }
                        temp.Tag = item.FullName;
                        temp.SubItems.Add(item.LastAccessTime.ToShortDateString());
                        folderItems[i] = temp;
                        i++;
                    }
                    cabinetFolderListView.Items.AddRange(SortFolderItems(folderItems));

                    // Removes the entry just shown, so repeated Back walks up one level per press.
                    cabinetBackList.RemoveAt(cabinetBackList.Count - 1);
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Back()");
            }
        }

        /// <summary>
        /// Return a list of items sorted by folder then file.
        /// </summary>
        private ListViewItem[] SortFolderItems(ListViewItem[] items)
        {
            try
            {
                // Sorts in place: the image index puts folders (0) before files (1), and names
                // sort alphabetically within each group using the current culture's string
                // comparison.
                Array.Sort(items, delegate(ListViewItem item1, ListViewItem item2)
                {
                    if (item1.ImageIndex.CompareTo(item2.ImageIndex) == 0)
                    {
                        return item1.Text.CompareTo(item2.Text);
                    }
                    else
                    {
                        return item1.ImageIndex.CompareTo(item2.ImageIndex);
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was a proplem with the program. Please try restarting/reinstalling to solve the problem. \r\n                                Sort()");
            }
            // The same array instance is returned, sorted unless the comparison threw.
            return items;
        }

        #endregion

        /// <summary>
        /// Opens the log of the current cabinet folder with the shell's default program for .log
        /// files, which may be a subfolder's log after navigation; nothing happens without a
        /// selected cabinet, and a missing file raises an error shown with its message.
        /// </summary>
        private void viewLogButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (cabinetListView.SelectedItems.Count > 0)
                {
                    System.Diagnostics.Process.Start(currentCabinetFolder + "\\FileCabinet.log");
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("Could not open the cabinet log.\n\nERROR:  " + ex.Message);
            }
        }
    }
}
