/*
 * Sends a string to a Windows printer queue as raw bytes through the spooler API in winspool.Drv.
 * SendStringToPrinter converts the text to ANSI bytes in unmanaged memory. SendBytesToPrinter then
 * opens the printer, starts a one-page RAW document, writes the bytes and closes everything it
 * opened, and the caller frees the memory afterwards. The result is true only when the write call
 * succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace Market.Lib.Forms.Devices
{
    // Adaptado do MSDN
    internal class PrinterDirect
    {
        // Structure and API declarions:
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            /// <summary>
            /// Field order and ANSI marshaling follow the Win32 DOC_INFO_1 structure that
            /// StartDocPrinter reads at level 1; a null pOutputFile sends the job to the printer's
            /// port.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        /// <summary>
        /// The A entry points take ANSI strings, matching the CharSet and LPStr marshaling; every
        /// one of these calls returns nonzero on success.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// WritePrinter reads dwCount bytes from the unmanaged pointer, so the buffer must stay
        /// allocated until the call returns.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// // When the function is given a printer name and an unmanaged array
        /// // of bytes, the function sends those bytes to the print queue.
        /// </summary>
        /// <param name="szPrinterName">Printer name</param>
        /// <param name="pBytes">Bytes to send to the printer</param>
        /// <param name="dwCount">Message size</param>
        /// <returns></returns>
        private static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, int dwCount)
        {
            int dwError = 0;
            int dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false; // Assume failure unless you specifically succeed.

            // The document name is what the print queue shows for the job; RAW makes the spooler
            // pass the bytes to the printer unchanged, with no driver rendering, which the label
            // commands need.
            di.pDocName = "REIMPRESSÃO DE ETIQUETA";
            di.pDataType = "RAW";

            // Open the printer.
            int res = OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero);
            // Each stage runs only after the previous one succeeded, and each opened stage is
            // closed on the way out; a failed StartPagePrinter still ends the document and closes
            // the printer handle.
            if (res != 0)
            {
                // Start a document.
                if (StartDocPrinter(hPrinter, 1, di) != 0)
                {
                    // Start a page.
                    if (StartPagePrinter(hPrinter) != 0)
                    {
                        // Write your bytes.
                        if (WritePrinter(hPrinter, pBytes, dwCount, out dwWritten) != 0)
                        {
                            bSuccess = true;
                            EndPagePrinter(hPrinter);
                        }
                        else
                        {
                            dwError = Marshal.GetLastWin32Error();
                        }
                    }
                    EndDocPrinter(hPrinter);
                }
                // ClosePrinter runs whenever OpenPrinter succeeded, whatever happened in between.
                ClosePrinter(hPrinter);
            }
            // If you did not succeed, GetLastError may give more information
            // about why not.
            if (bSuccess == false)
            {
                dwError = Marshal.GetLastWin32Error();
            }

            return bSuccess;
        }

        /// <summary>
        /// When the function is given a string and a printer name,
        /// the function sends the other side characters of the string
        /// to the printer.
        /// </summary>
        /// <param name="szPrinterName">Printer name</param>
        /// <param name="szString">Zpl code</param>
        /// <returns></returns>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            IntPtr pBytes;
            // dwCount is set to the string's character count; with a single-byte ANSI code page
            // each character becomes one byte, and the terminating zero that the conversion
            // appends is not sent.
            int dwCount;

            // How many characters are in the string?
            dwCount = szString.Length;

            // Assume that the printer is expecting ANSI text, and then convert
            // the string to ANSI text.
            pBytes = Marshal.StringToCoTaskMemAnsi(szString);

            // Send the converted ANSI string to the printer.
            bool success = SendBytesToPrinter(szPrinterName, pBytes, dwCount);
            // Freed after the send returns, because SendBytesToPrinter reads the buffer only
            // during the call.
            Marshal.FreeCoTaskMem(pBytes);
            return success;
        }
    }
}
