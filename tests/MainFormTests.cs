/*
 * Tests MainForm by calling its private handlers through FormTest, over the folders and
 * Cabinet.csv lines each test sets up. Any dialog a click opens is modal and blocks inside the
 * Click or Call, so every answer is queued before that call and is used in order. Tests then check
 * the list views, labels, Cabinet.csv, the files on disk and how many message boxes appeared. A
 * dialog left without an answer is cancelled and adds an extra message, so the message counts also
 * show that no answer was missing.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

#endregion

namespace File_Cabinet.Tests
{
    /// <summary>
    /// The window's jobs, each tested through MainForm's own handlers.
    /// </summary>
    [TestFixture]
    public class MainFormTests : FormTest
    {
        /// <summary>
        /// The cabinet and local folders that every Line points to, made fresh under root for each
        /// test.
        /// </summary>
        string cab;
        string loc;

        /// <summary>
        /// NUnit runs the base class's SetUpFolders first, so root already exists when these
        /// folders are made.
        /// </summary>
        [SetUp]
        public void SetUpCabinet()
        {
            cab = Folder("cabinet");
            loc = Folder("local");
        }

        /// <summary>
        /// Joins the fields with commas and adds no quoting, so Line("Projects") gives
        /// "Projects,&lt;root&gt;/cabinet,&lt;root&gt;/local"; quotes passed in the name stay in
        /// the text.
        /// </summary>
        string Line(string name)
        {
            return name + "," + cab + "," + loc;
        }

        #region "Cabinets"

        [Test]
        public void StartListsEveryCabinetInCabinetCsv()
        {
            OpenForm(Line("Projects"), Line("Offers"));

            // The test expects the file's order, not sorted order, since "Projects" comes before
            // "Offers".
            CollectionAssert.AreEqual(new[] { "Projects", "Offers" }, Names(Cabinets));
            CollectionAssert.IsEmpty(messages);
        }

        [Test]
        public void AddSavesANewCabinetAndRefusesAnEmptyOrTakenNameOrMissingFolder()
        {
            OpenForm(Line("Projects"));
            // One AddEditForm takes all four fills: a refused OK shows a message box and leaves
            // the dialog open. When that box closes, the dialog is the newest form again but is no
            // longer lastAnswered, so the next fill reaches it.
            FillAndClick("", cab, loc, "okButton");
            Answer(DialogResult.OK);
            FillAndClick("Projects", cab, loc, "okButton");
            Answer(DialogResult.OK);
            FillAndClick("Offers", Path.Combine(root, "missing"), loc, "okButton");
            Answer(DialogResult.OK);
            FillAndClick("Offers", cab, loc, "cancelButton");
            Click("addButton_Click");

            // One message for each refusal (empty name, taken name, missing folder); Cancel adds
            // none and leaves the file unchanged.
            Assert.AreEqual(3, messages.Count);
            CollectionAssert.AreEqual(new[] { "Projects" }, Names(Cabinets));
            CollectionAssert.AreEqual(new[] { Line("Projects") }, System.IO.File.ReadAllLines(cabinetCsv));

            // Written before the add because the test expects the new cabinet's local pane to list
            // it.
            WriteFile("local/notes.txt", "");
            FillAndClick("Offers", cab, loc, "okButton");
            Click("addButton_Click");

            CollectionAssert.AreEqual(new[] { "Projects", "Offers" }, Names(Cabinets));
            CollectionAssert.AreEqual(new[] { Line("Projects"), Line("Offers") }, System.IO.File.ReadAllLines(cabinetCsv));
            CollectionAssert.AreEqual(new[] { "notes.txt" }, Names(LocalPane));
            // Still three, so the successful add showed no message box.
            Assert.AreEqual(3, messages.Count);

            // Commas in a name and a folder survive the save and the next start.
            string commaCab = Folder("cabinet, shared");
            FillAndClick("Smith, Jones", commaCab, loc, "okButton");
            Click("addButton_Click");
            // Disposing and making a new MainForm reads Cabinet.csv again, the way a restart
            // would.
            form.Dispose();
            form = new MainForm();
            form.Show();
            CollectionAssert.AreEqual(new[] { "Projects", "Offers", "Smith, Jones" }, Names(Cabinets));
            Select(Cabinets, "Smith, Jones");
            // The whole folder path, comma included, shows in the label, so the line was not split
            // at that comma.
            Assert.AreEqual(commaCab, Get<Label>("cabinetLabel").Text);
            Assert.AreEqual(3, messages.Count);
        }

        [Test]
        public void EditSavesNewFoldersAndNeedsASelectionAndExistingFolders()
        {
            OpenForm(Line("Projects"));
            Answer(DialogResult.OK);
            // With no cabinet selected, edit shows one message box and opens no dialog.
            Click("editButton_Click");
            Assert.AreEqual(1, messages.Count);

            string newCab = Folder("new cabinet");
            string newLoc = Folder("new local");
            Select(Cabinets, "Projects");
            // A null name leaves the name box alone, since edit mode makes it read-only. The
            // missing folder is refused, and the next fill reaches the same open dialog.
            FillAndClick(null, Path.Combine(root, "missing"), newLoc, "okButton");
            Answer(DialogResult.OK);
            FillAndClick(null, newCab, newLoc, "okButton");
            Click("editButton_Click");

            Assert.AreEqual(2, messages.Count);
            // The name is kept and only the two folder fields are rewritten.
            CollectionAssert.AreEqual(new[] { "Projects," + newCab + "," + newLoc }, System.IO.File.ReadAllLines(cabinetCsv));
            Assert.AreEqual(newLoc, Get<Label>("localLabel").Text);
            Assert.AreEqual(newCab, Get<Label>("cabinetLabel").Text);
        }

        [Test]
        public void RemoveTakesTheConfirmedCabinetOutOfListAndCsv()
        {
            OpenForm(Line("Projects"), Line("Offers"));
            Answer(DialogResult.OK);
            // No selection, so one message box and nothing is removed.
            Click("removeButton_Click");

            Select(Cabinets, "Projects");
            // Answering No to the confirmation keeps both cabinets.
            Answer(DialogResult.No);
            Click("removeButton_Click");
            CollectionAssert.AreEqual(new[] { "Projects", "Offers" }, Names(Cabinets));

            Answer(DialogResult.Yes);
            Click("removeButton_Click");

            // The no-selection notice plus the two confirmations.
            Assert.AreEqual(3, messages.Count);
            CollectionAssert.AreEqual(new[] { "Offers" }, Names(Cabinets));
            CollectionAssert.AreEqual(new[] { Line("Offers") }, System.IO.File.ReadAllLines(cabinetCsv));
        }

        [Test]
        public void ExportCopiesCabinetCsvToTheChosenFile()
        {
            OpenForm(Line("Projects"));
            string export = Path.Combine(root, "export.csv");
            Get<SaveFileDialog>("exportFileDialog").FileName = export;
            // The save dialog is never shown: the file name is set on it and its FileOk handler is
            // called directly.
            Call("exportFileDialog_FileOk", new CancelEventArgs());

            CollectionAssert.AreEqual(new[] { Line("Projects") }, System.IO.File.ReadAllLines(export));
            CollectionAssert.IsEmpty(messages);
        }

        [Test]
        public void ImportAddsOnlyNewCabinetsWithExistingFolders()
        {
            OpenForm(Line("Projects"));
            string import = Path.Combine(root, "import.csv");
            // Offers is new, Projects is a duplicate, Ghost points at a missing folder,
            // "malformed" has only one field, and the last line has a quoted name that contains a
            // comma.
            System.IO.File.WriteAllLines(import, new[] { Line("Offers"), Line("Projects"), "Ghost," + Path.Combine(root, "missing") + "," + loc, "malformed", Line("\"Smith, Jones\"") });
            Get<OpenFileDialog>("importFileDialog").FileName = import;
            Answer(DialogResult.OK);
            Call("importFileDialog_FileOk", new CancelEventArgs());

            CollectionAssert.AreEqual(new[] { "Projects", "Offers", "Smith, Jones" }, Names(Cabinets));
            // Success 2 is Offers and the quoted name; Duplicates 1 is Projects; Error 2 is Ghost
            // and "malformed". The quoted line is written back as it was, while the list shows the
            // name without quotes.
            CollectionAssert.AreEqual(new[] { Line("Projects"), Line("Offers"), Line("\"Smith, Jones\"") }, System.IO.File.ReadAllLines(cabinetCsv));
            Assert.AreEqual(1, messages.Count);
            StringAssert.Contains("Success:  2\n\nDuplicates:  1\n\nError:  2", messages[0]);
        }

        #endregion

        #region "Folders"

        [Test]
        public void SelectingACabinetListsFoldersFirstByNameAndDeselectingClears()
        {
            Folder("cabinet/Offers 2024.Q1");
            Folder("cabinet/Archive");
            WriteFile("cabinet/summary.txt", "");
            WriteFile("cabinet/README", "");
            WriteFile("local/notes.txt", "");
            OpenForm(Line("Projects"));

            Select(Cabinets, "Projects");

            // Folders come first and then files, each group by name.
            CollectionAssert.AreEqual(new[] { "Archive", "Offers 2024.Q1", "README", "summary.txt" }, Names(CabinetPane));
            // Image 0 marks the two folders and image 1 the two files.
            CollectionAssert.AreEqual(new[] { 0, 0, 1, 1 }, CabinetPane.Items.Cast<ListViewItem>().Select(item => item.ImageIndex).ToArray());
            CollectionAssert.AreEqual(new[] { "notes.txt" }, Names(LocalPane));
            Assert.AreEqual(loc, Get<Label>("localLabel").Text);
            Assert.AreEqual(cab, Get<Label>("cabinetLabel").Text);

            WriteFile("local/later.txt", "");
            // Refresh picks up a file made after the cabinet was selected.
            Click("refreshButton_Click");
            CollectionAssert.AreEqual(new[] { "later.txt", "notes.txt" }, Names(LocalPane));

            Select(Cabinets, null);
            Assert.AreEqual(0, LocalPane.Items.Count + CabinetPane.Items.Count);
            // Joining the two texts checks that both labels are empty.
            Assert.AreEqual("", Get<Label>("localLabel").Text + Get<Label>("cabinetLabel").Text);
            CollectionAssert.IsEmpty(messages);
        }

        [Test]
        public void OpeningAFolderListsItInItsPaneAndBackReturns()
        {
            Folder("cabinet/Offers 2024.Q1");
            WriteFile("cabinet/Offers 2024.Q1/offer.txt", "");
            WriteFile("cabinet/README", "");
            Folder("local/drafts");
            WriteFile("local/drafts/draft.txt", "");
            OpenForm(Line("Projects"));
            Select(Cabinets, "Projects");

            Select(CabinetPane, "README");
            // Double-clicking a file does not open anything, so the label keeps the cabinet
            // folder.
            Click("cabinetFolderListView_DoubleClick");
            Assert.AreEqual(cab, Get<Label>("cabinetLabel").Text);

            Select(CabinetPane, "Offers 2024.Q1");
            Click("cabinetFolderListView_DoubleClick");
            CollectionAssert.AreEqual(new[] { "offer.txt" }, Names(CabinetPane));
            Assert.AreEqual(Path.Combine(cab, "Offers 2024.Q1"), Get<Label>("cabinetLabel").Text);
            // Opening a folder in one pane leaves the other pane at its root.
            CollectionAssert.AreEqual(new[] { "drafts" }, Names(LocalPane));

            Select(LocalPane, "drafts");
            // Only Enter opens the selected folder; other keys leave the pane as it was.
            Call("localFolderListView_KeyPress", new KeyPressEventArgs('x'));
            CollectionAssert.AreEqual(new[] { "drafts" }, Names(LocalPane));
            Call("localFolderListView_KeyPress", new KeyPressEventArgs((char)Keys.Enter));
            CollectionAssert.AreEqual(new[] { "draft.txt" }, Names(LocalPane));

            // Back returns each pane to its parent folder.
            Click("cabinetBackButton_Click");
            CollectionAssert.AreEqual(new[] { "Offers 2024.Q1", "README" }, Names(CabinetPane));
            Click("localBackButton_Click");
            CollectionAssert.AreEqual(new[] { "drafts" }, Names(LocalPane));
            Assert.AreEqual(loc, Get<Label>("localLabel").Text);
            CollectionAssert.IsEmpty(messages);
        }

        #endregion

        #region "Checkin/Checkout"

        string Marker(string name)
        {
            // The name checkout leaves in the cabinet; on machine HOST for user USER, "plan.txt"
            // becomes "plan.txt.HOST-USER.FC.OUT.txt", with the extension repeated at the end.
            return name + "." + Environment.MachineName.ToUpper() + "-" + Environment.UserName.ToUpper() + ".FC.OUT" + Path.GetExtension(name);
        }

        [Test]
        public void CheckOutCopiesTheFileMarksTheCabinetCopyAndLogs()
        {
            WriteFile("cabinet/plan.txt", "plan");
            WriteFile("cabinet/FileCabinet.log", "");
            OpenForm(Line("Projects"));
            Select(Cabinets, "Projects");
            Answer(DialogResult.OK);
            // No file is selected in the cabinet pane, so only a message box appears.
            Click("checkOutButton_Click");
            Assert.AreEqual(1, messages.Count);

            Select(CabinetPane, "plan.txt");
            // A successful checkout also shows a message box, which makes four messages by the
            // end.
            Answer(DialogResult.OK);
            Click("checkOutButton_Click");

            string marker = Path.Combine(cab, Marker("plan.txt"));
            Assert.AreEqual("plan", System.IO.File.ReadAllText(Path.Combine(loc, "plan.txt")));
            // The original is gone and the read-only marker keeps its contents.
            Assert.IsFalse(System.IO.File.Exists(Path.Combine(cab, "plan.txt")));
            Assert.AreEqual("plan", System.IO.File.ReadAllText(marker));
            Assert.AreEqual(FileAttributes.ReadOnly, System.IO.File.GetAttributes(marker) & FileAttributes.ReadOnly);
            StringAssert.StartsWith("File Check OUT:\tplan.txt\t", System.IO.File.ReadAllText(Path.Combine(cab, "FileCabinet.log")));

            // Checking out the marker or the log is refused, so the local pane keeps one file and
            // the log keeps one line.
            foreach (string refused in new[] { Marker("plan.txt"), "FileCabinet.log" })
            {
                Select(CabinetPane, refused);
                Answer(DialogResult.OK);
                Click("checkOutButton_Click");
            }
            Assert.AreEqual(4, messages.Count);
            StringAssert.Contains("already checked out", messages[2]);
            StringAssert.Contains("log file", messages[3]);
            CollectionAssert.AreEqual(new[] { "plan.txt" }, Names(LocalPane));
            Assert.AreEqual(1, System.IO.File.ReadAllLines(Path.Combine(cab, "FileCabinet.log")).Length);
        }

        [Test]
        public void CheckInReturnsACheckedOutFileAndAsksBeforeMovingANewOne()
        {
            // Made read-only as a checked-out copy is left; the local plan.txt holds newer text.
            System.IO.File.SetAttributes(WriteFile("cabinet/" + Marker("plan.txt"), "old"), FileAttributes.ReadOnly);
            WriteFile("local/plan.txt", "new");
            WriteFile("local/memo.txt", "memo");
            OpenForm(Line("Projects"));
            Select(Cabinets, "Projects");
            Answer(DialogResult.OK);
            Click("checkInButton_Click");
            Assert.AreEqual(1, messages.Count);

            Select(LocalPane, "plan.txt");
            Answer(DialogResult.OK);
            Click("checkInButton_Click");
            // The marker is replaced by plan.txt with the local text, and the test expects
            // FileCabinet.log to appear beside it.
            CollectionAssert.AreEqual(new[] { "FileCabinet.log", "plan.txt" }, Names(CabinetPane));
            Assert.AreEqual("new", System.IO.File.ReadAllText(Path.Combine(cab, "plan.txt")));

            // memo.txt has no marker, so check-in first asks; Cancel leaves the file local.
            Select(LocalPane, "memo.txt");
            Answer(DialogResult.Cancel);
            Click("checkInButton_Click");
            Assert.IsTrue(System.IO.File.Exists(Path.Combine(loc, "memo.txt")));

            // memo.txt is still selected; the two answers go to the confirmation and then to the
            // result message.
            Answer(DialogResult.OK);
            Answer(DialogResult.OK);
            Click("checkInButton_Click");

            // The five are no selection, plan's result, the cancelled prompt, memo's confirmation
            // and memo's result.
            Assert.AreEqual(5, messages.Count);
            CollectionAssert.IsEmpty(Names(LocalPane));
            CollectionAssert.AreEqual(new[] { "FileCabinet.log", "memo.txt", "plan.txt" }, Names(CabinetPane));
            string[] log = System.IO.File.ReadAllLines(Path.Combine(cab, "FileCabinet.log"));
            // Only the two completed check-ins are logged, in order; the cancelled one is not.
            Assert.AreEqual(2, log.Length);
            StringAssert.StartsWith("File Check IN:\tplan.txt\t", log[0]);
            StringAssert.StartsWith("File Check IN:\tmemo.txt\t", log[1]);
        }

        #endregion

        #region "Window"

        [Test]
        public void MaximiseWidensTheFolderListsAndRestoreReturnsThem()
        {
            // Mono's X11 window managers are not let to maximise a fixed-border window, so the
            // window stays unshown here and keeps the state it is given.
            form = new MainForm();
            form.WindowState = FormWindowState.Maximized;
            // The Resize handler is called directly, since no real resize happens on the unshown
            // window.
            Click("MainForm_Resize");
            // If checkOutButton sits at X 1018, the width is 1000 and column 0 is 250 + 1000 - 361
            // = 889.
            int width = Get<Button>("checkOutButton").Location.X - 18;
            Assert.Greater(width, 361);
            foreach (ListView pane in new[] { LocalPane, CabinetPane })
            {
                Assert.AreEqual(width, pane.Width);
                Assert.AreEqual(250 + width - 361, pane.Columns[0].Width);
            }

            form.WindowState = FormWindowState.Normal;
            Click("MainForm_Resize");
            foreach (ListView pane in new[] { LocalPane, CabinetPane })
            {
                // Restoring sets the panes back to 361 wide with a first column of 250.
                Assert.AreEqual(361, pane.Width);
                Assert.AreEqual(250, pane.Columns[0].Width);
            }
        }

        [Test]
        public void CloseAsksAndNoKeepsTheWindowOpen()
        {
            OpenForm();
            // No at the confirmation keeps the window shown.
            Answer(DialogResult.No);
            Click("closeButton_Click");
            Assert.IsTrue(form.Visible);

            Answer(DialogResult.Yes);
            Click("closeButton_Click");
            Assert.IsTrue(form.IsDisposed);
            // One confirmation for each click.
            Assert.AreEqual(2, messages.Count);
        }

        #endregion
    }
}
