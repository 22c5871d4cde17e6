/*
 * Builds a route through a depot's cells by scanning them in order, each scan linking the cell to
 * the one scanned before it. cdCelulaAnterior holds the chain's last cell between scans, and
 * rotaInicial clears it and resets the heading so the next scan starts a new route. On start the
 * form resets the route and sets the level-1 context to the user's depot. Each scan loads the
 * cell, checks its barcode and calls BusinessCelula.SetRotaCelula. A result of exactly one ends
 * the route; any other result shows the count and the scanned cell's address as the previous one.
 */
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity;
using PelneVex.Controller;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Business.Entity.WMS;
using PelneVex.View.UserControls;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Business;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.Button;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmAlterarRotaCelula : frmBaseCollectorCapturaCdBarraNivel1
    {
        /// <summary>
        /// Last linked cell; null means the next scan begins a route. It persists across scans
        /// until rotaInicial runs.
        /// </summary>
        private long? cdCelulaAnterior;

        public frmAlterarRotaCelula()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            rotaInicial();

            // Level-1 context is fixed to the user's depot with the sigla "DP", and the depot name
            // is the description shown.
            SetParamsForm(new ParamsCapturaNivel1Coletor
            {
                Nivel1Sigla = "DP",
                Nivel1Descricao = UsuarioLogado.Value.Deposito.Nome,
                Nivel1Obj = UsuarioLogado.Value.Deposito
            });
        }

        private void rotaInicial()
        {
            cdCelulaAnterior = null;
            gpbEndereco.Visible = false;
            
            lblTituloInferior.Text = "ENDEREÇO DE PONTO DE PARTIDA";
            lblTituloInferior.BackColor = Color.FromArgb(255, 255, 192);
        }

        protected override void depoisDeCapturar()
        {
            // Hidden first so a failed or rejected scan does not leave the previous count on
            // screen.
            labelAlterados.Visible = false;
            
            Celula celula = new Celula();
            celula.Codigo = Codigo;
            if (BaseDadoHelper.Load(celula))
            {
                if (!celula.ComparaCodigoBarras(CodigoBarras))
                {
                    MsgC.Erro("ATENÇÃO", "Código de barra inválido para esta célula.");
                    return;
                }

                // The heading switches before SetRotaCelula runs, so it already reads "PRÓXIMO
                // ENDEREÇO" even when that call then throws.
                lblTituloInferior.Text = "PRÓXIMO ENDEREÇO";
                lblTituloInferior.BackColor = Color.FromArgb(192, 255, 192);

                int qtdeCelulasAlteradas = 0;
                try
                {
                    // Links the scanned cell after the previous one; a null previous cell starts a
                    // new route. A BusinessException returns without advancing the chain.
                    qtdeCelulasAlteradas = BusinessCelula.SetRotaCelula(cdCelulaAnterior, celula.Codigo.Value, UsuarioLogado.Value.Codigo.Value, getDefaultConnection());
                }
                catch(BusinessException bEx)
                {
                    MsgC.Erro(bEx);
                    return;
                }

                // Exactly 1 changed cell is treated as completion: the message shows and
                // rotaInicial resets the chain. Any other count, e.g. 4, shows "( 4 células
                // alteradas )" and keeps the scanned cell as the link.
                if (qtdeCelulasAlteradas == 1)
                {
                    MsgC.Informa("CONCLUÍDO", "Rota do depósito '" + UsuarioLogado.Value.Deposito.Codigo.ToString() + '-' + UsuarioLogado.Value.Deposito.Nome + "' concluída!");
                    rotaInicial();
                    return;
                }

                labelAlterados.Visible = true;
                labelAlterados.Text = "( " + qtdeCelulasAlteradas.ToString() + " células alteradas )";
                
                cdCelulaAnterior = celula.Codigo;
                gpbEndereco.Visible = true;
                // Arguments go in the order rua, nivel, coluna, lado.
                ucEnderecoCelula.SetEnderecoCelula(celula.Rua, celula.Nivel, celula.Coluna, celula.Lado);            
                return;
            }

            // Reached only when Load fails; cdCelulaAnterior and the heading stay as they were, so
            // the chain continues from the last valid scan.
            MsgC.Erro("ATENÇÃO", "Célula não cadastrada.");
        }

    }
}
