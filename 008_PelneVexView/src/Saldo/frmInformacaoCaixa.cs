using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;

namespace PelneVex.View.Saldo
{
    /// <summary>
    /// Mostra os dados da caixa recebida em ParamsForm.Obj (código, situação, depósito e local) e
    /// abre a consulta dos seus itens.
    /// Fica em PelneVex.View.Saldo, junto das consultas de saldo: um namespace
    /// PelneVex.View.Manutencao.PosicaoDeposito (o nome usado em ShowFrm) esconderia a entidade
    /// PosicaoDeposito dentro de PelneVex.View.Manutencao.* (CS0118 em frmInventarioCelula).
    /// </summary>
    public partial class frmInformacaoCaixa : Market.Base.Forms.ViewCollector.frmBaseCollector
    {
        private Caixa getCaixa()
        {
            return (Caixa)this.ParamsForm.Obj;
        }

        public frmInformacaoCaixa()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            Caixa caixa = getCaixa();
            lblCodigo.Text = caixa.CodigoBarra;
            lblSituacao.Text = caixa.Situacao.GetDisplayText();
            lblDeposito.Text = caixa.Deposito == null ? string.Empty : Convert.ToString(caixa.Deposito.Codigo);
            lblLocal.Text = (caixa.PosicaoDepositoSuperior == null || !caixa.PosicaoDepositoSuperior.Codigo.HasValue || caixa.PosicaoDepositoSuperior.Value == null) ? string.Empty : caixa.PosicaoDepositoSuperior.Value.Descricao;
        }

        private void btnItens_Click(object sender, EventArgs e)
        {
            MWMS.ShowFrm.ConsultaCaixaItens(getCaixa());
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            voltar();
        }

        private void frmInformacaoCaixa_KeyDown(object sender, KeyEventArgs e)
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
