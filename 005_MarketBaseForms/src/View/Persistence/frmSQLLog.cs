/*
 * Shows the SQL text passed to the persistence log in a read-only box docked along the bottom of
 * the MDI area or screen, for system users and developers only. The constructor registers a
 * RichTextPersistenceLog on the shared LogManager, so each logged SQL is appended to rtbLog.
 * FormClosed removes it again, so the log list never keeps writing into a closed form's box.
 */
using Market.Base.Forms.View;
using Market.Lib.Forms.Functions;
using Market.Lib.Functions;
using Market.Lib.Persistence.Log;
using Market.Model.Entity.Sistema.Acesso;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Market.Base.Forms.View.Persistence
{
    /// <summary>
    /// Monitor de SQLs geradas pela persistência
    /// </summary>
    public partial class frmSQLLog : frmBase
    {
        private RichTextPersistenceLog persistenceLog;

        /// <summary>
        /// Construtor
        /// </summary>
        public frmSQLLog()
        {
            InitializeComponent();
            // Clears the text set by the designer before logging starts appending.
            this.rtbLog.Text = null;
            this.persistenceLog = new RichTextPersistenceLog(this.rtbLog);
            LogManager.Instance.Add(this.persistenceLog);
        }

        /// <summary>
        /// Inicialização
        /// </summary>
        private void frmSQLLog_Load(object sender, EventArgs e)
        {
            if (this.MdiParent != null)
            {
                MdiClient mdiClient = FormFactory.GetMdiClientWindow(MdiParent);
                // Spans the MDI client width less 5, is 300 high, and ends 5 pixels above the
                // client bottom. Example: a 1000 by 700 client gives bounds (0, 395, 995, 300).
                this.SetBounds(0, mdiClient.Size.Height - 305, mdiClient.Size.Width - 5, 300);
            }
            else
            {
                // Without an MDI parent, the form spans the primary screen's working width and
                // sits on its bottom edge.
                this.SetBounds(0, Screen.PrimaryScreen.WorkingArea.Bottom - 300, Screen.PrimaryScreen.WorkingArea.Width, 300);
            }
            
            // somente usuários do sistema
            if (!DesignMode && !UsuarioLogado.Value.Sistema && !MarketUtils.IsDesenvolvedor())
            {
                // Design mode skips this check. A user who is neither a system user nor a
                // developer gets the alert, and the form closes.
                Msg.Alerta("Este recurso está disponível somente para usuários do sistema");
                this.Close();
            }
        }

        /// <summary>
        /// Fechamento
        /// </summary>
        private void frmSQLLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            LogManager.Instance.Remove(this.persistenceLog);
        }
        
        /// <summary>
        /// Exibe a janela de monitoramento
        /// </summary>
        public static void ShowForm()
        {
            FormFactory.Show(typeof(frmSQLLog));
        }

        private void itemLimpar_Click(object sender, EventArgs e)
        {
            this.rtbLog.Clear();
        }
    }

    class RichTextPersistenceLog : IDatabaseLog
    {
        private RichTextBox richText;
        
        public RichTextPersistenceLog(RichTextBox richText)
        {
            this.richText = richText;
        }

        /// <summary>
        /// Registra o SQL no Log
        /// </summary>
        public void Log(string sql)
        {
            // The engine logs on the thread that runs the SQL (the searches run on a worker of
            // their own): the box is written on its own thread.
            if (this.richText.InvokeRequired)
            {
                this.richText.BeginInvoke(new Action<string>(Log), sql);
                return;
            }
            // Appends rather than replaces, then moves the caret to the end and scrolls so the
            // latest SQL stays in view.
            this.richText.AppendText(sql);
            this.richText.SelectionStart = richText.Text.Length;
            this.richText.ScrollToCaret();
        }
    }
}
