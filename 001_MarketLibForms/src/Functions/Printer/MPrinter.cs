/*
 * Creates one MPrinterWMS on the first read of WMS and returns that same instance to every later
 * caller.
 */
namespace Market.Lib.Forms.Functions.Printer
{
    /// <summary>
    /// Classe que expõe os tipos flexiveis de impressora.
    /// </summary>
    public static class MPrinter
    {
        private static MPrinterWMS printerWMS;
        public static MPrinterWMS WMS
        {
            get
            {
                if (printerWMS == null)
                {
                    printerWMS = new MPrinterWMS();
                }
                return printerWMS;
            }
        }

        static MPrinter()
        {
        }
    }
}
