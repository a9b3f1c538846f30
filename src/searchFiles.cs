/*
 * Search view: a folder box, a pattern box starting at "*" and a button that lists every file
 * under the folder matching the pattern, in all subfolders. A folder that does not exist gives an
 * empty list; the typed folder is also the paste target.
 */
using System.IO;
using System.Windows.Forms;

namespace SecretDataManager {
    public class searchFiles : FileList {
        TextBox folderBox = new TextBox { Dock = DockStyle.Top };
        TextBox patternBox = new TextBox { Dock = DockStyle.Top, Text = "*" };
        Button searchButton = new Button { Dock = DockStyle.Top };

        public searchFiles() {
            searchButton.Click += (sender, e) => ShowContent();
            list.SelectedIndexChanged += (sender, e) => {
                if (list.SelectedItems.Count > 0) caller.fileManger.ClearDisplaySelected();
            };
            // Docked controls later in the collection take their edge first, so the folder box
            // sits topmost, then the pattern box, then the button.
            Controls.AddRange(new Control[] { searchButton, patternBox, folderBox });
        }

        public override void InitParas(SecretDataManagerForm _caller) {
            base.InitParas(_caller);
            searchButton.Text = caller.globalVars.culture.GetCultureText("search");
        }

        protected override void ShowContent() => ShowFiles(Directory.Exists(folderBox.Text) ? Directory.GetFiles(folderBox.Text, patternBox.Text, SearchOption.AllDirectories) : new string[0]);
        protected override string Folder => folderBox.Text;
        public void SetDefaultPath() => folderBox.Text = caller.fileManger.DisplayListSelectedFolder.path;
        public void ClearSelectedItems() => list.SelectedItems.Clear();
    }
}
