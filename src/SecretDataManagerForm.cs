/*
 * Main window: it builds the shared GlobalVars and the file manager, then a menu whose entries are
 * named by culture keys and either call file manager actions or open the modal hide and file safe
 * dialogs. The search panel starts hidden and ToggleSearch shows or hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SecretDataManager {
    public class SecretDataManagerForm : Form {
        /// <summary>
        /// Field initialisers run in order, so the culture texts exist before the constructor reads
        /// them for labels.
        /// </summary>
        public GlobalVars globalVars = new GlobalVars();
        public fileManger fileManger = new fileManger { Dock = DockStyle.Fill };
        bool beSearchShown;

        public SecretDataManagerForm() {
            Text = globalVars.culture.GetCultureText("secret_data_manager");
            Size = new Size(800, 500);
            Controls.Add(fileManger);
            fileManger.InitParas(this);
            fileManger.ShowPanel2(false);
            Controls.Add(MainMenuStrip = new MenuStrip());
            MainMenuStrip.Items.AddRange(new ToolStripItem[] {
                SubMenu("file", Item("new_folder", fileManger.AddNewFolder), Item("open", fileManger.OpenContent),
                    Item("properties", fileManger.PropertiesFileFolder), Item("rename", fileManger.RenameContent),
                    Item("delete", fileManger.DeleteContent), Item("wipe", fileManger.WipeContent)),
                SubMenu("edit", Item("copy", fileManger.CopyContent), Item("paste", fileManger.PasteContent),
                    Item("copy_to_folder", fileManger.CopyToFolder), Item("move_to_folder", fileManger.MoveToFolder),
                    Item("select_all", fileManger.SelectAllItems), Item("invert_selection", fileManger.InvertSelection)),
                SubMenu("view", Item("refresh", fileManger.RefreshContent), Item("search", ToggleSearch)),
                SubMenu("secret", Item("encode", fileManger.EncodeContent), Item("encrypt_to", fileManger.EncryptToContent),
                    Item("decode", fileManger.DecodeContent), Item("hide_name", () => ShowHideObjects(true)),
                    Item("hide_in_file", () => ShowHideObjects(false)), Item("file_safe", ShowFileSafe))
            });
        }

        ToolStripMenuItem SubMenu(string key, params ToolStripItem[] items) => new ToolStripMenuItem(globalVars.culture.GetCultureText(key), null, items) { Name = key };
        /// <summary>
        /// Name is set to the key so items can be found by key whatever their translated text; the
        /// Click handler drops sender and arguments and calls the action.
        /// </summary>
        ToolStripMenuItem Item(string key, Action action) => new ToolStripMenuItem(globalVars.culture.GetCultureText(key), null, (sender, e) => action()) { Name = key };

        void ToggleSearch() {
            beSearchShown = !beSearchShown;
            fileManger.ShowPanel2(beSearchShown);
            // Showing stops here; hiding also calls ClearSearchSelected and RestoreSelectedItems
            // on the file manager.
            if (beSearchShown) return;
            fileManger.ClearSearchSelected();
            fileManger.RestoreSelectedItems();
        }

        void ShowHideObjects(bool beHideName) {
            // The two flags are opposites, so "hide_name" only renames and "hide_in_file" only
            // encodes.
            DlgHideObjects dialog = new DlgHideObjects(this, beHideName, !beHideName);
            dialog.AllowResize();
            dialog.ShowDialog();
            // ShowDialog blocks until the dialog closes, so the refresh shows what it changed.
            fileManger.RefreshContent();
        }

        void ShowFileSafe() {
            DlgFileSafe dialog = new DlgFileSafe(this);
            dialog.AllowResize();
            dialog.ShowDialog();
            fileManger.RefreshContent();
        }
    }
}
