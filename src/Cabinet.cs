namespace File_Cabinet
{
    /// <summary>
    /// A file cabinet: its name, the shared cabinet folder and the local folder.
    /// </summary>
    public class Cabinet
    {
        public string Name { get; set; }
        public string CabinetFolder { get; set; }
        public string LocalFolder { get; set; }

        public Cabinet()
        {
        }

        public Cabinet(string name, string cabinetFolder, string localFolder)
        {
            Name = name;
            CabinetFolder = cabinetFolder;
            LocalFolder = localFolder;
        }
    }
}
