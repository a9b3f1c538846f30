/*
 * Lists the direct subfolders of the file safe folder as full paths and offers five action buttons
 * labelled from the culture texts. Clicks go to the hosting DlgFileSafe's methods; RunActions
 * carries out the operation named by that dialog's action field on a path, relists the subfolders
 * and returns the path, which changes only on rename.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SecretDataManager {
    public class FileSafe : UserControl {
        SecretDataManagerForm caller;
        ListBox subfolders = new ListBox { Dock = DockStyle.Fill };

        public FileSafe(SecretDataManagerForm _caller) {
            caller = _caller;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            foreach (string action in new[] { "new_folder", "properties", "delete", "wipe", "rename" }) {
                Button button = new Button { Text = caller.globalVars.culture.GetCultureText(action) };
                button.Click += (sender, e) => ButtonClick(action);
                buttons.Controls.Add(button);
            }
            Controls.Add(subfolders);
            Controls.Add(buttons);
            ShowSubfolders();
        }

        void ButtonClick(string action) {
            DlgFileSafe dialog = (DlgFileSafe)FindForm();
            string subfolder = (string)subfolders.SelectedItem;
            // New folder needs no selection, since the typed name is joined to the safe path;
            // every other action returns when no subfolder is selected.
            if (action == "new_folder") dialog.AddNewSubfolder(Path.Combine(caller.globalVars.fileSafeManager.path, Interaction.InputBox(caller.globalVars.culture.GetCultureText(action))));
            if (subfolder == null) return;
            if (action == "properties") dialog.ShowProperties(subfolder);
            if (action == "delete") dialog.DeleteSubfolder(subfolder);
            if (action == "wipe") dialog.WipeSubfolder(subfolder);
            // The renamed path is selected again so the list keeps pointing at the same folder.
            if (action == "rename") subfolders.SelectedItem = dialog.RenameSubfolder(subfolder);
        }

        void ShowSubfolders() => subfolders.DataSource = Directory.GetDirectories(caller.globalVars.fileSafeManager.path);

        public string RunActions(string path) {
            // An unknown action leaves the path unchanged, but the list is still reloaded.
            switch (((DlgFileSafe)FindForm()).action) {
                case "new_folder": Directory.CreateDirectory(path); break;
                case "properties": FileActions.ShowProperties(path); break;
                case "delete": FileActions.Delete(path); break;
                case "wipe": FileActions.Wipe(path); break;
                case "rename": path = FileActions.Rename(path); break;
            }
            ShowSubfolders();
            return path;
        }
    }
}
