/*
 * Performs file operations on a path that may be a file or a folder: each method tests File.Exists
 * and otherwise takes the directory branch. Copy recurses through folders, Move and Rename end in
 * MoveTo, and Wipe overwrites files with random bytes before Delete. Encode writes the random
 * 16-byte IV followed by the AES ciphertext under the name plus ".sdm", and Decode reads that
 * layout back.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace SecretDataManager {
    public static class FileActions {
        /// <summary>
        /// Entries are listed before the target is created, so a target inside the source is not
        /// copied into itself.
        /// </summary>
        public static void Copy(string path, string folder) {
            string target = Path.Combine(folder, Path.GetFileName(path));
            if (File.Exists(path)) {
                File.Copy(path, target, true);
                return;
            }
            string[] entries = Directory.GetFileSystemEntries(path);
            Directory.CreateDirectory(target);
            foreach (string entry in entries) Copy(entry, target);
        }

        public static void Move(string path, string folder) => MoveTo(path, Path.Combine(folder, Path.GetFileName(path)));

        public static string MoveTo(string path, string target) {
            if (File.Exists(path)) File.Move(path, target);
            else Directory.Move(path, target);
            return target;
        }

        public static void Delete(string path) {
            if (File.Exists(path)) File.Delete(path);
            else Directory.Delete(path, true);
        }

        /// <summary>
        /// Each file gets as many random bytes as it is long, so a 6-byte file gets 6, before the
        /// whole path is deleted.
        /// </summary>
        public static void Wipe(string path) {
            foreach (string file in File.Exists(path) ? new[] { path } : Directory.GetFiles(path, "*", SearchOption.AllDirectories)) {
                byte[] noise = new byte[new FileInfo(file).Length];
                new RNGCryptoServiceProvider().GetBytes(noise);
                File.WriteAllBytes(file, noise);
            }
            Delete(path);
        }

        /// <summary>
        /// Without a folder the original is deleted after its ".sdm" copy is written beside it;
        /// "secret" (6 bytes) pads to one 16-byte block, making a 32-byte file.
        /// </summary>
        public static void Encode(string path, byte[] key, string folder = null) {
            byte[] data = File.ReadAllBytes(path);
            Aes aes = Aes.Create();
            byte[] cipher = aes.CreateEncryptor(key, aes.IV).TransformFinalBlock(data, 0, data.Length);
            File.WriteAllBytes(Path.Combine(folder ?? Path.GetDirectoryName(path), Path.GetFileName(path) + ".sdm"), aes.IV.Concat(cipher).ToArray());
            if (folder == null) File.Delete(path);
        }

        public static void Decode(string path, byte[] key) {
            if (!path.EndsWith(".sdm")) return;
            byte[] data = File.ReadAllBytes(path);
            ICryptoTransform decryptor = Aes.Create().CreateDecryptor(key, data.Take(16).ToArray());
            // Removing four characters turns "a.txt.sdm" into "a.txt".
            File.WriteAllBytes(path.Remove(path.Length - 4), decryptor.TransformFinalBlock(data, 16, data.Length - 16));
            File.Delete(path);
        }

        public static string Rename(string path) {
            string name = Interaction.InputBox(path, "", Path.GetFileName(path));
            // An empty answer, as from a cancelled input box, keeps the old path.
            return name == "" ? path : MoveTo(path, Path.Combine(Path.GetDirectoryName(path), name));
        }

        public static void ShowProperties(string path) {
            FileInfo info = new FileInfo(path);
            MessageBox.Show(path + "\n" + (info.Exists ? info.Length + " B\n" : "") + info.Attributes + "\n" + info.CreationTime + "\n" + info.LastWriteTime, info.Name);
        }

        public static string ChooseFolder() {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
        }
    }
}
