/*
 * STAND-INS for the label printer (raw spooler through winspool.Drv) and the serial port, which
 * are devices this build cannot reach. Whatever would be sent is appended to a file instead:
 * $PELNEVEX_DEVICE_DIR (or <temp>/pelnevex-devices) / <printer or port>.out.
 * PrinterLanguage.Imprimir calls RawPrinterStandIn; SerialDirect's "new SerialPort()" binds to the
 * SerialPort below because it lives in SerialDirect's own namespace (it takes precedence over
 * the using System.IO.Ports).
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace Market.Lib.Forms.Devices
{
    internal static class DeviceOutput
    {
        public static string GetFile(string device)
        {
            string dir = Environment.GetEnvironmentVariable("PELNEVEX_DEVICE_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                dir = Path.Combine(Path.GetTempPath(), "pelnevex-devices");
            }
            Directory.CreateDirectory(dir);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                device = device.Replace(c, '_');
            }
            return Path.Combine(dir, device + ".out");
        }

        public static void Write(string device, string data)
        {
            File.AppendAllText(GetFile(device), data, Encoding.GetEncoding("ISO-8859-1"));
        }
    }

    /// <summary>
    /// Stand-in for PrinterDirect.SendStringToPrinter: writes the raw label commands to the
    /// printer's file.
    /// </summary>
    internal static class RawPrinterStandIn
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            DeviceOutput.Write(string.IsNullOrEmpty(szPrinterName) ? "printer" : szPrinterName, szString);
            return true;
        }
    }

    /// <summary>
    /// Stand-in for System.IO.Ports.SerialPort with the members SerialDirect uses; Write appends
    /// to the port's file while the port is open.
    /// </summary>
    public class SerialPort
    {
        private bool aberta;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Handshake Handshake { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public void Open()
        {
            aberta = true;
        }

        public void Write(string text)
        {
            if (!aberta)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            DeviceOutput.Write(PortName, text);
        }

        public void Close()
        {
            aberta = false;
        }
    }
}
