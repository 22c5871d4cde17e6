/*
 * Adds a scanned box to a mixed-pallet transfer that the caller passes in through ParamsForm.Obj.
 * The box is loaded by the scanned code, its barcode is compared and the operator must confirm. A
 * TransferenciaPosicaoPaleteMistoItemCX linking the transfer and the box is then persisted. A
 * positive Persist result shows a success message naming the box and the transfer's pallet, then
 * closes the form; any other outcome keeps the form open for another scan.
 */
using Market.Base.Forms.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business;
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
    public class frmTransferirPaleteMistoAddCaixa : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        private IContainer components = null;



        /// <summary>
        /// The cast runs on every call, so ParamsForm.Obj must hold a
        /// TransferenciaPosicaoPaleteMisto before any scan.
        /// </summary>
        private TransferenciaPosicaoPaleteMisto GetTransferenciaPosicaoPaleteMisto() { return (TransferenciaPosicaoPaleteMisto)ParamsForm.Obj; }

        public frmTransferirPaleteMistoAddCaixa()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            // Despite the variable name, this holds a Caixa that is looked up by the scanned code.
            Caixa pallet = new Caixa();
            pallet.Codigo = this.Codigo;
            if (BaseDadoHelper.Load(pallet, true))
            {
                // A barcode that differs from the loaded box's barcode returns before
                // base.depoisDeCapturar runs.
                if (!pallet.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }
                 if (!MsgC.Confirmar("CONFIRMAR", "Transferir caixa " + pallet.Codigo.ToString() + "?", "SIM", "NÃO", Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar, Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair)) return;


               


                try
                {
                    // A result of zero or less leaves the form open with no message. A
                    // BusinessException shows its error and also keeps the form open.
                    if (BaseDadoHelper.Persist(new TransferenciaPosicaoPaleteMistoItemCX() { TransferenciaPosicaoPaleteMisto = GetTransferenciaPosicaoPaleteMisto(), Caixa = pallet }, null, true) > 0)
                    {
                        // The message reads Palete.Codigo.Value, so the transfer passed in must
                        // carry a pallet whose code is set.
                        MsgC.Informa("CONCLUÍDO", "Caixa " + pallet.Codigo.ToString()+ " foi adicionada ao palete de transferência " + GetTransferenciaPosicaoPaleteMisto().Palete.Codigo.Value.ToString() +  ".");
                        Close();
                    }

                }
                catch (BusinessException exc)
                {
                    MsgC.Erro(exc);
                }
            }
            else
            {
                MsgC.Informa("ATENÇÃO", "Caixa não cadastrada.");
            }
            // This runs after every outcome except the barcode mismatch and a declined
            // confirmation, including after Close on success.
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
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Size = new System.Drawing.Size(181, 19);
            this.lblTituloInferior.Text = "CAIXA DO DEPÓSITO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 0;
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
            this.lblTituloSuperior.Text = "Capture o código da";
            // 
            // frmTransferirPaleteMistoAddCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Name = "frmTransferirPaleteMistoAddCaixa";
            this.Text = "Adicionar caixa depósito";
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
