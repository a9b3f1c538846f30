/*
 * Hosts a file pane (folder tree plus file list) and a search pane side by side in a split
 * container, and routes each menu command to whichever pane should handle it. InitParas must run
 * after construction so that both child panes receive the main form before any command is used.
 * Most commands try the tree first, then the file list, then the search results. They stop at the
 * first displayFileList method that returns true, and the search pane is the fallback.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace SecretDataManager {
    public partial class fileManger : UserControl {
        /// <summary>
        /// Width of the search pane when it is shown, and the minimum it is reduced to while
        /// collapsed.
        /// </summary>
        const int SEARCHMINSIZE = 211;
        const int SEARCHCOLLEPSEDSIZE = 1;

        SecretDataManagerForm caller;

        public fileManger() {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the main form and hands it to both panes, which the commands below depend on.
        /// </summary>
        public void InitParas(SecretDataManagerForm _caller) {
            caller = _caller;
            searchFiles.InitParas(caller);
            displayFileList.InitParas(caller);
        }

        /// <summary>
        /// Showing places the splitter SEARCHMINSIZE pixels from the right edge and resets the
        /// search path. For example, a width of 500 puts the splitter at 289.
        /// </summary>
        public void ShowPanel2(bool show) {
            if (show) {
                splitContainer.Panel2Collapsed = false;
                // The minimum is raised before SplitterDistance is set, so the new distance is
                // checked against the search pane's real minimum.
                splitContainer.Panel2MinSize = SEARCHMINSIZE;
                splitContainer.SplitterDistance = splitContainer.Size.Width - SEARCHMINSIZE;
                searchFiles.SetDefaultPath();
            }
            else {
                // While hidden, the minimum drops to 1 and is raised back to 211 on the next show.
                splitContainer.Panel2Collapsed = true;
                splitContainer.Panel2MinSize = SEARCHCOLLEPSEDSIZE;
            }
        }

        public void ClearSearchSelected() {
            searchFiles.ClearSelectedItems();
        }

        public void ClearDisplaySelected() {
            displayFileList.ClearListSelectedItems();
            displayFileList.ClearTreeSelectedItems();
        }

        /// <summary>
        /// Reads the current file and folder selections from the display pane and calls Select on
        /// each, files first, then the folder.
        /// </summary>
        public void RestoreSelectedItems() {
            DisplayListSelectedFiles.Select();
            DisplayListSelectedFolder.Select();
        }

        public SelectedFileStatus SearchListSelectedFiles {
            get {
                return searchFiles.GetSelectedFiles();
            }
        }

        public SelectedFileStatus DisplayListSelectedFiles {
            get {
                return displayFileList.GetSelectedFiles();
            }
        }
        public SelectedFolderStatus DisplayListSelectedFolder {
            get {
                return displayFileList.GetSelectedFolder();
            }
        }

        /// <summary>
        /// Tree, then list, then search results. A true result from the display pane means it
        /// handled the command, so later panes are skipped.
        /// </summary>
        public void RefreshContent() {
            if (displayFileList.RefreshContentTree()) return;
            if (displayFileList.RefreshContentList()) return;
            searchFiles.RefreshContentList();
        }

        public void RenameContent() {
            if (displayFileList.RenameContentTree()) return;
            if (displayFileList.RenameContentList()) return;
            searchFiles.RenameContentList();
        }

        public void PropertiesFileFolder() {
            if (displayFileList.PropertiesTree()) return;
            if (displayFileList.PropertiesList()) return;
            searchFiles.PropertiesList();
        }

        public void DeleteContent() {
            if (displayFileList.DeleteContentTree()) return;
            if (displayFileList.DeleteContentList()) return;
            searchFiles.DeleteContentList();
        }

        public void WipeContent() {
            if (displayFileList.WipeContentTree()) return;
            if (displayFileList.WipeContentList()) return;
            searchFiles.WipeContentList();
        }

        public void CopyToFolder() {
            if (displayFileList.CopyToFolderTree()) return;
            if (displayFileList.CopyToFolderList()) return;
            searchFiles.CopyToFolderList();
        }

        public void MoveToFolder() {
            if (displayFileList.MoveToFolderTree()) return;
            if (displayFileList.MoveToFolderList()) return;
            searchFiles.MoveToFolderList();
        }

        public void CopyContent() {
            if (displayFileList.CopyContentTree()) return;
            if (displayFileList.CopyContentList()) return;
            searchFiles.CopyContentList();
        }

        public void PasteContent() {
            if (displayFileList.PasteContentTree()) return;
            if (displayFileList.PasteContentList()) return;
            searchFiles.PasteContentList();
        }

        /// <summary>
        /// Encode, encrypt, decode and open have no tree step, because they act only on the file
        /// list or the search results.
        /// </summary>
        public void EncodeContent() {
            if (displayFileList.EncodeContentList()) return;
            searchFiles.EncodeContentList();
        }

        public void EncryptToContent() {
            if (displayFileList.EncryptToContentList()) return;
            searchFiles.EncryptToContentList();
        }

        public void DecodeContent() {
            if (displayFileList.DecodeContentList()) return;
            searchFiles.DecodeContentList();
        }


        public void OpenContent() {
            if (displayFileList.OpenContentList()) return;
            searchFiles.OpenContentList();
        }

        public void SelectAllItems() {
            if (displayFileList.SelectAllItems()) return;
            searchFiles.SelectAllItems();
        }

        public void InvertSelection() {
            if (displayFileList.InvertSelection()) return;
            searchFiles.InvertSelection();
        }

        /// <summary>
        /// New folders are created only through the tree, with no fallback to the list or search
        /// pane.
        /// </summary>
        public void AddNewFolder() {
            displayFileList.AddNewFolderTree();
        }
    }

}
