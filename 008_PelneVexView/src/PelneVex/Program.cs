/*
 * Starts the collector: sets up visual styles and GDI+ text rendering and the message for an
 * exception left uncaught in a window, then runs the main collector form until it closes.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions;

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
            // An exception left in a window's event is shown in the collector's message dialog and the
            // operator goes on (Mono, with no handler, takes every window of the program away).
            Application.ThreadException += (sender, e) => MsgC.Erro("ERRO", e.Exception.Message);
            Application.Run(new frmCollectorMain());
        }
    }
}
