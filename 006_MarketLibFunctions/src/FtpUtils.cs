/*
 * Path helpers for FTP-style paths that use forward slashes.
 */
using System;
using System.IO;

namespace Market.Lib.Functions
{
    public class FtpUtils
    {
        public static string GetFileName(string ftpFilePath)
        {
            return Path.GetFileName(ftpFilePath.Replace("/", "\\"));
        }

        public static string DirBarra(string dir)
        {
            // A null input gives "/", because concatenating null yields an empty string.
            return dir + (dir == null || !dir.EndsWith("/") ? "/" : "");
        }
    }
}
