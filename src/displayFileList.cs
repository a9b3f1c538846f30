/*
 * Folder view: a tree on the left whose node Name holds a full path and Text the folder name,
 * beside the file list of the shown folder. Selecting a node shows it, rebuilding its child nodes
 * and file list from disk; selecting files clears the tree selection, and both clear the search
 * selection. The Tree actions mirror the List ones but act on the selected node.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SecretDataManager {
    public class displayFileList : FileList {
        public TreeView tree = new TreeView { Dock = DockStyle.Left, HideSelection = false };
        TreeNode shown;

        public displayFileList() {
            tree.AfterSelect += (sender, e) => {
                shown = e.Node;
                ShowContent();
                caller.fileManger.ClearSearchSelected();
            };
            list.SelectedIndexChanged += (sender, e) => {
                if (list.SelectedItems.Count == 0) return;
                ClearTreeSelectedItems();
                caller.fileManger.ClearSearchSelected();
            };
            Controls.Add(tree);
        }

        public override void InitParas(SecretDataManagerForm _caller) {
            base.InitParas(_caller);
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The Personal folder is the single root, with its path as both key and text.
            shown = tree.Nodes.Add(personal, personal);
            ShowContent();
        }

        protected override void ShowContent() {
            // Children are rebuilt each time, so deeper nodes below them are dropped; a child of
            // "/h/sdm-test" gets Name "/h/sdm-test/sub" and Text "sub".
            shown.Nodes.Clear();
            foreach (string folder in Directory.GetDirectories(shown.Name)) shown.Nodes.Add(folder, Path.GetFileName(folder));
            shown.Expand();
            ShowFiles(Directory.GetFiles(shown.Name));
        }

        protected override string Folder => shown.Name;

        // The parent of a removed or renamed folder is shown.
        string[] TreePaths(bool beRemoved) {
            TreeNode node = tree.SelectedNode;
            if (node == null) return new string[0];
            // For removing actions the parent is selected first, which through AfterSelect makes
            // it the shown folder, so Run's reload lists the parent instead of the removed folder.
            if (beRemoved) tree.SelectedNode = node.Parent;
            return new[] { node.Name };
        }

        public bool RefreshContentTree() => Run(TreePaths(false), path => { });
        public bool RenameContentTree() => Run(TreePaths(true), path => FileActions.Rename(path));
        public bool PropertiesTree() => Run(TreePaths(false), FileActions.ShowProperties);
        public bool DeleteContentTree() => Run(TreePaths(true), FileActions.Delete);
        public bool WipeContentTree() => Run(TreePaths(true), FileActions.Wipe);
        public bool CopyToFolderTree() => RunToFolder(TreePaths(false), FileActions.Copy);
        public bool MoveToFolderTree() => RunToFolder(TreePaths(true), FileActions.Move);
        public bool CopyContentTree() => Copy(TreePaths(false));
        public bool PasteContentTree() => Paste(TreePaths(false));

        public void AddNewFolderTree() {
            string name = caller.globalVars.culture.GetCultureText("new_folder");
            Directory.CreateDirectory(Path.Combine(shown.Name, Interaction.InputBox(name, "", name)));
            ShowContent();
        }

        public void ClearListSelectedItems() => list.SelectedItems.Clear();
        public void ClearTreeSelectedItems() => tree.SelectedNode = null;
        /// <summary>
        /// path is the shown folder even when no node is selected and node is null.
        /// </summary>
        public SelectedFolderStatus GetSelectedFolder() => new SelectedFolderStatus { tree = tree, node = tree.SelectedNode, path = shown.Name };
    }
}
