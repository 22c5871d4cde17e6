/*
 * Starts a mixed-pallet transfer from a scanned pallet code. The pallet is loaded by that code,
 * its barcode is compared with the scan, and the operator must confirm.
 * BusinessTransferenciaPosicaoPaleteMisto then builds the transfer from the caller's
 * TipoTransferenciaPosicao, the logged-in user and that user's deposit, and the transfer is handed
 * to the options screen. A missing pallet, a barcode mismatch, a declined confirmation or a
 * business error leaves the form open for another scan.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace PelneVex.View.Armazenamento.Transferencia
{
    public class frmTransferirPaleteMisto : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarra
    {
        private IContainer components = null;


        /// <summary>
        /// The caller must set this before a scan, because it is passed unchanged to
        /// GetTransferenciaPosicaoPaleteMisto.
        /// </summary>
        public TipoTransferenciaPosicao TipoTransferenciaPosicao { get; set; }

        public frmTransferirPaleteMisto()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            // Only Codigo is filled before Load, so the pallet is found by the numeric code taken
            // from the scan. A false result goes to the "not registered" message.
            Palete pallet = new Palete();
            pallet.Codigo = this.Codigo;
            if (BaseDadoHelper.Load(pallet, true))
            {
                // A code that finds a pallet whose barcode differs from the full scan is rejected.
                // Returning here also skips base.depoisDeCapturar.
                if (!pallet.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }
                if (!MsgC.Confirmar("CONFIRMAR","Iniciar processo de transferência com o palete " + pallet.Codigo.ToString() + "?", "SIM", "NÃO", Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar, Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair)) return;

                // The variable starts as null so that, after a BusinessException, the check below
                // returns once the error has been shown.
                TransferenciaPosicaoPaleteMisto transfPaleteMisto = null;
                try
                {
                    transfPaleteMisto = BusinessTransferenciaPosicaoPaleteMisto.GetTransferenciaPosicaoPaleteMisto(TipoTransferenciaPosicao, UsuarioLogado.Value.Deposito.Value, pallet, UsuarioLogado.Value);
                }
                catch (BusinessException exc)
                {
                    MsgC.Erro(exc);
                }
                // The form also stops when the returned transfer has no TransferenciaPosicao, and
                // no message is shown in that case.
                if (transfPaleteMisto == null || transfPaleteMisto.TransferenciaPosicao == null) return;

                var retForm = PelneVex.Controller.MWMS.ShowFrm.TransferenciaPaleteMistoOpcoes(transfPaleteMisto);

                // This form stays open only when the options screen returns Voltar, so staff can
                // scan another pallet.
                if (retForm.Tipo != TipoRetornoColetor.Voltar)
                {
                    Close();
                }
            }
            else
            {
                MsgC.Informa("ATENÇÃO", "Palete não cadastrado.");
            }
            // This runs after a missing pallet or after the options screen returns, but not after
            // any of the early returns above.
            base.depoisDeCapturar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(5, 107);
            this.lblTituloInferior.Size = new System.Drawing.Size(217, 19);
            this.lblTituloInferior.Text = "PALETE TRANSFERÊNCIA";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(5, 131);
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = true;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 14;
            this.txtCodBarra.SELRANEX.Obrigatorio = false;
            this.txtCodBarra.SELRANEX.PKey = false;
            this.txtCodBarra.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtCodBarra.SELRANEX.SomenteLeitura = false;
            this.txtCodBarra.SELRANEX.SomenteNumeros = true;
            this.txtCodBarra.SELRANEX.Tipo = ((Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado)(Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto));
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodBarra.Size = new System.Drawing.Size(182, 26);
            // 
            // btnConfirma
            // 
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = ((Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)(Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar));
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(5, 85);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = ((Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)(Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair));
            // 
            // frmTransferirPaleteMisto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Name = "frmTransferirPaleteMisto";
            this.Text = "Transferir palete misto";
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
