/*
 * Appends text to a log file, opening and closing it on every call. Callers pass a path or rely on
 * the static DEFAULT_LOG_FILE_PATH. Every other method goes through Write, which adds an optional
 * timestamp prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Market.Lib.Functions
{
    public static class LogUtils
    {
        public static string DEFAULT_LOG_FILE_PATH = null;

        public static void Write(string text, string filePath = null, bool showTime = true)
        {
            if (filePath.IsEmpty(true))
                filePath = DEFAULT_LOG_FILE_PATH;

            // If neither a path nor a default is set, logging throws instead of dropping the text.
            if (filePath.IsEmpty(true))
                throw new System.Exception("Path para salvar log não informado!");

            var dirPath = System.IO.Path.GetDirectoryName(filePath);
            // A bare file name has no directory part, so no directory is created and the file is
            // written in the working directory.
            if( !string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath) )
                Directory.CreateDirectory(dirPath);

            using (StreamWriter outfile = new StreamWriter(filePath, true))
            {
                if( showTime )
                    text = DateTime.Now.ToString("dd/MM/yy HH:mm:ss") + " - " + text;

                outfile.Write(text);
            }
        }

        public static void WriteLn(string text, string filePath = null, bool showTime = true)
        {
            Write(text + "\r\n", filePath, showTime);
        }

        public static void AddLine(string filePath = null)
        {
            // Writes a separator line of 100 dashes with no timestamp.
            Write("".PadRight(100,'-') + "\r\n", filePath, false);
        }

        public static void WriteEmptyLine(string filePath = null, bool showTime = false)
        {
            Write("\r\n", filePath, showTime);
        }

        public static void SimpleWrite(string text, string filePath = null)
        {
            Write(text, filePath, false);
        }

        public static void SimpleWriteLn(string text, string filePath = null)
        {
            WriteLn(text, filePath, false);
        }

        public static void WriteError(string text, System.Exception e, bool addStartLine = true, string filePath = null)
        {
            if (addStartLine)
                AddLine(filePath);
            if (!text.IsEmpty(true))
                WriteLn("[ERROR] " + text, filePath);
            if (e != null)
            {
                // The message line carries the [ERROR] tag only when no text line was written. It
                // gets a timestamp only when filePath is empty, that is, when the default log file
                // is used.
                WriteLn((text.IsEmpty(true) ? "[ERROR] " : "") + "Message: " + e.Message, filePath, filePath.IsEmpty(true));
                // A multi-line message is followed by an empty line before the stack trace.
                if (e.Message.IndexOf("\n") > -1)
                    WriteEmptyLine(filePath);
                WriteLn("Stack Trace: " + e.StackTrace, filePath, false);
            }
        }
    }
}
