/*
 * Starts the collector: sets up visual styles and GDI+ text rendering, then runs the main
 * collector form until it closes.
 */
using System;
using System.Windows.Forms;

using PelneVex.View;

namespace PelneVex
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it has to stay ahead of the form
            // construction on the next line.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmCollectorMain());
        }
    }
}
