using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelectDialog
{
    /// <summary>
    /// Chooses a file to open: the folder's subfolders first, then its files that match Filters.
    /// A folder opens on OK or a double tap; a file is chosen and its full path is SelectedName.
    /// </summary>
    public class SelectDialog : Form
    {
        private readonly Label folderLabel = new Label();
        private readonly ListBox entriesListBox = new ListBox();
        private readonly List<string> entries = new List<string>();

        public SelectDialog()
        {
            Text = "Open";
            ClientSize = new Size(240, 268);
            MinimizeBox = false;
            Filters = new string[] { "*.*" };

            folderLabel.Location = new Point(4, 4);
            folderLabel.Size = new Size(232, 18);
            entriesListBox.Location = new Point(4, 24);
            entriesListBox.Size = new Size(232, 240);
            entriesListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            entriesListBox.DoubleClick += okMenuItem_Click;
            Controls.AddRange(new Control[] { folderLabel, entriesListBox });

            MenuItem cancelMenuItem = new MenuItem("Cancel", delegate { DialogResult = DialogResult.Cancel; });
            MenuItem okMenuItem = new MenuItem("OK", okMenuItem_Click);
            Menu = new MainMenu(new MenuItem[] { cancelMenuItem, okMenuItem });
        }

        /// <summary>
        /// The dialog chooses an existing file to open.
        /// </summary>
        public bool OpenDialog { get; set; }

        public string InitialDirectory { get; set; }

        /// <summary>
        /// Wildcards of the files shown, such as "*.*" or "*.wav".
        /// </summary>
        public string[] Filters { get; set; }

        public string SelectedName { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowFolder(Directory.Exists(InitialDirectory) ? InitialDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        private void ShowFolder(string folder)
        {
            folderLabel.Text = folder;
            entries.Clear();
            entriesListBox.Items.Clear();

            DirectoryInfo parent = Directory.GetParent(folder);
            if (parent != null)
                AddEntry(parent.FullName, "..");
            string[] folders = Directory.GetDirectories(folder);
            Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
            foreach (string subfolder in folders)
                AddEntry(subfolder, "[" + Path.GetFileName(subfolder) + "]");

            SortedDictionary<string, string> files = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string filter in Filters)
                foreach (string file in Directory.GetFiles(folder, filter))
                    files[Path.GetFileName(file)] = file;
            foreach (KeyValuePair<string, string> file in files)
                AddEntry(file.Value, file.Key);
        }

        private void AddEntry(string path, string shownName)
        {
            entries.Add(path);
            entriesListBox.Items.Add(shownName);
        }

        private void okMenuItem_Click(object sender, EventArgs e)
        {
            if (entriesListBox.SelectedIndex == -1)
                return;
            string path = entries[entriesListBox.SelectedIndex];
            if (Directory.Exists(path))
            {
                ShowFolder(path);
                return;
            }
            SelectedName = path;
            DialogResult = DialogResult.OK;
        }
    }
}
