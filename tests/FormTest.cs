#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

#endregion

namespace File_Cabinet.Tests
{
    /// <summary>
    /// Opens MainForm over a Cabinet.csv and folders made in a fresh temporary folder, reaches its
    /// private handlers as the window's buttons do, and answers the modal dialogs they open.
    /// </summary>
    public abstract class FormTest
    {
        protected string root;
        protected string cabinetCsv;
        protected MainForm form;

        // Answers for the dialogs to come, in order, and the texts of the message boxes shown.
        Queue<Action<Form>> answers;
        protected List<string> messages;
        Form lastAnswered;
        Timer timer;

        [SetUp]
        public void SetUpFolders()
        {
            root = Path.Combine(Path.GetTempPath(), "fc-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // Mono takes the local application data folder from XDG_DATA_HOME.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
            Directory.CreateDirectory(Path.Combine(root, "data/Norvinia/File Cabinet"));
            cabinetCsv = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Norvinia/File Cabinet/Cabinet.csv";
            StringAssert.StartsWith(root, cabinetCsv);
            System.IO.File.WriteAllText(cabinetCsv, "");

            answers = new Queue<Action<Form>>();
            messages = new List<string>();
            lastAnswered = null;
            timer = new Timer();
            timer.Interval = 50;
            timer.Tick += AnswerDialog;
            timer.Start();
        }

        [TearDown]
        public void TearDownFolders()
        {
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            timer.Stop();
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                System.IO.File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Make a folder (and its parents) under the test's folder and return its path.
        /// </summary>
        protected string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(root, name)).FullName;
        }

        /// <summary>
        /// Write a file under the test's folder and return its path.
        /// </summary>
        protected string WriteFile(string name, string text)
        {
            string path = Path.Combine(root, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Open the main window as the program does, over the given Cabinet.csv lines.
        /// </summary>
        protected void OpenForm(params string[] csvLines)
        {
            System.IO.File.WriteAllLines(cabinetCsv, csvLines);
            form = new MainForm();
            form.Show();
        }

        protected T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected ListView Cabinets { get { return Get<ListView>("cabinetListView"); } }
        protected ListView LocalPane { get { return Get<ListView>("localFolderListView"); } }
        protected ListView CabinetPane { get { return Get<ListView>("cabinetFolderListView"); } }

        /// <summary>
        /// Call one of MainForm's private event handlers, as its control would.
        /// </summary>
        protected void Call(string handler, EventArgs e)
        {
            try
            {
                typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        protected void Click(string handler)
        {
            Call(handler, EventArgs.Empty);
        }

        /// <summary>
        /// Select the item with this text in a list view, or nothing with null.
        /// </summary>
        protected void Select(ListView list, string text)
        {
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = item.Text == text;
            }
        }

        protected string[] Names(ListView list)
        {
            List<string> names = new List<string>();
            foreach (ListViewItem item in list.Items)
            {
                names.Add(item.Text);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Answer the next dialog that opens: the action gets the dialog's form.
        /// </summary>
        protected void Then(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>
        /// Answer the next message box with this button.
        /// </summary>
        protected void Answer(DialogResult result)
        {
            Then(delegate(Form box) { box.DialogResult = result; });
        }

        /// <summary>
        /// Fill the next AddEditForm's boxes and click one of its buttons.
        /// </summary>
        protected void FillAndClick(string name, string cabinetFolder, string localFolder, string button)
        {
            Then(delegate(Form dialog)
            {
                if (name != null)
                {
                    dialog.Controls["nameTextBox"].Text = name;
                }
                dialog.Controls["cabinetFolderTextBox"].Text = cabinetFolder;
                dialog.Controls["localFolderTextBox"].Text = localFolder;
                ((Button)dialog.Controls[button]).PerformClick();
            });
        }

        /// <summary>
        /// Hand the newest modal dialog its answer, from the message loop, so that a dialog the
        /// answer opens is answered too. A dialog with no answer left is cancelled and counted, so
        /// no test hangs.
        /// </summary>
        void AnswerDialog(object sender, EventArgs e)
        {
            if (Application.OpenForms.Count == 0)
            {
                return;
            }
            Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
            if (!dialog.Modal || dialog == lastAnswered || !dialog.Visible)
            {
                return;
            }
            lastAnswered = dialog;
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                messages.Add((string)text.GetValue(dialog));
            }
            Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : delegate(Form box)
            {
                messages.Add("UNANSWERED: " + box.Text);
                box.DialogResult = DialogResult.Cancel;
            };
            dialog.BeginInvoke(answer, dialog);
        }
    }
}
