/*
 * Asks the operator to scan the pallet on which a storage address's items must be stored, then
 * links that pallet to the address. The address arrives as a Celula in ParamsForm.Obj, and its
 * Descricao fills the info label at start-up. A scanned pallet that exists and matches its barcode
 * is passed, with the logged-in user, to
 * BusinessPaleteArmazenarItensCelula.VincularPaleteVazioCelula. Any failure leaves the form open
 * for another scan.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Armazenamento;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS;
using Market.Model.Entity.WMS.Cadastro;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace PelneVex.View.Armazenamento
{
    public class frmInformarPaleteVazioCelula : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarra
    {
        private IContainer components = null;
        private Panel panel1;
        private Label lblInfo;

        /// <summary>
        /// The cast runs on every call, and depoisDeIniciarFormulario reads it first, so
        /// ParamsForm.Obj must hold a Celula before the form starts.
        /// </summary>
        private Celula getCelula() { return (Celula)ParamsForm.Obj; }



        public frmInformarPaleteVazioCelula()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            // This replaces the designer's placeholder text, and the \r\n breaks split the message
            // over three lines.
            lblInfo.Text = "Os itens do endereço " + getCelula().Descricao + "\r\ndevem ser armazenados sobre\r\num palete.";
        }


        protected override void depoisDeCapturar()
        {
            Palete pallet = new Palete();
            // Only Codigo is set, so the lookup uses the numeric code from the scan. A false Load
            // result shows the "not registered" message.
            pallet.Codigo = this.Codigo;
            if (BaseDadoHelper.Load(pallet, true))
            {
                if (!pallet.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Informa("ATENÇÃO", "Código de barras inválido.");
                    return;
                }


                try
                {
                    // A false result leaves the form open with no message. A BusinessException
                    // shows its error and also keeps the form open.
                    if (BusinessPaleteArmazenarItensCelula.VincularPaleteVazioCelula(getCelula(), pallet, UsuarioLogado.Value, null))
                    {
                        // The form closes with Concluir only after the link succeeds.
                        RetornoForm.Tipo = TipoRetornoColetor.Concluir;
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
                // No path in this override calls base.depoisDeCapturar.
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
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(7, 124);
            this.lblTituloInferior.Size = new System.Drawing.Size(195, 19);
            this.lblTituloInferior.Text = "PALETE DO ENDEREÇO";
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
            this.lblInfo.Location = new System.Drawing.Point(11, 26);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(216, 45);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Os itens do endereço  99.E.1.99 \r\ndevem ser armazenados sobre \r\num palete.";
            // 
            // frmInformarPaleteVazioCelula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.panel1);
            this.Name = "frmInformarPaleteVazioCelula";
            this.Text = "Informar o palete";
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
