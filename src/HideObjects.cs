/*
 * Lists the selected files of the display list, or of the search list when that is empty, and on
 * Hide encodes each one, renames it with a leading dot and marks it hidden, as the two flags ask.
 * The list is then cleared, so a second click does nothing.
 */
using System.IO;
using System.Windows.Forms;

namespace SecretDataManager {
    public class HideObjects : UserControl {
        public HideObjects(SecretDataManagerForm _caller, bool _beHideName, bool _beHideInFile) {
            string[] files = _caller.fileManger.DisplayListSelectedFiles.files;
            if (files.Length == 0) files = _caller.fileManger.SearchListSelectedFiles.files;
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(files);
            Button hide = new Button { Text = _caller.globalVars.culture.GetCultureText("hide"), Dock = DockStyle.Bottom };
            hide.Click += (sender, e) => {
                foreach (string file in list.Items) {
                    if (_beHideInFile) FileActions.Encode(file, _caller.globalVars.key);
                    if (!_beHideName) continue;
                    // "/d/a.txt" becomes "/d/.a.txt"; the attribute is set on the new path.
                    string hidden = FileActions.MoveTo(file, Path.Combine(Path.GetDirectoryName(file), "." + Path.GetFileName(file)));
                    new FileInfo(hidden).Attributes |= FileAttributes.Hidden;
                }
                list.Items.Clear();
            };
            Controls.Add(list);
            Controls.Add(hide);
        }
    }
}
