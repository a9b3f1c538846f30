/*
 * Holds the state the form shares: culture texts, the AES key and the file safe manager, which
 * gets the same key array. The key file under ApplicationData is generated once and read back on
 * every later start, so files encoded in one session decode in the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace SecretDataManager {
    public class GlobalVars {
        public Culture culture = new Culture();
        public byte[] key;
        public FileSafeManager fileSafeManager;

        public GlobalVars() {
            string keyFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SecretDataManager", "key");
            if (!File.Exists(keyFile)) {
                Directory.CreateDirectory(Path.GetDirectoryName(keyFile));
                File.WriteAllBytes(keyFile, Aes.Create().Key);
            }
            key = File.ReadAllBytes(keyFile);
            fileSafeManager = new FileSafeManager { key = key };
            Directory.CreateDirectory(fileSafeManager.path);
        }
    }

    public class Culture {
        Dictionary<string, string> texts = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "culture.txt"))
            .ToDictionary(line => line.Split('=')[0], line => line.Split('=')[1]);
        public string GetCultureText(string key) => texts[key];
    }

    public class FileSafeManager {
        public string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "FileSafe");
        public byte[] key;

        public void SaveFileSafe() {
            // Files already ending in ".sdm" are skipped, so repeated saves never encode twice.
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories)) {
                if (!file.EndsWith(".sdm")) FileActions.Encode(file, key);
            }
        }
    }
}
