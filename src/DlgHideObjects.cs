using System;
using System.Windows.Forms;

using FormsLibrary;


namespace SecretDataManager {

    // this is a dialog for performing the hide option
    internal class DlgHideObjects : FormsLibrary.CompanyDefault {

        SecretDataManagerForm caller;
        bool beHideName;
        bool beHideInFile;

        /// <summary>
        /// Hosts a HideObjects control in the standard dialog. It has a fixed border and no resize
        /// button, and it can be cancelled.
        /// </summary>
        public DlgHideObjects(SecretDataManagerForm _caller, bool _beHideName, bool _beHideInFile) :
            base(false, // no line to the left
                true, // button on the left
                _caller.globalVars.culture.GetCultureText("close"), // text of close button
                true, // can be canceled
                _caller.globalVars.culture.GetCultureText("cancel"), // text of cancel button
                false, // do not add a resize button
                _caller.globalVars.culture.GetCultureText("secret_data_manager"), // text of title
                _caller.globalVars.culture.GetCultureText("hide_objects_manager"), // text of hide_objects_manager
                SecretDataManager.Properties.Resources.hide,  // icon
                new HideObjects(_caller, _beHideName, _beHideInFile), // hide objects to hide the screen
                FormBorderStyle.FixedDialog // can not be resized
            ) {
            caller = _caller;
            beHideName = _beHideName;
            beHideInFile = _beHideInFile;
            // OK and Cancel both only close the dialog.
            this.OKClicked += new ButtonClickDelegate(OKClick);
            this.CancelClicked += new ButtonClickDelegate(OKCancel);
        }

        /// <summary>
        /// Must be called after construction to allow resizing, since the base constructor was
        /// given no resize button.
        /// </summary>
        public void AllowResize() {
            this.BeResize = true; // can be resized by the user
        }

        private void OKClick(object sender, EventArgs e) {
            this.Close();
        }

        private void OKCancel(object sender, EventArgs e) {
            this.Close();
        }

    }
}
