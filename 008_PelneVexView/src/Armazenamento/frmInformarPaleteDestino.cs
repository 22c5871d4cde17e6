/*
 * Lets the operator choose which pallet at a storage address receives the goods when that address
 * may hold more than one pallet. The caller passes a PaleteArmazenarItensCelula in ParamsForm.Obj,
 * and the info label shows its Celula address at start-up. A scanned pallet that exists and
 * matches its barcode has its code written back into that same object. Nothing is persisted here.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace PelneVex.View.Armazenamento
{
    public class frmInformarPaleteDestino : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarra
    {
        private IContainer components = null;
        /// <summary>
        /// The cast runs on every call, and both the start-up and capture steps use it.
        /// ParamsForm.Obj must therefore be set before the form starts.
        /// </summary>
        private PaleteArmazenarItensCelula getPaleteArmazenarItensCelula() { return (PaleteArmazenarItensCelula)ParamsForm.Obj; }
        private Panel panel1;
        private Label lblInfo;

        protected override void depoisDeIniciarFormulario()
        {
            // Base start-up runs first, and then the label text replaces the designer's
            // placeholder with the real address.
            base.depoisDeIniciarFormulario();
            lblInfo.Text = "O endereço " + getPaleteArmazenarItensCelula().Celula.DescricaoEndereco + " pode ter \r\nmais do que um palete. \r\nSelecione o palete que\r\na mercadoria será armazenada.";
        }


        public frmInformarPaleteDestino()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            Palete pallet = new Palete();
            // The pallet is found by the numeric code from the scan, and a false Load result shows
            // the "not registered" message.
            pallet.Codigo = this.Codigo;
            if (BaseDadoHelper.Load(pallet, true))
            {
                if (!pallet.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }

                // Only the chosen code is recorded; the caller reads CdPaleteDestino after the
                // form closes with Concluir.
                getPaleteArmazenarItensCelula().CdPaleteDestino = pallet.Codigo;
                // Setting the return type before Close lets the caller tell this outcome apart
                // from any other close.
                RetornoForm.Tipo = TipoRetornoColetor.Concluir;
                Close();
            }
            else
            {
                // The form stays open for another scan. No path in this override calls
                // base.depoisDeCapturar.
                MsgC.Informa("ATENÇÃO", "Palete não cadastrado.");
            }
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pnlRodape.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 124);
            this.lblTituloInferior.Size = new System.Drawing.Size(178, 19);
            this.lblTituloInferior.Text = "PALETE DE DESTINO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(7, 148);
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
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(192, 147);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = ((Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)(Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar));
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(7, 102);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = ((Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn)(Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(239, 90);
            this.panel1.TabIndex = 5;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(212, 60);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "O endereço 99.D.9.9 pode ter \r\nmais do que um palete. \r\nSelecione o palete que\r\na" +
    " mercadoria será armazenada.";
            // 
            // frmInformarPaleteDestino
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.panel1);
            this.Name = "frmInformarPaleteDestino";
            this.Text = "Informar o palete";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.pnlRodape.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
