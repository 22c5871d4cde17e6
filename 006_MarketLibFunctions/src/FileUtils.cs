/*
 * File helpers built around binary size constants. They cover deleting files that are read-only,
 * age-based cleanup, reading and comparing versions, MD5 hex digests, size formatting and copying.
 * The progress Copy overload streams the source in 1 MB blocks and reports through caller
 * delegates, which can also stop the copy. Delete is reused by the cleanup and plain Copy methods
 * so read-only files do not block them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Market.Lib.Functions
{
    public class FileUtils
    {
        /// <summary>
        /// Sizes use binary multiples: a Kilobyte is 1024 bytes and a Megabyte is 1,048,576 bytes.
        /// </summary>
        public const long Kilobyte = 1024;
        public const long Megabyte = Kilobyte * 1024;
        public const long Gigabyte = Megabyte * 1024;
        public const long Terabyte = Gigabyte * 1024;

        public static void Delete(string path)
        {
            if (File.Exists(path))
            {
                // Attributes are reset first because File.Delete throws on read-only files.
                File.SetAttributes(path, FileAttributes.Normal);
                File.Delete(path);
            }
        }

        public static void DeleteFilesOlderThan(string[] filesPath, double days, bool ignoreException = false)
        {
            filesPath.ForEach(delegate(string path)
            {
                // Age is measured from the last-write time, not the creation time. With days = 7,
                // files last written more than 7 days ago are deleted.
                var dataCria = System.IO.File.GetLastWriteTime(path);

                if ((DateTime.Now - dataCria).TotalDays > days)
                {
                    try
                    {
                        Delete(path);
                    }
                    catch
                    {
                        // With ignoreException set, a failed file is skipped and the loop goes on.
                        // Otherwise the first failure stops the remaining deletions.
                        if (!ignoreException)
                            throw;
                    }
                }
            });            
        }

        public static void DeleteFilesOlderThan(string path, string searchPattern, double days, bool ignoreException = false)
        {
            FileUtils.DeleteFilesOlderThan(Directory.GetFiles(path, searchPattern), days, ignoreException);        
        }

        public static void CopyFiles(string path, string searchPattern, string destDir)
        {
            foreach (var file in Directory.GetFiles(path, searchPattern))
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)));
        }

        public static string GetFileVersion(string path)
        {
            var fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
            return fileInfo.FileVersion;
        }

        public static string GetFileVersionApp(string path, int parts = 4)
        {
            var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(path).FileVersion.EmptyIfNull();            
            var vSplit = version.Split('.');
            version = "";
            for(int i = 0; i < parts; i++)
            {
                if (i >= vSplit.Length)
                    break;
                version += "." + vSplit[i];
            }
            if (!version.IsEmpty(true))
                version = version.Remove(0, 1);
            return version;
        }

        public static string GetMD5HashFromFile(string fileName)
        {
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(fileName))
                {
                    // The digest becomes 32 uppercase hex characters once BitConverter's dashes
                    // are stripped.
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
                }
            }            
        }

        public static string GetMD5Hash(string texto)
        {
            using (var md5 = MD5.Create())
            {
                // ASCII encoding turns every non-ASCII character into '?', so texts that differ
                // only in such characters hash alike.
                var buffer = System.Text.Encoding.ASCII.GetBytes(texto);
                return BitConverter.ToString(md5.ComputeHash(buffer)).Replace("-", string.Empty);
            }
        }

        /// <summary>
        /// Returns true when compareVersion is newer than baseVersion, comparing dot-separated
        /// fields as integers. A non-numeric field makes Convert throw.
        /// </summary>
        public static bool VersionLarger(string baseVersion, string compareVersion)
        {
            var cp1 = baseVersion.Split('.');
            var cp2 = compareVersion.Split('.');

            // ("1.2", "1.10") gives true because 10 > 2. ("1.2", "1.2.1") has equal fields and
            // returns true at the end, since compareVersion has more fields. ("1.2.1", "1.2")
            // returns false once compareVersion runs out of fields.
            for (int i = 0; i < cp1.Length; i++)
            {
                if (i >= cp2.Length)
                    return false;
                cp2[i] = Convert.ToInt32(cp2[i]).ToString();
                cp1[i] = Convert.ToInt32(cp1[i]).ToString();
                // A greater or smaller field returns early; an equal field moves on to the next one.
                if (Convert.ToInt32(cp2[i]) > Convert.ToInt32(cp1[i]))
                    return true;
                if (Convert.ToInt32(cp2[i]) < Convert.ToInt32(cp1[i]))
                    return false;
            }
            return cp2.Length > cp1.Length;
        }

        public static string FormatFileSize(long bytes)
        {
            // Picks the largest unit the value reaches: 1536 bytes gives 1.50 Kb and 500 gives
            // "500 bytes". The decimal separator follows the current culture.
            if (bytes >= FileUtils.Terabyte)
                return (((double)bytes) / ((double)Terabyte)).ToString("0.00 Tb");
            else if (bytes >= FileUtils.Gigabyte)
                return (((double)bytes) / ((double)Gigabyte)).ToString("0.00 Gb");
            else if (bytes >= FileUtils.Megabyte)
                return (((double)bytes) / ((double)Megabyte)).ToString("0.00 Mb");
            else if (bytes >= FileUtils.Kilobyte)
                return (((double)bytes) / ((double)Kilobyte)).ToString("0.00 Kb");
            else
                return (bytes + " bytes");
        }

        public static long FileSize(string filePath)
        {
            var file = new FileInfo(filePath);
            return file.Length;
        }

        public static void Copy(string sourcePath, string destPath)
        {
            // Deleting first clears a read-only attribute that would otherwise make the overwrite
            // fail.
            if (File.Exists(destPath))
                Delete(destPath);
            File.Copy(sourcePath, destPath, true);
        }

        public delegate void FileCopyBeginWork(string sourcePath, string destPath, long fileSize);
        /// <summary>
        /// The work delegate receives the bytes copied so far, the total size and the byte count of
        /// the last rate window. Setting cancel to true stops the copy.
        /// </summary>
        public delegate void FileCopyWork(string sourcePath, string destPath, long progress, long fileSize, long transferRatePerSecond, ref bool cancel);

        public static void Copy(string sourcePath, string destPath, FileCopyBeginWork beginWork, FileCopyWork work, FileCopyBeginWork endWork = null)
        {
            if (!File.Exists(sourcePath))
                throw new IOException("Arquivo origem para cópiar não existe: \"" + sourcePath + "\"");

            using (FileStream sourceFile = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            {
                // FileMode.Create truncates an existing destination before beginWork is called.
                using (FileStream targetFile = new FileStream(destPath, FileMode.Create, FileAccess.Write))
                {
                    if (beginWork != null)
                        beginWork(sourcePath, destPath, sourceFile.Length);

                    // An empty source still gets one work call with all zeros, but endWork is not
                    // called on this path.
                    if (sourceFile.Length == 0)
                    {
                        if (work != null)
                        {
                            bool cancel = false;
                            work(sourcePath, destPath, 0, 0, 0, ref cancel);
                        }
                    }
                    else
                    {
                        long actual = 0;
                        long lastActual = 0;
                        long actualPerSecond = 0;
                        // lastCheck starts at DateTime's minimum value, so the first block always
                        // refreshes the rate, which then equals that block's size.
                        DateTime lastCheck = new DateTime();
                        byte[] buffer = new byte[Megabyte];
                        int read;
                        while ((read = sourceFile.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            targetFile.Write(buffer, 0, read);
                            if (work != null)
                            {
                                actual += read;
                                if (actual > sourceFile.Length)
                                    actual = sourceFile.Length;

                                // The rate is the byte count since the previous check and is
                                // refreshed only after more than a second. A 3.5 MB file read
                                // quickly as blocks of 1, 1, 1 and 0.5 MB reports 1 MB for the
                                // whole copy.
                                if ((DateTime.Now - lastCheck).TotalSeconds > 1)
                                {
                                    lastCheck = DateTime.Now;
                                    actualPerSecond = (actual - lastActual);
                                    lastActual = actual;
                                }

                                bool cancel = false;
                                work(sourcePath, destPath, actual, sourceFile.Length, actualPerSecond, ref cancel);
                                // Cancelling returns at once. endWork is skipped, and the
                                // destination keeps only the bytes written so far and is closed by
                                // the using blocks.
                                if (cancel)
                                    return;
                            }

                            targetFile.Flush();
                        }

                        if (endWork != null)
                            endWork(sourcePath, destPath, sourceFile.Length);
                    }
                    targetFile.Flush();
                    targetFile.Close();
                }
                sourceFile.Close();
            }
        }
    }
}
