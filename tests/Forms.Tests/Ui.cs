using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Model.Entity;
using WinTimer = System.Windows.Forms.Timer;

namespace PelneVex.Tests.Forms
{
    /// <summary>
    /// Runs form code on its own STA thread and acts on a modal dialog once it is on screen.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action acao)
        {
            Exception erro = null;
            var thread = new Thread(() =>
            {
                // An exception inside an event handler of a modal form ends the test instead of
                // opening the WinForms error dialog.
                ThreadExceptionEventHandler aoFalhar = (s, e) =>
                {
                    erro = erro ?? e.Exception;
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                };
                Application.ThreadException += aoFalhar;
                try { acao(); }
                catch (Exception ex) { erro = erro ?? ex; }
                finally { Application.ThreadException -= aoFalhar; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("form did not close");
            if (erro != null)
                throw new Exception("form code failed", erro);
        }

        /// <summary>
        /// Polls (on the UI thread, inside the modal loop) until a visible T passes pronto, then
        /// runs acao once. A dialog not ready after 20 s is closed, so the test fails instead of hanging.
        /// </summary>
        public static void QuandoAbrir<T>(Func<T, bool> pronto, Action<T> acao) where T : Form
        {
            var inicio = DateTime.Now;
            var timer = new WinTimer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form != null && pronto(form))
                {
                    timer.Stop();
                    timer.Dispose();
                    acao(form);
                }
                else if ((DateTime.Now - inicio).TotalSeconds > 20)
                {
                    timer.Stop();
                    timer.Dispose();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                }
            };
            timer.Start();
        }

        public static void QuandoAbrir<T>(Action<T> acao) where T : Form
        {
            QuandoAbrir<T>(f => true, acao);
        }

        /// <summary>
        /// Points the application's connection holder at the throw-away test database.
        /// </summary>
        public static void ConectarBaseTeste()
        {
            DBConfig.Value = new DBConfig();
            DBConnection.Value = new DBConnection();
            DBConnection.DBServer = "127.0.0.1";
            DBConnection.DBDataBase = TestDb.Database;
            DBConnection.DBPort = TestDb.Port;
            DBConnection.Value.ResetDefaultConnection();
        }
    }
}
