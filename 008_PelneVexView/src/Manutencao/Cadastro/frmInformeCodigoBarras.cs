/*
 * Dialog where the operator types a new barcode and ticks whether it belongs to a box. Both values
 * are bound through bdsPrincipal to a ProdutoDepositoCodigoBarras. The caller assigns Item before
 * showing the form and reads TipoRetorno after it closes. Confirmado is set only by CONFIRMAR, and
 * every other way of closing leaves Nenhum.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmInformeCodigoBarras : frmBaseCollector
    {
        private ProdutoDepositoCodigoBarras item = null;
        public ProdutoDepositoCodigoBarras Item {
            get { return item; }
            set { setItem(value); }
        }
        public TipoRetornoInformeCodigoBarras TipoRetorno { get; set; }
        public frmInformeCodigoBarras()
        {
            InitializeComponent();
            // The constructor resets the result so that a form closed by Voltar or the window
            // reports Nenhum.
            TipoRetorno = TipoRetornoInformeCodigoBarras.Nenhum;
        }
        private void setItem(ProdutoDepositoCodigoBarras novoItem)
        {
            item = novoItem;
            // Rebinding makes the text box and check box write into the caller's own object, so
            // edits can reach it even when the operator goes back.
            bdsPrincipal.DataSource = Item;
        }
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            this.TipoRetorno = TipoRetornoInformeCodigoBarras.Confirmado;
            this.Close();
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            // Voltar leaves TipoRetorno as Nenhum.
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
