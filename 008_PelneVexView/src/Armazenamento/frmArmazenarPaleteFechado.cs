/*
 * Guides the operator to the cell assigned to a closed pallet, checks the scanned code against
 * that cell and, once confirmed, records the depositing user and saves the pallet. The shared
 * PaleteArmazenar is read from ParamsForm.Obj on every access. depoisDeIniciarFormulario shows the
 * cell address and depoisDeCapturar runs the check-confirm-save path. The change-address button
 * closes this form only when the address form ends with Concluir.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity;
using Market.Model.Business;
using Market.Base.Forms.Functions;
using PelneVex.Controller;

namespace PelneVex.View.Armazenamento
{
    public partial class frmArmazenarPaleteFechado : frmBaseCollectorCapturaCdBarraNivel1
    {
        /// <summary>
        /// Casts on every call, so the form must be opened with a PaleteArmazenar as
        /// ParamsForm.Obj; any other type throws InvalidCastException.
        /// </summary>
        private PaleteArmazenar getPaleteArmazenar()
        {
            return (PaleteArmazenar)this.ParamsForm.Obj; ;
        }

        public frmArmazenarPaleteFechado()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            this.ucEnderecoPalete.SetEnderecoCelula(this.getPaleteArmazenar().CelulaPaleteFechado.Rua
                , this.getPaleteArmazenar().CelulaPaleteFechado.Nivel
                , this.getPaleteArmazenar().CelulaPaleteFechado.Coluna
                , this.getPaleteArmazenar().CelulaPaleteFechado.Lado);
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            // A wrong scan returns without closing, so the operator can scan again.
            if (!this.getPaleteArmazenar().CelulaPaleteFechado.ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("LOCAL INCORRETO", "Confira o local de armazenamento indicado.");
                return;
            }

            // Answering NÃO leaves the form open and nothing saved.
            if (!MsgC.Confirmar("LOCAL CORRETO", "Armazene o palete " + this.getPaleteArmazenar().CdPalete + " nesta célula! Confirmar armazenamento?", "SIM", "NÃO"
                , Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar
                , Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar))
                return;

            // Set on the shared object before Update so the user code is saved with it; throws if
            // the logged user or its code has no value.
            this.getPaleteArmazenar().CdUsuarioDeposito = UsuarioLogado.Value.Codigo.Value;

            try
            {
                BaseDadoHelper.Update(this.getPaleteArmazenar());
            }
            catch (Market.Model.Business.BusinessException ex)
            {
                // Only BusinessException is caught; after it the error is shown and the form still
                // closes below.
                MsgC.Erro(ex);
            }

            this.Close();
        }

        private void btnAlterarEndereco_Click(object sender, EventArgs e)
        {
            this.alterarEndereco();
        }

        private void alterarEndereco()
        {
            // Any other result keeps this form open for scanning.
            if (MWMS.ShowFrm.AlterarEnderecoArmazenamentoPalete(this.getPaleteArmazenar()).Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir)
            {
                this.Close();
            }
        }
    }
}
