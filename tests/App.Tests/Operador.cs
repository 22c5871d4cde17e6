using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Answers the modal windows that a program step opens, as the operator would. Each answer is
    /// tried, in order, against the top open window on a WinForms timer, so it runs inside the
    /// ShowDialog loop of the program itself. A window nobody answers for 5 s is closed and
    /// recorded in Inesperadas, so a test fails instead of hanging.
    /// </summary>
    public sealed class Operador : IDisposable
    {
        private readonly List<Func<Form, bool>> respostas;
        private readonly Timer timer = new Timer { Interval = 50 };
        private Form esperando;
        private DateTime desde;
        private bool postada;
        // Windows whose answer is still running (waiting under a window it opened): as for the
        // operator, such a window takes no other answer before its own has returned.
        private readonly HashSet<Form> ocupadas = new HashSet<Form>();

        public List<string> Mensagens { get; } = new List<string>();
        public List<string> Inesperadas { get; } = new List<string>();
        public int Pendentes => respostas.Count;

        public Operador(params Func<Form, bool>[] respostas)
        {
            this.respostas = respostas.ToList();
            timer.Tick += (s, e) => responder();
            timer.Start();
        }

        private void responder()
        {
            if (postada) return;
            Form topo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (topo == null) return;
            if (esperando != topo) { esperando = topo; desde = DateTime.Now; }
            else if ((DateTime.Now - desde).TotalSeconds > 5)
            {
                Inesperadas.Add(topo.GetType().Name + ": " + TextoMensagem(topo));
                esperando = null;
                topo.BeginInvoke((Action)topo.Close);
                return;
            }
            if (respostas.Count == 0 || ocupadas.Contains(topo)) return;

            // Removed before it runs, and run from the window's message queue rather than inside
            // this tick: the answer may open another window (Mono fires no tick of a timer while
            // its Tick handler is still running).
            Func<Form, bool> resposta = respostas[0];
            respostas.RemoveAt(0);
            postada = true;
            topo.BeginInvoke((Action)(() =>
            {
                postada = false;
                ocupadas.Add(topo);
                try
                {
                    if (resposta(topo)) esperando = null;
                    else respostas.Insert(0, resposta);
                }
                catch (Exception e)
                {
                    Inesperadas.Add(topo.GetType().Name + ": " + e.Message);
                    topo.Close();
                }
                finally { ocupadas.Remove(topo); }
            }));
        }

        /// <summary>Adds answers after the ones already waiting.</summary>
        public Operador Responder(params Func<Form, bool>[] mais)
        {
            respostas.AddRange(mais);
            return this;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        // ----- answers -----

        /// <summary>Types login and password on a login window and presses Entrar.</summary>
        public static Func<Form, bool> Login(string login, string senha)
        {
            return f =>
            {
                if (!(f is frmBaseCollectorLogin)) return false;
                Campo<Control>(f, "txtLogin").Text = login;
                Campo<Control>(f, "txtSenha").Text = senha;
                Campo<Button>(f, "btnEntrar").PerformClick();
                return true;
            };
        }

        /// <summary>Leaves a login window with Sair.</summary>
        public static Func<Form, bool> SairLogin()
        {
            return f =>
            {
                if (!(f is frmBaseCollectorLogin)) return false;
                Campo<Button>(f, "btnSair").PerformClick();
                return true;
            };
        }

        /// <summary>Notes a collector message and presses its option 1 (SIM/OK) or 2 (NÃO).</summary>
        public Func<Form, bool> Mensagem(int opcao = 1)
        {
            return f =>
            {
                if (!(f is frmBaseMsgCollector)) return false;
                Mensagens.Add(TextoMensagem(f));
                Campo<Button>(f, "btnOpcao" + opcao).PerformClick();
                return true;
            };
        }

        /// <summary>Runs an action on the first window of type T.</summary>
        public static Func<Form, bool> Em<T>(Action<T> acao) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                acao((T)f);
                return true;
            };
        }

        /// <summary>Notes a MessageBox (the desktop screens' Msg) and presses its Yes or OK.</summary>
        public Func<Form, bool> MessageBoxSim()
        {
            return f =>
            {
                Button sim = f.Controls.OfType<Button>().FirstOrDefault(b => new[] { "Yes", "Sim", "OK" }.Contains(b.Text.Replace("&", "")));
                if (sim == null || f is frmBaseCollector) return false;
                Mensagens.Add(f.Text);
                sim.PerformClick();
                return true;
            };
        }

        /// <summary>Runs the message loop until the condition holds (5 s at most).</summary>
        public static void Esperar(Func<bool> condicao)
        {
            DateTime limite = DateTime.Now.AddSeconds(5);
            while (!condicao())
            {
                if (DateTime.Now > limite) throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private static string TextoMensagem(Form f)
        {
            Control lbl = f is frmBaseMsgCollector ? Campo<Control>(f, "lblMensagem") : null;
            return lbl != null ? lbl.Text : f.Text;
        }

        /// <summary>What a collector detail grid of one row shows: each visible column's title and its value ("Área=701").</summary>
        public static string LinhaDaGrade(Control detalhe)
        {
            var grade = Campo<DataGridView>(detalhe, "gridDetalhe");
            return string.Join(" ", grade.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible)
                                         .Select(c => c.HeaderText + "=" + grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c.Index].FormattedValue).SingleOrDefault()));
        }

        // ----- reflection on the program's own members -----

        public static T Campo<T>(object obj, string nome) where T : class
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null) return (T)fi.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, nome);
        }

        public static object Chamar(object obj, string nome, params object[] args)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == nome && m.GetParameters().Length == args.Length);
                if (mi != null)
                {
                    try { return mi.Invoke(obj, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(obj.GetType().Name, nome);
        }
    }
}
