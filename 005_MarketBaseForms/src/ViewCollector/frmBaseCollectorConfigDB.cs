/*
 * Load copies the current server, database and port from DBConnection into the text boxes. Gravar
 * writes them back and resets the default connection, shows any reset error as a message, and
 * closes either way. Cancelar closes without writing anything.
 */
using Market.Base.Forms.Controller;
using Market.Base.Forms.Functions;
using System;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorConfigDB : frmBaseCollector
    {
        public frmBaseCollectorConfigDB()
        {
            InitializeComponent();
        }

        private void frmBaseCollectorConfigDB_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                txtServidor.Text = DBConnection.DBServer;
                txtBase.Text = DBConnection.DBDataBase;
                txtPorta.Text = DBConnection.DBPort;
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            DBConnection.DBServer = txtServidor.Text;
            DBConnection.DBDataBase = txtBase.Text;
            DBConnection.DBPort = txtPorta.Text;

            try
            {
                // The new values are stored before this call, so they stay in DBConnection even
                // when the reconnect fails.
                DBConnection.Value.ResetDefaultConnection();
            }
            catch (Exception Ex)
            {
                MsgC.Erro("ATENÇÃO", Ex.Message);
            }

            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
