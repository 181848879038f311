/*
 * Stores byte arrays under string keys in two places: a ".dat" file in the persistent data folder
 * and a Base64 copy in PlayerPrefs. Reads prefer the file and fall back to PlayerPrefs. A full
 * reset wipes both stores.
 */
using System;
using System.IO;
using UnityEngine;

namespace xLib.Save
{
    public static class StPlayerPrefs
    {
        // The reset that ButtonReset asks for is done once, at the next start, before any data is read.
        static StPlayerPrefs()
        {
            if (PlayerPrefs.GetInt("xResetAll") != 1) return;
            DeleteAll();
            PlayerPrefs.Save();
        }

        static string Path(string key)
        {
            return Application.persistentDataPath + "/" + key + ".dat";
        }

        public static void Set(string key, byte[] data)
        {
            File.WriteAllBytes(Path(key), data);
            PlayerPrefs.SetString(key, Convert.ToBase64String(data));
        }
        /// <summary>
        /// A key found in neither store gives null, so callers must check for it.
        /// </summary>
        public static byte[] Get(string key)
        {
            if (File.Exists(Path(key)))
                return File.ReadAllBytes(Path(key));
            else if (PlayerPrefs.HasKey(key))
                return Convert.FromBase64String(PlayerPrefs.GetString(key));
            return null;
        }

        /// <summary>
        /// Deletes the whole persistent data folder recursively, not only the ".dat" files.
        /// Clearing PlayerPrefs also removes the "xResetAll" flag, so the reset runs only once.
        /// </summary>
        public static void DeleteAll()
        {
            DirectoryInfo d = new DirectoryInfo(Application.persistentDataPath);
            d.Delete(true);
            PlayerPrefs.DeleteAll();
        }
    }
}
