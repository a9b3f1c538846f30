/*
 * Snapshots of a selection for later restoring: the file snapshot adds back items whose Tag path
 * it recorded, deselecting none, and focuses the list; the folder snapshot reselects its node only
 * if one was selected.
 */
using System.Linq;
using System.Windows.Forms;

namespace SecretDataManager {
    public class SelectedFileStatus {
        public ListView list;
        public string[] files;

        public void Select() {
            foreach (ListViewItem item in list.Items) item.Selected |= files.Contains((string)item.Tag);
            list.Focus();
        }
    }

    public class SelectedFolderStatus {
        public TreeView tree;
        public TreeNode node;
        public string path; // the shown folder

        public void Select() {
            if (node != null) tree.SelectedNode = node;
        }
    }
}
