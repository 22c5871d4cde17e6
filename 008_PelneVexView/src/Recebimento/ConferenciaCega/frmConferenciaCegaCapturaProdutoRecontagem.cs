/*
 * Shows the items of one inbound load that must be counted again and takes barcode captures for
 * them. The load comes from ParamsForm.Nivel1Obj and is cast to CargaEntrada on each use. After
 * the base setup finishes, a timer fires once and fills the read-only grid with the recount list.
 * Each capture looks up the product, builds a count item for the load and opens the item entry
 * screen. Closing the check closes the form only when that call succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Recebimento;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Functions;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Lib;
using Market.Lib.Functions;
using Market.Model.Entity.WMS;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    public class frmConferenciaCegaCapturaProdutoRecontagem : frmBaseCollectorCapturaCdBarraNivel1
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridViewItens;
        private System.Windows.Forms.Timer tmrCons;
        private MButton btnEncerrar;

        /// <summary>
        /// Throws InvalidCastException if Nivel1Obj holds another type; the capture, tick and close
        /// paths all depend on this cast.
        /// </summary>
        private CargaEntrada getCargaEntrada()
        {
            return (CargaEntrada)ParamsForm.Nivel1Obj;
        }

        public frmConferenciaCegaCapturaProdutoRecontagem()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            // Started here rather than in the constructor, so the recount query runs only after
            // the base setup is done and the message loop is delivering ticks, about 50 ms later.
            tmrCons.Enabled = true;
        }

        protected override void depoisDeCapturar()
        {
            // When no product matches the captured code, only a message is shown and no item is
            // created.
            Market.Model.Entity.Estoque.Cadastro.Produto produtoCons = Market.Model.Business.Entity.Estoque.Cadastro.BusinessProduto.GetProdutoWMS(CodigoBarras);
            if (produtoCons != null)
            {
                CargaEntradaConferenciaItem infoItem = Market.Model.Business.Entity.WMS.Recebimento.BusinessCargaEntradaConferenciaItem.CreateCargaEntradaConferenciaItem(getCargaEntrada(), produtoCons);
                Controller.MWMS.ShowFrm.CadastroConferenciaCegaItem(infoItem, CodigoBarras, CodigoBarrasCaixa);
            }
            else
                MsgC.Informa("NÃO LOCALIZADO", "Produto com o código de barras '" + CodigoBarras + "' não cadastrado.");
        }

        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            if (ConferenciaCegaUtil.EncerrarConferenciaCarga(getCargaEntrada(), getDefaultConnection()))
                Close();
        }

        private void tmrCons_Tick(object sender, EventArgs e)
        {
            // Switched off first so the grid loads once; nothing in this form turns the timer on
            // again.
            tmrCons.Enabled = false;
            // Codigo.Value throws if the load has no code.
            dataGridViewItens.DataSource = Market.Model.Business.Entity.WMS.Recebimento.BusinessCargaEntradaConferenciaItem.ListItensRecontagem(getCargaEntrada().Codigo.Value, getDefaultConnection());
            // The check is needed because an empty result can bind no columns, and indexing column
            // 0 would then throw.
            if (dataGridViewItens.Columns.Count > 0)
                dataGridViewItens.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConferenciaCegaCapturaProdutoRecontagem));
            this.dataGridViewItens = new System.Windows.Forms.DataGridView();
            this.tmrCons = new System.Windows.Forms.Timer();
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItens)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(9, 181);
            this.lblTituloInferior.Size = new System.Drawing.Size(213, 18);
            this.lblTituloInferior.Text = "Capture o código de barras:";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(9, 205);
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
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(189, 204);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(4, 25);
            this.lblTituloSuperior.Size = new System.Drawing.Size(217, 14);
            this.lblTituloSuperior.Text = "Conte novamente os itens abaixo:";
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.btnEncerrar);
            this.pnlRodape.Controls.SetChildIndex(this.btnVoltar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnEncerrar, 0);
            // 
            // dataGridViewItens
            // 
            this.dataGridViewItens.AllowUserToAddRows = false;
            this.dataGridViewItens.AllowUserToDeleteRows = false;
            this.dataGridViewItens.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItens.ColumnHeadersVisible = false;
            this.dataGridViewItens.Location = new System.Drawing.Point(8, 42);
            this.dataGridViewItens.MultiSelect = false;
            this.dataGridViewItens.Name = "dataGridViewItens";
            this.dataGridViewItens.ReadOnly = true;
            this.dataGridViewItens.RowHeadersVisible = false;
            this.dataGridViewItens.RowHeadersWidth = 60;
            this.dataGridViewItens.ShowEditingIcon = false;
            this.dataGridViewItens.Size = new System.Drawing.Size(221, 136);
            this.dataGridViewItens.TabIndex = 4;
            this.dataGridViewItens.TabStop = false;
            // 
            // tmrCons
            // 
            this.tmrCons.Interval = 50;
            this.tmrCons.Tick += new System.EventHandler(this.tmrCons_Tick);
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(107, 1);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(124, 27);
            this.btnEncerrar.TabIndex = 4;
            this.btnEncerrar.Text = "Encerrar Conf.";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // frmConferenciaCegaCapturaProdutoRecontagem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.dataGridViewItens);
            this.Name = "frmConferenciaCegaCapturaProdutoRecontagem";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.dataGridViewItens, 0);
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
