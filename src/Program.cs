/*
 * Starts the message loop with the main form; Windows Forms dialogs need the single-threaded
 * apartment.
 */
using System;
using System.Windows.Forms;

namespace SecretDataManager {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new SecretDataManagerForm());
        }
    }
}
