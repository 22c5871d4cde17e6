using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PelneVex.Tests.Library
{
    /// <summary>
    /// Answers the message boxes (001 Msg → MessageBox) that a library screen opens, as the user
    /// would: each one is noted in Mensagens and gets the next queued answer (OK/Yes when none is
    /// queued), and each modal screen the test expects gets its queued action (Em). Also pumps the
    /// WinForms loop while a screen's worker thread runs.
    /// </summary>
    public sealed class Respostas : IDisposable
    {
        private readonly Queue<DialogResult> fila;
        private readonly List<KeyValuePair<Type, Action<Form>>> acoes = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly List<Form> atendidas = new List<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public List<string> Mensagens { get; } = new List<string>();

        public Respostas(params DialogResult[] respostas)
        {
            fila = new Queue<DialogResult>(respostas);
            timer.Tick += (s, e) => responder();
            timer.Start();
        }

        /// <summary>Runs the action on the next modal screen of type T that opens.</summary>
        public Respostas Em<T>(Action<T> acao) where T : Form
        {
            acoes.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => acao((T)f)));
            return this;
        }

        private void responder()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !atendidas.Contains(f)).ToList())
            {
                int i = acoes.FindIndex(a => a.Key.IsInstanceOfType(f));
                if (i < 0) continue;
                Action<Form> acao = acoes[i].Value;
                acoes.RemoveAt(i);
                atendidas.Add(f);
                acao(f);
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
            {
                FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Mensagens.Add(texto != null ? (string)texto.GetValue(f) : f.Text);
                f.DialogResult = fila.Count > 0 ? fila.Dequeue() : DialogResult.Yes;
            }
        }

        /// <summary>Runs the WinForms loop until the condition holds (or fails after 20 s).</summary>
        public static void Esperar(Func<bool> condicao, string oQue)
        {
            DateTime limite = DateTime.Now.AddSeconds(20);
            while (!condicao())
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException("Esperando: " + oQue);
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        // ----- reflection on the screens' own members -----

        public static T Campo<T>(object obj, string nome)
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
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                }
            }
            throw new MissingMethodException(obj.GetType().Name, nome);
        }
    }
}
