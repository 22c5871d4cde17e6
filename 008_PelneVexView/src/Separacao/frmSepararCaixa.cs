/*
 * Asks the operator to scan the barcode of one box and records that box's separation against the
 * current pallet. The three getters cast objects carried in the level-2 parameters: the box, the
 * separation record, and the pallet from the level-1 part. On start the box code is shown. Each
 * scan is checked against the box before anything is saved. The success, close-pallet and
 * not-found paths set RetornoForm.Tipo before closing.
 */
using System;
using System.Windows.Forms;

using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Business;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Componentes.Button.Repository;

namespace PelneVex.View.Separacao
{
    public partial class frmSepararCaixa : frmBaseCollectorCapturaCdBarraNivel2
    {
        #region Interna

        #region Atributos

        Caixa getCaixa()
        {
            return (Caixa)base.ParamsFormNivel2.Nivel2Obj;
        }
        SepararCaixa getSepararCaixa()
        {
            return (SepararCaixa)base.ParamsFormNivel2.Obj;
        }
        /// <summary>
        /// Nivel1Obj is only reachable after casting the parameters to ParamsCapturaNivel1Coletor,
        /// so the form expects to be opened with that parameter type.
        /// </summary>
        Palete getPaleteSeparacao()
        {
            return (Palete)((ParamsCapturaNivel1Coletor)base.ParamsFormNivel2).Nivel1Obj;
        }
        #endregion
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        public frmSepararCaixa()
        {
            InitializeComponent();            
        }
        #endregion // Construtores

        #region Funções

        #region Sobreescritas

        /// <summary>
        /// Depois de capturar um código de barra
        /// </summary>
        protected override void depoisDeCapturar()
        {
            // A mismatched code shows the error and leaves the form open with nothing saved.
            if (!getCaixa().ComparaCodigoBarras(base.CodigoBarras))
                MsgC.Erro("CAIXA INCORRETA", "Código de barra não confere com a caixa '" + getCaixa().Codigo.ToString() + "'.");
            else
            {
                //Salva a separacao da caixa
                getSepararCaixa().CdPaleteSeparacao = getPaleteSeparacao().Codigo.Value;
                getSepararCaixa().CdUsuarioDeposito = UsuarioLogado.Value.Codigo.Value;
                try
                {
                    // The save counts as done only when Update returns a count above zero. On zero
                    // or on an exception the form still closes, but RetornoForm.Tipo keeps
                    // whatever value it had.
                    if (BaseDadoHelper.Update(getSepararCaixa(), null, true, null) > 0)
                    {
                        //Retorno padrão do form
                        base.RetornoForm.Tipo = TipoRetornoColetor.Concluir;
                    }
                }
                catch (BusinessException ex) { MsgC.Erro(ex); }
                catch (Exception ex) { MsgC.Erro("ERRO", ex.Message); } 
                //Fecha o form
                this.Close();
            }
        }

        /// <summary>
        /// Depois de iniciar o form
        /// </summary>
        protected override void depoisDeIniciarFormulario()
        {
            // Base initialisation runs first, then the placeholder text of the label is replaced
            // with the box code.
            base.depoisDeIniciarFormulario();
            lblCodigoCaixa.Text = getCaixa().Codigo.ToString();
        }
        #endregion

        #endregion

        #region Eventos

        private void btnEncerrarSeparacaoPL_Click(object sender, EventArgs e)
        {
            // The form closes with Encerrar only when EncerrarPaleteSeparacao returns true;
            // otherwise it stays open.
            if (SeparacaoFrmUtil.EncerrarPaleteSeparacao(getPaleteSeparacao(), getSepararCaixa().Separacao))
            {
                base.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                base.Close();
            }
        }

        private void btnNaoEncontrou_Click(object sender, EventArgs e)
        {
            // Answering no returns at once, with no call made and no return type set.
            if (!MsgC.Confirmar("Não encontrou?","Confirma que não foi possível encontrar a caixa solicitada?","SIM","NÃO",RepositoryMButton.TipoBtn.Confirmar,RepositoryMButton.TipoBtn.Cancelar))
                return;
            
            SeparacaoFrmUtil.SeparacaoNaoEncontrada(getSepararCaixa());

            base.RetornoForm.Tipo = TipoRetornoColetor.NaoLocalizado;
            
            base.Close();
        }
        #endregion
    }
}
