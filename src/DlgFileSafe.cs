using System;
using System.Windows.Forms;

using FormsLibrary;

namespace SecretDataManager {
    /// <summary>
    /// Hosts a FileSafe control. Each subfolder method sets the action name and then passes its
    /// argument to RunActions.
    /// </summary>
    public class DlgFileSafe : CompanyDefault {

        SecretDataManagerForm caller;

        /// <summary>
        /// This is one shared field, so it must be set immediately before each RunActions call. The
        /// shown values are new_folder, properties, delete, wipe and rename.
        /// </summary>
        public string action = "";

        /// <summary>
        /// The dialog cannot be cancelled, so both buttons are labelled close.
        /// </summary>
        public DlgFileSafe(SecretDataManagerForm _caller) :
            base(false, // no line to the left
                true, // button on the left
                _caller.globalVars.culture.GetCultureText("close"), // text of close button
                false, // can not be cancelled
                _caller.globalVars.culture.GetCultureText("close"), // text of cancel button
                true, // add a resize button
                _caller.globalVars.culture.GetCultureText("secret_data_manager"), // text of title
                _caller.globalVars.culture.GetCultureText("file_safe_manager"), // text of file_safe_manager
                SecretDataManager.Properties.Resources.filesafe48,  // icon
                new FileSafe(_caller), // file safe to keep screen
                FormBorderStyle.FixedDialog // can not be resized
            ) {
            caller = _caller;
            this.OKClicked += new ButtonClickDelegate(OKClick);
            this.CancelClicked += new ButtonClickDelegate(OKCancel);
        }

        public void AllowResize() {
            this.BeResize = true; // can be resized by the user
        }

        private void OKClick(object sender, EventArgs e) {
            caller.globalVars.fileSafeManager.SaveFileSafe();
            this.Close();
        }

        /// <summary>
        /// Both handlers save the file safe before closing.
        /// </summary>
        private void OKCancel(object sender, EventArgs e) {
            caller.globalVars.fileSafeManager.SaveFileSafe();
            this.Close();
        }

        public void AddNewSubfolder(string path) {
            action = "new_folder";
            ((FileSafe)this.InfoAreaControl).RunActions(path);
        }
        public void ShowProperties(string subfolder) {
            action = "properties";
            ((FileSafe)this.InfoAreaControl).RunActions(subfolder);
        }

        public void DeleteSubfolder(string subfolder) {
            action = "delete";
            ((FileSafe)this.InfoAreaControl).RunActions(subfolder);
        }

        public void WipeSubfolder(string subfolder) {
            action = "wipe";
            ((FileSafe)this.InfoAreaControl).RunActions(subfolder);
        }

        /// <summary>
        /// Rename is the only action that returns the RunActions result to its caller.
        /// </summary>
        public string RenameSubfolder(string subfolder) {
            action = "rename";
            return ((FileSafe)this.InfoAreaControl).RunActions(subfolder);
        }
    }
}
