using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;

namespace PelneVex.View.Saldo
{
    /// <summary>
    /// Mostra os dados do palete recebido em ParamsForm.Obj (código, tipo, situação, depósito,
    /// local e destino) e abre a consulta dos seus itens.
    /// Fica em PelneVex.View.Saldo, junto das consultas de saldo: um namespace
    /// PelneVex.View.Manutencao.PosicaoDeposito (o nome usado em ShowFrm) esconderia a entidade
    /// PosicaoDeposito dentro de PelneVex.View.Manutencao.* (CS0118 em frmInventarioCelula).
    /// </summary>
    public partial class frmInformacaoPalete : Market.Base.Forms.ViewCollector.frmBaseCollector
    {
        private Palete getPalete()
        {
            return (Palete)this.ParamsForm.Obj;
        }

        public frmInformacaoPalete()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            Palete palete = getPalete();
            lblCodigo.Text = palete.CodigoBarra;
            lblTipo.Text = palete.PaleteFechado ? "FECHADO" : "MISTO";
            lblSituacao.Text = palete.Situacao.GetDisplayText();
            lblDeposito.Text = palete.Deposito == null ? string.Empty : Convert.ToString(palete.Deposito.Codigo);
            lblLocal.Text = (palete.PosicaoDepositoSuperior == null || !palete.PosicaoDepositoSuperior.Codigo.HasValue || palete.PosicaoDepositoSuperior.Value == null) ? string.Empty : palete.PosicaoDepositoSuperior.Value.Descricao;
            lblDestino.Text = (palete.Destino == null || palete.Destino.Value == null) ? string.Empty : palete.Destino.Descricao;
        }

        private void btnItens_Click(object sender, EventArgs e)
        {
            MWMS.ShowFrm.ConsultaPaleteItens(getPalete());
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            voltar();
        }

        private void frmInformacaoPalete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                voltar();
                e.Handled = true;
            }
        }

        private void voltar()
        {
            RetornoForm.Tipo = TipoRetornoColetor.Voltar;
            this.Close();
        }
    }
}
