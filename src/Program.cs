#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;

#endregion

namespace File_Cabinet
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Create the cabinet list on a new machine, as MainForm reads and rewrites it.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Norvinia/File Cabinet";
            Directory.CreateDirectory(folder);
            if (!File.Exists(folder + "/Cabinet.csv"))
            {
                File.WriteAllText(folder + "/Cabinet.csv", "");
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
