/*
 * Drives product capture for a pallet of an incoming load, taking the load from the level-one
 * parameters and the pallet from the level-two parameters. If a scanned product's validity control
 * is set per box, it goes to the box capture form. Any other product gets a SaldoDepositoEnderecar
 * record built from the depot, load, pallet, product and logged-in user, and goes to the product
 * put-away form. The MONTAR CAIXA button opens box capture with no product, and a checkbox shows
 * the pallet's closed flag and saves changes to it. When the put-away form or the button's box
 * capture returns Gravar, that result goes to the caller and this form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public class frmEnderecarCapturaProduto : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        private IContainer components = null;
        private Market.Base.Forms.Componentes.Button.MButton btnMontarCaixa;
        /// <summary>
        /// Mirrors the pallet's PaleteFechado flag; its CheckedChanged handler writes each change
        /// to storage.
        /// </summary>
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox chkPLFechado;

        #region - Métodos auxiliares -

        private Market.Model.Entity.WMS.Recebimento.CargaEntrada getCargaEntrada()
        {
            return (Market.Model.Entity.WMS.Recebimento.CargaEntrada)this.ParamsForm.Nivel1Obj;
        }

        private Palete getPalete()
        {
            return (Palete)this.ParamsFormNivel2.Nivel2Obj;
        }
        #endregion

        #region - Construtor -
        public frmEnderecarCapturaProduto()
        {
            this.InitializeComponent();
        }
        #endregion

        #region - Eventos de controle do formulário -

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            // If this changes the value, the handler fires but finds the checkbox and the pallet
            // equal, so opening the form writes nothing.
            this.chkPLFechado.Checked = this.getPalete().PaleteFechado;
        }

        protected override void depoisDeCapturar()
        {
            var produto = RecebimentoFrmUtil.GetProdutoDepositoValido(this.getPalete().Deposito.Codigo.Value, this.CodigoBarras);
            // No valid product for the pallet's depot: stop without opening any child form.
            if (produto == null)
            {
                return;
            }

            // Products with lot, validity-and-lot or validity control per box are routed to box
            // capture; that form's result is not read, so this form stays open either way.
            if (
                produto.NivelControleValidade == Market.Model.Entity.WMS.Cadastro.NivelControleLoteDeposito.LotePorCaixa ||
                produto.NivelControleValidade == Market.Model.Entity.WMS.Cadastro.NivelControleLoteDeposito.ValidadeLotePorCaixa ||
                produto.NivelControleValidade == Market.Model.Entity.WMS.Cadastro.NivelControleLoteDeposito.ValidadePorCaixa
                )
            {
                PelneVex.Controller.MWMS.ShowFrm.EnderecarCapturaCaixa(this.getCargaEntrada(), this.getPalete(), produto);
                return;
            }


            int cd_deposito = this.getPalete().Deposito.Codigo.Value;
            int codigoCarga = this.getCargaEntrada().Codigo.Value;
            // Here the pallet code fills the position argument, and the load code comes from
            // CargaEntrada rather than from the pallet.
            long codigoPosicaoCaixa = this.getPalete().Codigo.Value;
            int cd_produtoDeposito = produto.CdProdutoDeposito.Value;
            int cd_usuario = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Codigo.Value;

            var objSDEnderecar = Market.Model.Business.Entity.WMS.Recebimento.Enderecamento.BusinessSaldoDepositoEnderecar.CreateSaldoDepositoEnderecar(
                cd_deposito,
                codigoCarga,
                codigoPosicaoCaixa,
                cd_produtoDeposito,
                cd_usuario
                );

            Market.Base.Forms.Functions.Forms.TipoRetornoColetor resultado = PelneVex.Controller.MWMS.ShowFrm.EnderecarProduto(
                this.getPalete(),
                objSDEnderecar,
                this.CodigoBarras,
                this.CodigoBarrasCaixa
                ).Tipo;
            // Only Gravar is passed back to the caller; any other result keeps the form open.
            if (resultado == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar)
            {
                this.RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar;
                this.Close();
            }

        }

        private void btnMontarCaixa_Click(object sender, EventArgs e)
        {
            this.montarCaixa();
        }

        private void montarCaixa()
        {
            // Opens box capture with a null product, unlike the routed call in depoisDeCapturar,
            // which passes the scanned product.
            Market.Base.Forms.Functions.Forms.TipoRetornoColetor resultado = PelneVex.Controller.MWMS.ShowFrm.EnderecarCapturaCaixa(this.getCargaEntrada(), this.getPalete(), null).Tipo;
            if (resultado == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar)
            {
                this.RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Gravar;
                this.Close();
                return;
            }
            // On any result other than Gravar, focus returns to barcode capture.
            this.focarCaptura();
        }

        private void chkPLFechado_CheckedChanged(object sender, EventArgs e)
        {
            // This guard stops recursion when the catch block restores the checkbox. Example: the
            // pallet flag is false, the user checks the box, and Update throws. The flag is reset
            // to false, and setting Checked to false fires this handler again. The two values are
            // now equal (false == false), so the handler returns.
            if (this.chkPLFechado.Checked == this.getPalete().PaleteFechado)
            {
                return;
            }
            // Saved before Load, so that a BusinessException thrown by Load itself still restores
            // the earlier value.
            bool fechadoAnterior = this.getPalete().PaleteFechado;
            try
            {
                // The pallet is reloaded before the flag is set so the update writes on top of
                // current stored values. On a business error the message is shown and the
                // pallet flag and checkbox are restored to the previous value.
                Market.Model.Entity.BaseDadoHelper.Load(this.getPalete());
                fechadoAnterior = this.getPalete().PaleteFechado;
                this.getPalete().PaleteFechado = this.chkPLFechado.Checked;
                Market.Model.Entity.BaseDadoHelper.Update(this.getPalete());
            }
            catch (Market.Model.Business.BusinessException be)
            {
                // The flag is restored before the checkbox. In the reverse order, the guard above
                // would see a mismatch and try the update again.
                this.getPalete().PaleteFechado = fechadoAnterior;
                this.chkPLFechado.Checked = fechadoAnterior;
                MsgC.Erro(be);
            }


        }

        #endregion

        #region - Código code-gerated pelo windows forms -
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnderecarCapturaProduto));
            this.btnMontarCaixa = new Market.Base.Forms.Componentes.Button.MButton();
            this.chkPLFechado = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(9, 91);
            this.lblTituloInferior.Size = new System.Drawing.Size(91, 19);
            this.lblTituloInferior.Text = "PRODUTO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(9, 115);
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
            this.txtCodBarra.SELRANEX.ValorMaximo = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.txtCodBarra.SELRANEX.ValorMinimo = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(195, 114);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Check;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(9, 70);
            // 
            // btnMontarCaixa
            // 
            this.btnMontarCaixa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnMontarCaixa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMontarCaixa.Image = ((System.Drawing.Image)(resources.GetObject("btnMontarCaixa.Image")));
            this.btnMontarCaixa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMontarCaixa.Location = new System.Drawing.Point(9, 148);
            this.btnMontarCaixa.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnMontarCaixa.SELRANEXButton.ModoReduzido = false;
            this.btnMontarCaixa.SELRANEXButton.Selecionado = false;
            this.btnMontarCaixa.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Nenhum;
            this.btnMontarCaixa.Name = "btnMontarCaixa";
            this.btnMontarCaixa.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnMontarCaixa.Size = new System.Drawing.Size(218, 45);
            this.btnMontarCaixa.TabIndex = 5;
            this.btnMontarCaixa.Text = "MONTAR CAIXA";
            this.btnMontarCaixa.UseVisualStyleBackColor = false;
            this.btnMontarCaixa.Click += new System.EventHandler(this.btnMontarCaixa_Click);
            // 
            // chkPLFechado
            // 
            this.chkPLFechado.AutoSize = true;
            this.chkPLFechado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPLFechado.Location = new System.Drawing.Point(9, 209);
            this.chkPLFechado.SELRANEX.AtributoSomenteLeitura = false;
            this.chkPLFechado.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chkPLFechado.SELRANEX.Date = null;
            this.chkPLFechado.SELRANEX.DesabilitarFocoAutomatico = false;
            this.chkPLFechado.SELRANEX.DisplayFormat = "";
            this.chkPLFechado.SELRANEX.Hint = "";
            this.chkPLFechado.SELRANEX.LabelTitulo = null;
            this.chkPLFechado.SELRANEX.MaxTextLength = 0;
            this.chkPLFechado.SELRANEX.Obrigatorio = false;
            this.chkPLFechado.SELRANEX.PKey = false;
            this.chkPLFechado.SELRANEX.ProximoControleFocoAutomatico = null;
            this.chkPLFechado.SELRANEX.SomenteLeitura = false;
            this.chkPLFechado.SELRANEX.SomenteNumeros = false;
            this.chkPLFechado.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.chkPLFechado.SELRANEX.Titulo = "Armazenar como palete fechado";
            this.chkPLFechado.SELRANEX.Valor = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.chkPLFechado.SELRANEX.ValorMaximo = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.chkPLFechado.SELRANEX.ValorMinimo = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
            this.chkPLFechado.Name = "chkPLFechado";
            this.chkPLFechado.Size = new System.Drawing.Size(210, 17);
            this.chkPLFechado.TabIndex = 6;
            this.chkPLFechado.Text = "Armazenar como palete fechado";
            this.chkPLFechado.UseVisualStyleBackColor = true;
            this.chkPLFechado.CheckedChanged += new System.EventHandler(this.chkPLFechado_CheckedChanged);
            // 
            // frmEnderecarCapturaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.chkPLFechado);
            this.Controls.Add(this.btnMontarCaixa);
            this.Name = "frmEnderecarCapturaProduto";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.btnMontarCaixa, 0);
            this.Controls.SetChildIndex(this.chkPLFechado, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
