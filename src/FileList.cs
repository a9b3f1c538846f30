/*
 * Base control for the folder view and the search view: a ListView whose items show file names and
 * keep full paths in Tag. Each action turns the selection into paths, applies a per-path step
 * through Run and then reloads through the subclass's ShowContent, so InitParas must set caller
 * before actions that read its key. Copied paths are static and shared by every instance, so a
 * copy in one list can be pasted from the other.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SecretDataManager {
    // An action acts and returns true when there is a selection.
    public abstract class FileList : UserControl {
        public ListView list = new ListView { Dock = DockStyle.Fill, View = View.List, HideSelection = false };
        protected SecretDataManagerForm caller;
        /// <summary>
        /// Starts empty, so a paste before any copy copies nothing.
        /// </summary>
        static string[] copiedPaths = new string[0];

        public FileList() {
            Controls.Add(list);
        }

        public virtual void InitParas(SecretDataManagerForm _caller) => caller = _caller;

        protected abstract void ShowContent();

        protected abstract string Folder { get; } // where paste copies to

        protected void ShowFiles(string[] files) {
            list.Items.Clear();
            foreach (string file in files) list.Items.Add(new ListViewItem(Path.GetFileName(file)) { Tag = file });
        }

        string[] SelectedPaths => list.SelectedItems.Cast<ListViewItem>().Select(item => (string)item.Tag).ToArray();

        /// <summary>
        /// With no paths nothing runs and nothing reloads; otherwise the content is reloaded once
        /// after all paths.
        /// </summary>
        protected bool Run(string[] paths, Action<string> action) {
            if (paths.Length == 0) return false;
            foreach (string path in paths) action(path);
            ShowContent();
            return true;
        }

        protected bool RunToFolder(string[] paths, Action<string, string> action) {
            // The folder dialog opens only for a non-empty selection; if it is cancelled the
            // action is skipped, but Run still reloads and returns true.
            string folder = paths.Length == 0 ? null : FileActions.ChooseFolder();
            return Run(paths, path => { if (folder != null) action(path, folder); });
        }

        /// <summary>
        /// Stores paths, not contents, so a paste copies the files as they are at paste time.
        /// </summary>
        protected bool Copy(string[] paths) => Run(paths, path => copiedPaths = paths);
        /// <summary>
        /// The selection only gates the paste: Run gets the single destination Folder, and every
        /// copied path is copied into it.
        /// </summary>
        protected bool Paste(string[] paths) => Run(paths.Length == 0 ? paths : new[] { Folder }, folder => { foreach (string path in copiedPaths) FileActions.Copy(path, folder); });

        public bool RefreshContentList() => Run(SelectedPaths, path => { });
        public bool RenameContentList() => Run(SelectedPaths, path => FileActions.Rename(path));
        public bool PropertiesList() => Run(SelectedPaths, FileActions.ShowProperties);
        public bool DeleteContentList() => Run(SelectedPaths, FileActions.Delete);
        public bool WipeContentList() => Run(SelectedPaths, FileActions.Wipe);
        public bool CopyToFolderList() => RunToFolder(SelectedPaths, FileActions.Copy);
        public bool MoveToFolderList() => RunToFolder(SelectedPaths, FileActions.Move);
        public bool CopyContentList() => Copy(SelectedPaths);
        public bool PasteContentList() => Paste(SelectedPaths);
        public bool EncodeContentList() => Run(SelectedPaths, path => FileActions.Encode(path, caller.globalVars.key));
        public bool EncryptToContentList() => RunToFolder(SelectedPaths, (path, folder) => FileActions.Encode(path, caller.globalVars.key, folder));
        public bool DecodeContentList() => Run(SelectedPaths, path => FileActions.Decode(path, caller.globalVars.key));
        public bool OpenContentList() => Run(SelectedPaths, path => Process.Start(path));
        public bool SelectAllItems() => SelectItems(item => true);
        public bool InvertSelection() => SelectItems(item => !item.Selected);

        bool SelectItems(Func<ListViewItem, bool> beSelected) {
            // Declines only when the list has neither a selection nor focus; InvertSelection flips
            // each item's current state.
            if (list.SelectedItems.Count == 0 && !list.Focused) return false;
            foreach (ListViewItem item in list.Items) item.Selected = beSelected(item);
            return true;
        }

        public SelectedFileStatus GetSelectedFiles() => new SelectedFileStatus { list = list, files = SelectedPaths };
    }
}
