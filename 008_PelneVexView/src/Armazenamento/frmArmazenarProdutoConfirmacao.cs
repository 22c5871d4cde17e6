/*
 * A collector screen that asks the operator to confirm storing the product described by the
 * PaleteArmazenarItensCelula passed in ParamsForm.Obj. It fills the description, validity, lot and
 * quantity labels from that item, then starts a timer that enables the two buttons after 2000 ms.
 * Confirming writes the item and reports Concluir. "Espaço insuficiente" opens
 * frmArmazenarEspacoInsuficiente on the same item object, so the dialog changes Saldo in place.
 * This form then checks that the new value is lower, writes it and reports Gravar. The inherited
 * barcode box and its button are hidden and take no tab stop, so only the two buttons drive the
 * screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes;
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento;

namespace PelneVex.View.Armazenamento
{
    public class frmArmazenarProdutoConfirmacao : frmBaseCollectorCapturaCdBarraNivel2
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDsQtd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDtVcto;
        private System.Windows.Forms.Label lblTitDtVcto;
        private System.Windows.Forms.Label lblNmProduto;
        private System.Windows.Forms.Label label6;
        private Market.Base.Forms.Componentes.Button.MButton btnConfirmar;
        private Market.Base.Forms.Componentes.Button.MButton btnEspacoInsuficiente;
        private System.Windows.Forms.Timer tmrHabilitar;
        private System.Windows.Forms.Label lblUnidade;
        private System.Windows.Forms.Label lblLote;
        private System.Windows.Forms.Label lblTitLote;
        private Label lblDsProduto;

        /// <summary>
        /// Returns the same object reference on every call, which is why changes made to it by the
        /// insufficient-space dialog are visible here.
        /// </summary>
        protected PaleteArmazenarItensCelula getItemCelula()
        {
            return (PaleteArmazenarItensCelula)ParamsForm.Obj;
        }


        public frmArmazenarProdutoConfirmacao()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            ViewUtil.IniciaCadastroDescricaoColetaProduto(getItemCelula().NmProdutoDeposito, getItemCelula().DtValidade, getItemCelula().LoteFornecedor, lblDsProduto, lblTitDtVcto, lblDtVcto, lblTitLote, lblLote);
            ViewUtil.IniciaCadastroDestricaoQtds(getItemCelula().DsQtdEmbalagem, DecimalHelper.DsQtdUN(getItemCelula().QtUnitario, 3), lblUnidade, lblDsQtd);

            // Both buttons are created disabled and become enabled only when this timer fires.
            tmrHabilitar.Enabled = true;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            concluirArmazenamento();
        }

        /// <summary>
        /// Tipo is set to Concluir before the write and is never reset here. If Update returns 0
        /// rows, or a BusinessException is shown, the form stays open with Concluir still set.
        /// </summary>
        private void concluirArmazenamento()
        {
            RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir;

            try
            {
                if (BaseDadoHelper.Update(getItemCelula(), null, true) > 0)
                {
                    this.Close();
                }
            }
            catch (Market.Model.Business.BusinessException ex)
            {
                MsgC.Erro(ex);
            }
        }

        /// <summary>
        /// The timer is switched off first, so it fires only once per start.
        /// </summary>
        private void tmrHabilitar_Tick(object sender, EventArgs e)
        {
            tmrHabilitar.Enabled = false;
            btnConfirmar.Enabled = true;
            btnEspacoInsuficiente.Enabled = true;
            btnConfirmar.Focus();
        }

        private void btnEspacoInsuficiente_Click(object sender, EventArgs e)
        {
            // The dialog edits Saldo on this same object, so the prior value is kept to check
            // against and to restore.
            Decimal qtdAnterior = getItemCelula().Saldo;
            TipoRetornoArmazenarEspacoInsuficiente tipoEI = TipoRetornoArmazenarEspacoInsuficiente.Nenhum;
            using (frmArmazenarEspacoInsuficiente frm = new frmArmazenarEspacoInsuficiente())
            {
                frm.Item = getItemCelula();
                frm.ShowDialog();
                tipoEI = frm.TipoRetorno;
            }

            // For example, with Saldo 10 before the dialog: an entry of 6 passes and is saved. An
            // entry of 10 or 12 shows the error, puts 10 back and leaves the form open.
            if (tipoEI == TipoRetornoArmazenarEspacoInsuficiente.Confirmado)
            {
                if (getItemCelula().Saldo >= qtdAnterior)
                {
                    MsgC.Erro("QTD.INVÁLIDA", "Informe a quantidade que foi possível armazenar no local. Esta quantidade deve ser menor que " + DecimalHelper.FormatoValor(qtdAnterior, 2) + ".");
                    getItemCelula().Saldo = qtdAnterior;
                    return;
                }

                // Gravar (instead of Concluir) tells the caller only part of the quantity was stored.
                RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar;

                try
                {
                    // Unlike concluirArmazenamento, this path closes after Update without checking
                    // the affected row count.
                    BaseDadoHelper.Update(getItemCelula(), null, true);
                    this.Close();
                }
                catch (Market.Model.Business.BusinessException ex)
                {
                    MsgC.Erro(ex);
                }
            }
            else
            {
                // Any result other than Confirmado discards whatever the dialog wrote to Saldo.
                getItemCelula().Saldo = qtdAnterior;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArmazenarProdutoConfirmacao));
            this.lblDsQtd = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDtVcto = new System.Windows.Forms.Label();
            this.lblTitDtVcto = new System.Windows.Forms.Label();
            this.lblNmProduto = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnConfirmar = new Market.Base.Forms.Componentes.Button.MButton();
            this.btnEspacoInsuficiente = new Market.Base.Forms.Componentes.Button.MButton();
            this.tmrHabilitar = new System.Windows.Forms.Timer(this.components);
            this.lblUnidade = new System.Windows.Forms.Label();
            this.lblLote = new System.Windows.Forms.Label();
            this.lblTitLote = new System.Windows.Forms.Label();
            this.lblDsProduto = new System.Windows.Forms.Label();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // lblTituloInferior
            this.lblTituloInferior.Location = new System.Drawing.Point(76, 471);
            // txtCodBarra
            this.txtCodBarra.Location = new System.Drawing.Point(74, 495);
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
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtCodBarra.SELRANEX.ValorMinimo = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtCodBarra.TabStop = false;
            this.txtCodBarra.Visible = false;
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(248, 494);
            btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            btnConfirma.SELRANEXButton.ModoReduzido = true;
            btnConfirma.SELRANEXButton.Selecionado = false;
            btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirma.TabStop = false;
            // lblTituloSuperior
            this.lblTituloSuperior.Location = new System.Drawing.Point(76, 449);
            // btnVoltar
            btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            btnVoltar.SELRANEXButton.ModoReduzido = true;
            btnVoltar.SELRANEXButton.Selecionado = false;
            btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // lblDsQtd
            this.lblDsQtd.AutoSize = true;
            this.lblDsQtd.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.lblDsQtd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDsQtd.Location = new System.Drawing.Point(92, 139);
            this.lblDsQtd.Name = "lblDsQtd";
            this.lblDsQtd.Size = new System.Drawing.Size(121, 19);
            this.lblDsQtd.TabIndex = 12;
            this.lblDsQtd.Text = "XXX/XXX WW";
            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(5, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "Quantidade:";
            // lblDtVcto
            this.lblDtVcto.AutoSize = true;
            this.lblDtVcto.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.lblDtVcto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDtVcto.Location = new System.Drawing.Point(92, 89);
            this.lblDtVcto.Name = "lblDtVcto";
            this.lblDtVcto.Size = new System.Drawing.Size(115, 19);
            this.lblDtVcto.TabIndex = 10;
            this.lblDtVcto.Text = "XX/XX/XXXX";
            // lblTitDtVcto
            this.lblTitDtVcto.AutoSize = true;
            this.lblTitDtVcto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitDtVcto.Location = new System.Drawing.Point(5, 90);
            this.lblTitDtVcto.Name = "lblTitDtVcto";
            this.lblTitDtVcto.Size = new System.Drawing.Size(87, 16);
            this.lblTitDtVcto.TabIndex = 9;
            this.lblTitDtVcto.Text = "Dt.Validade:";
            // lblNmProduto
            this.lblNmProduto.AutoSize = true;
            this.lblNmProduto.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblNmProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNmProduto.Location = new System.Drawing.Point(266, 63);
            this.lblNmProduto.Name = "lblNmProduto";
            this.lblNmProduto.Size = new System.Drawing.Size(0, 19);
            this.lblNmProduto.TabIndex = 14;
            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.Location = new System.Drawing.Point(5, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 16);
            this.label6.TabIndex = 13;
            this.label6.Text = "Armazene o PRODUTO:";
            // btnConfirmar
            this.btnConfirmar.Enabled = false;
            this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirmar.Image")));
            this.btnConfirmar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmar.Location = new System.Drawing.Point(16, 180);
            this.btnConfirmar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirmar.SELRANEXButton.ModoReduzido = false;
            this.btnConfirmar.SELRANEXButton.Selecionado = false;
            this.btnConfirmar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnConfirmar.Size = new System.Drawing.Size(189, 38);
            this.btnConfirmar.TabIndex = 15;
            this.btnConfirmar.Text = "CONFIRMAR ARMAZENAMENTO";
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // btnEspacoInsuficiente
            this.btnEspacoInsuficiente.Enabled = false;
            this.btnEspacoInsuficiente.Image = ((System.Drawing.Image)(resources.GetObject("btnEspacoInsuficiente.Image")));
            this.btnEspacoInsuficiente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEspacoInsuficiente.Location = new System.Drawing.Point(16, 220);
            this.btnEspacoInsuficiente.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEspacoInsuficiente.SELRANEXButton.ModoReduzido = false;
            this.btnEspacoInsuficiente.SELRANEXButton.Selecionado = false;
            this.btnEspacoInsuficiente.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnEspacoInsuficiente.Name = "btnEspacoInsuficiente";
            this.btnEspacoInsuficiente.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEspacoInsuficiente.Size = new System.Drawing.Size(189, 27);
            this.btnEspacoInsuficiente.TabIndex = 16;
            this.btnEspacoInsuficiente.Text = "ESPAÇO INSUFICIENTE";
            this.btnEspacoInsuficiente.UseVisualStyleBackColor = true;
            this.btnEspacoInsuficiente.Click += new System.EventHandler(this.btnEspacoInsuficiente_Click);
            // tmrHabilitar
            this.tmrHabilitar.Interval = 2000;
            this.tmrHabilitar.Tick += new System.EventHandler(this.tmrHabilitar_Tick);
            // lblUnidade
            this.lblUnidade.AutoSize = true;
            this.lblUnidade.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.lblUnidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblUnidade.Location = new System.Drawing.Point(92, 161);
            this.lblUnidade.Name = "lblUnidade";
            this.lblUnidade.Size = new System.Drawing.Size(57, 16);
            this.lblUnidade.TabIndex = 18;
            this.lblUnidade.Text = "(XXX un)";
            // lblLote
            this.lblLote.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.lblLote.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLote.Location = new System.Drawing.Point(54, 112);
            this.lblLote.Name = "lblLote";
            this.lblLote.Size = new System.Drawing.Size(185, 23);
            this.lblLote.TabIndex = 35;
            this.lblLote.Text = "WWWWW";
            // lblTitLote
            this.lblTitLote.AutoSize = true;
            this.lblTitLote.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitLote.Location = new System.Drawing.Point(13, 118);
            this.lblTitLote.Name = "lblTitLote";
            this.lblTitLote.Size = new System.Drawing.Size(42, 16);
            this.lblTitLote.TabIndex = 34;
            this.lblTitLote.Text = "Lote:";
            // lblDsProduto
            this.lblDsProduto.AutoSize = true;
            this.lblDsProduto.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblDsProduto.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDsProduto.Location = new System.Drawing.Point(5, 66);
            this.lblDsProduto.Name = "lblDsProduto";
            this.lblDsProduto.Size = new System.Drawing.Size(28, 18);
            this.lblDsProduto.TabIndex = 36;
            this.lblDsProduto.Text = "XX";
            // frmArmazenarProdutoConfirmacao
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.lblDsProduto);
            this.Controls.Add(this.lblLote);
            this.Controls.Add(this.lblTitLote);
            this.Controls.Add(this.lblUnidade);
            this.Controls.Add(this.btnEspacoInsuficiente);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.lblNmProduto);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblDsQtd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblDtVcto);
            this.Controls.Add(this.lblTitDtVcto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmArmazenarProdutoConfirmacao";
            this.Text = "Armazenar produto";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.lblTitDtVcto, 0);
            this.Controls.SetChildIndex(this.lblDtVcto, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lblDsQtd, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lblNmProduto, 0);
            this.Controls.SetChildIndex(this.btnConfirmar, 0);
            this.Controls.SetChildIndex(this.btnEspacoInsuficiente, 0);
            this.Controls.SetChildIndex(this.lblUnidade, 0);
            this.Controls.SetChildIndex(this.lblTitLote, 0);
            this.Controls.SetChildIndex(this.lblLote, 0);
            this.Controls.SetChildIndex(this.lblDsProduto, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
