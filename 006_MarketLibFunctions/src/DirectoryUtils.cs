/*
 * Filesystem helpers for emptying directories, adding trailing separators and locating the
 * per-user data folders. The AppData getters form a chain: GetAppData picks the base folder and
 * GetAppDataMarket adds "Market". The Gestor, Temp and window-state getters add further levels,
 * creating each missing directory and returning a path that ends in a separator. GetMarketRoot
 * instead derives a "Market" folder from a path it is given.
 */
using System.IO;
using System.Collections.Generic;

namespace Market.Lib.Functions
{
    public static class DirectoryUtils
    {
        /// <summary>
        /// Removes everything inside the directory but keeps the directory itself.
        /// </summary>
        public static void ClearDirectory(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            foreach (DirectoryInfo diSub in di.GetDirectories())
            {
                // Recursing first resets the attributes of files deep in the tree.
                // Directory.Delete(true) alone throws on read-only files.
                ClearDirectory(diSub.FullName);
                diSub.Delete(true);
            }
            foreach (FileInfo fiSub in di.GetFiles())
            {
                // Read-only files would make FileInfo.Delete fail, so their attributes are reset
                // to Normal first.
                File.SetAttributes(fiSub.FullName, System.IO.FileAttributes.Normal);
                fiSub.Delete();
            }
        }

        /// <summary>
        /// Adds a trailing directory separator (a backslash on Windows) unless one is already
        /// there; empty or blank input is returned unchanged.
        /// </summary>
        public static string DirBarra(string path)
        {
            string barra = Path.DirectorySeparatorChar.ToString();
            return path.IsEmpty(true) ? path : path + (path.EndsWith(barra) ? "" : barra);
        }

        public static List<string> GetFiles(string path, string searchPattern, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // A missing directory gives null, not an empty list, so callers must test for null.
            return (Directory.Exists(path) ? new List<string>(Directory.GetFiles(path, searchPattern, searchOption)) : null);

        }
        /// <summary>
        /// Prefers the local application data folder and falls back to the roaming one when the
        /// former is not set.
        /// </summary>
        public static string GetAppData()
        {
            var appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            if (appDataFolder.IsEmpty(true))
                appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            return DirBarra(appDataFolder);
        }

        public static string GetAppDataMarket()
        {
            var appDataFolder = DirBarra(Path.Combine(GetAppData(), "Market"));
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            return appDataFolder;
        }

        public static string GetAppDataMarketWindowState(string user)
        {
            // Builds Market\USUARIOS\<user>\ESTADO_FRM\ one level at a time, creating each level
            // that is missing.
            var appDataFolder = DirBarra(Path.Combine(GetAppDataMarket(), "USUARIOS"));
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            appDataFolder = DirBarra(Path.Combine(appDataFolder, user));
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            appDataFolder = DirBarra(Path.Combine(appDataFolder, "ESTADO_FRM"));
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            return appDataFolder;
        }

        public static string GetAppDataMarketGestor()
        {
            var appDataFolder = DirBarra(Path.Combine(GetAppDataMarket(), "Gestor"));
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            return appDataFolder;
        }

        public static string GetAppDataMarketTemp()
        {
            var appDataFolder = DirBarra(Path.Combine(GetAppDataMarket(), "Temp"));
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            return appDataFolder;
        }

        public static string GetMarketRoot(string path, bool showException = false)
        {
            string dir;
            // Paths starting with two backslashes (UNC shares) are searched for a "\Market\"
            // segment. Any other path maps to "Market" at its drive root, so "C:\x\y" gives
            // "C:\Market\".
            if (path.StartsWith("\\\\"))
            {
                // The added separator lets a path that ends in "Market" still match the "\Market\"
                // search.
                dir = DirBarra(path);
                // Both sides are uppercased, so the match ignores case. For
                // "\\srv\share\market\bin" the segment is found and Substring keeps up to index +
                // 7 characters, "\\srv\share\market". DirBarra then adds the separator back.
                int index = dir.ToUpper().IndexOf("\\" + "Market".ToUpper() + "\\");
                if (index > -1)
                {
                    dir = path.Substring(0, index + "Market".Length + 1);
                }
                else
                {
                    // Without the segment the result is null, or an exception when showException
                    // is true.
                    if (showException)
                        throw new System.Exception("Path inválido para obter o root da Market!\n" + path);
                    else
                        return null;
                }
            }
            else
                dir = Path.Combine(Path.GetPathRoot(path), "Market");

            return DirBarra(dir);
        }
    }
}
