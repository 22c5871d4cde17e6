/*
 * Data-entry form for one product line of a mixed-pallet transfer, holding two binding sources:
 * bdsPrincipal carries the item being edited and bdsProdutoDepositoInfo carries the
 * product-per-deposit record shown read-only. When insert/edit is prepared, it builds and loads
 * that record from the item's pallet deposit and product code, binds it, and configures the
 * quantity, validity and lot fields by its validity-control level. When saving, it warns if units
 * do not fill whole boxes. If the product has no validity control, it fixes the validity date.
 * Preparation must run before saving, because the save step reads the record bound there.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Functions;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity.Estoque.Cadastro;

namespace PelneVex.View.Armazenamento.Transferencia
{    
    public class frmTransferirPaleteMistoProdutoDados : frmBaseCollectorCadastroItem
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bdsProdutoDepositoInfo;
        private System.Windows.Forms.TabPage tabPageDeposito;
        private System.Windows.Forms.Label qtEmbalagemLabel;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtEmbalagemMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qPMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox tEMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox cdProdutoDepositoMTextBox;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtUnitarioMTextBox;
        private System.Windows.Forms.Label lblSetor;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtNmSetor;
        private System.Windows.Forms.Label lblArmazto;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtNomeArmazenamento;
        private Market.Base.Forms.Componentes.SELRANEX.MTextBox loteFornecedorMTextBox;
        private Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate dtValidadeMTextBoxDate;

        /// <summary>
        /// Current row of bdsPrincipal, cast to the transfer item type; every override below reads
        /// and writes the item through this.
        /// </summary>
        private TransferenciaPosicaoPaleteMistoItemPR getItem()
        {
            return (TransferenciaPosicaoPaleteMistoItemPR)bdsPrincipal.Current;
        }

        /// <summary>
        /// Until preparation replaces it, the designer leaves DataSource set to a Type object, so
        /// this cast throws if called earlier.
        /// </summary>
        private ProdutoDeposito getProdutoDeposito()
        {
            return (ProdutoDeposito)bdsProdutoDepositoInfo.DataSource;
        }

        public frmTransferirPaleteMistoProdutoDados()
        {
            InitializeComponent();
        }

        #region Abstract
        protected override Market.Model.Entity.IBaseDado criarInstanciaDado()
        {
            return new TransferenciaPosicaoPaleteMistoItemPR();
        }

        protected override void depoisDePrepararInsercaoAlteracao()
        {
            base.depoisDePrepararInsercaoAlteracao();

            ProdutoDeposito produtoDeposito = new ProdutoDeposito();
            // Both codes are nullable; .Value throws InvalidOperationException if the pallet
            // deposit code or the item's product code is missing.
            produtoDeposito.CdDeposito = getItem().TransferenciaPosicaoPaleteMisto.Palete.Deposito.Codigo.Value;
            produtoDeposito.CdProdutoDeposito = getItem().CdProdutoDeposito.Value;
            // The binding source always receives this instance, even if the load fails, so the
            // field setup below and the save step use the same NivelControleValidade.
            Market.Model.Entity.BaseDadoHelper.Load(produtoDeposito);
            bdsProdutoDepositoInfo.DataSource = produtoDeposito;
            // The validity-control level and the item's purchase-unit type drive how these entry
            // fields are enabled or required.
            ViewUtil.IniciaCadastroColetorProduto(produtoDeposito.NivelControleValidade,
                getItem().TipoUC,
                qtUnitarioMTextBox, qtEmbalagemMTextBox, dtValidadeMTextBoxDate,
                loteFornecedorMTextBox, ParamsFormItem.CdBarraCaixa);
        }

        protected override bool validaGravacao()
        {
            bool ret = base.validaGravacao();

            if (ret)
            {
                // A null box count reads as 0 and skips the check entirely.
                if (getItem().QtEmbalagem.GetValueOrDefault() > 0)
                {
                    // Shortfall of units versus whole boxes, e.g. 3 boxes × QE 12 − 34 units = 2
                    // units missing; the result is negative when units exceed the boxes.
                    decimal sobra = ((getItem().QtEmbalagem.Value) * (getItem().QE)) - (getItem().QtUnitario.Value);
                    // Only box-type items prompt; answering NÃO returns false and stops the save.
                    if (sobra != 0 && getItem().TipoUC == TipoUnidadeCompra.Embalagem &&
                        !MsgC.Confirmar("ATENÇÃO", "Quantidade unitária não forma caixas fechadas. Existe a diferença de " + DecimalHelper.FormatoValor(sobra, 0) + " unidades para completar uma caixa. Confirma que esta quantidade unitária está correta?", "SIM", "NÃO"))
                    {
                        return false;
                    }
                }
            }

            return ret;
        }

        protected override void antesDeGravar(Market.Lib.Persistence.Database.SGDB.IConnection connection)
        {
            // Reads the ProdutoDeposito bound at preparation time, loaded or not.
            if (getProdutoDeposito().NivelControleValidade == NivelControleLoteDeposito.Nenhum)
            {
                // Items without validity control get a fixed date constant instead of whatever the
                // date field held.
                getItem().DtValidade = BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE;
            }
            // Called after the date is set, so the base step sees the adjusted item.
            base.antesDeGravar(connection);
        }

        #endregion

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
        /// Product, name, TE/QE/QP, setor and armazenamento boxes are read-only and bound to the
        /// deposit record; quantities, validity date and lot are editable and bound to the item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label qDLabel;
            System.Windows.Forms.Label qELabel;
            System.Windows.Forms.Label tELabel;
            System.Windows.Forms.Label cdProdutoDepositoLabel;
            System.Windows.Forms.Label qtUnitarioLabel;
            System.Windows.Forms.Label dtValidadeLabel;
            System.Windows.Forms.Label loteFornecedorLabel;
            this.qPMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.bdsProdutoDepositoInfo = new System.Windows.Forms.BindingSource(this.components);
            this.qEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.cdProdutoDepositoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qtUnitarioMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.dtValidadeMTextBoxDate = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate();
            this.loteFornecedorMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.qtEmbalagemLabel = new System.Windows.Forms.Label();
            this.qtEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.tabPageDeposito = new System.Windows.Forms.TabPage();
            this.lblSetor = new System.Windows.Forms.Label();
            this.txtNmSetor = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            this.lblArmazto = new System.Windows.Forms.Label();
            this.txtNomeArmazenamento = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
            qDLabel = new System.Windows.Forms.Label();
            qELabel = new System.Windows.Forms.Label();
            tELabel = new System.Windows.Forms.Label();
            cdProdutoDepositoLabel = new System.Windows.Forms.Label();
            qtUnitarioLabel = new System.Windows.Forms.Label();
            dtValidadeLabel = new System.Windows.Forms.Label();
            loteFornecedorLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.tabControlCentral.SuspendLayout();
            this.tabPagePrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdutoDepositoInfo)).BeginInit();
            this.tabPageDeposito.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Location = new System.Drawing.Point(0, 287);
            // 
            // btnGravar
            // 
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // btnCancelar
            // 
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // tabControlCentral
            // 
            this.tabControlCentral.Controls.Add(this.tabPageDeposito);
            this.tabControlCentral.Size = new System.Drawing.Size(239, 243);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPageDeposito, 0);
            this.tabControlCentral.Controls.SetChildIndex(this.tabPagePrincipal, 0);
            // 
            // tabPagePrincipal
            // 
            this.tabPagePrincipal.AutoScroll = true;
            this.tabPagePrincipal.Controls.Add(loteFornecedorLabel);
            this.tabPagePrincipal.Controls.Add(this.loteFornecedorMTextBox);
            this.tabPagePrincipal.Controls.Add(dtValidadeLabel);
            this.tabPagePrincipal.Controls.Add(this.dtValidadeMTextBoxDate);
            this.tabPagePrincipal.Controls.Add(this.qtEmbalagemLabel);
            this.tabPagePrincipal.Controls.Add(this.qtEmbalagemMTextBox);
            this.tabPagePrincipal.Controls.Add(qDLabel);
            this.tabPagePrincipal.Controls.Add(this.qPMTextBox);
            this.tabPagePrincipal.Controls.Add(qELabel);
            this.tabPagePrincipal.Controls.Add(this.qEMTextBox);
            this.tabPagePrincipal.Controls.Add(tELabel);
            this.tabPagePrincipal.Controls.Add(this.tEMTextBox);
            this.tabPagePrincipal.Controls.Add(this.nomeMTextBox);
            this.tabPagePrincipal.Controls.Add(cdProdutoDepositoLabel);
            this.tabPagePrincipal.Controls.Add(this.cdProdutoDepositoMTextBox);
            this.tabPagePrincipal.Controls.Add(qtUnitarioLabel);
            this.tabPagePrincipal.Controls.Add(this.qtUnitarioMTextBox);
            this.tabPagePrincipal.Size = new System.Drawing.Size(212, 235);
            // 
            // qDLabel
            // 
            qDLabel.AutoSize = true;
            qDLabel.Location = new System.Drawing.Point(147, 38);
            qDLabel.Name = "qDLabel";
            qDLabel.Size = new System.Drawing.Size(22, 13);
            qDLabel.TabIndex = 43;
            qDLabel.Tag = this.qPMTextBox;
            qDLabel.Text = "QP";
            qDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qPMTextBox
            // 
            this.qPMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qPMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "QP", true));
            this.qPMTextBox.LabelTitulo = qDLabel;
            this.qPMTextBox.Location = new System.Drawing.Point(172, 35);
            this.qPMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qPMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qPMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qPMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qPMTextBox.SELRANEX.Hint = "";
            this.qPMTextBox.SELRANEX.LabelTitulo = qDLabel;
            this.qPMTextBox.SELRANEX.MaxTextLength = 0;
            this.qPMTextBox.SELRANEX.Obrigatorio = false;
            this.qPMTextBox.SELRANEX.PKey = false;
            this.qPMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qPMTextBox.SELRANEX.SomenteLeitura = true;
            this.qPMTextBox.SELRANEX.SomenteNumeros = false;
            this.qPMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qPMTextBox.SELRANEX.Titulo = "QP";
            this.qPMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qPMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qPMTextBox.Name = "qPMTextBox";
            this.qPMTextBox.ReadOnly = true;
            this.qPMTextBox.Size = new System.Drawing.Size(32, 20);
            this.qPMTextBox.TabIndex = 4;
            this.qPMTextBox.TabStop = false;
            // 
            // bdsProdutoDepositoInfo
            // 
            this.bdsProdutoDepositoInfo.DataSource = typeof(Market.Model.Entity.WMS.Cadastro.ProdutoDeposito);
            // 
            // qELabel
            // 
            qELabel.AutoSize = true;
            qELabel.Location = new System.Drawing.Point(86, 37);
            qELabel.Name = "qELabel";
            qELabel.Size = new System.Drawing.Size(22, 13);
            qELabel.TabIndex = 41;
            qELabel.Tag = this.qEMTextBox;
            qELabel.Text = "QE";
            qELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qEMTextBox
            // 
            this.qEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.qEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "QE", true));
            this.qEMTextBox.LabelTitulo = qELabel;
            this.qEMTextBox.Location = new System.Drawing.Point(111, 34);
            this.qEMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qEMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qEMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qEMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qEMTextBox.SELRANEX.Hint = "";
            this.qEMTextBox.SELRANEX.LabelTitulo = qELabel;
            this.qEMTextBox.SELRANEX.MaxTextLength = 0;
            this.qEMTextBox.SELRANEX.Obrigatorio = false;
            this.qEMTextBox.SELRANEX.PKey = false;
            this.qEMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qEMTextBox.SELRANEX.SomenteLeitura = true;
            this.qEMTextBox.SELRANEX.SomenteNumeros = false;
            this.qEMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qEMTextBox.SELRANEX.Titulo = "QE";
            this.qEMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qEMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qEMTextBox.Name = "qEMTextBox";
            this.qEMTextBox.ReadOnly = true;
            this.qEMTextBox.Size = new System.Drawing.Size(33, 20);
            this.qEMTextBox.TabIndex = 3;
            this.qEMTextBox.TabStop = false;
            // 
            // tELabel
            // 
            tELabel.AutoSize = true;
            tELabel.Location = new System.Drawing.Point(27, 37);
            tELabel.Name = "tELabel";
            tELabel.Size = new System.Drawing.Size(21, 13);
            tELabel.TabIndex = 38;
            tELabel.Tag = this.tEMTextBox;
            tELabel.Text = "TE";
            tELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tEMTextBox
            // 
            this.tEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.tEMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "TE", true));
            this.tEMTextBox.LabelTitulo = tELabel;
            this.tEMTextBox.Location = new System.Drawing.Point(51, 34);
            this.tEMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.tEMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tEMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.tEMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.tEMTextBox.SELRANEX.Hint = "";
            this.tEMTextBox.SELRANEX.LabelTitulo = tELabel;
            this.tEMTextBox.SELRANEX.MaxTextLength = 0;
            this.tEMTextBox.SELRANEX.Obrigatorio = false;
            this.tEMTextBox.SELRANEX.PKey = false;
            this.tEMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.tEMTextBox.SELRANEX.SomenteLeitura = true;
            this.tEMTextBox.SELRANEX.SomenteNumeros = false;
            this.tEMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.tEMTextBox.SELRANEX.Titulo = "TE";
            this.tEMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.tEMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.tEMTextBox.Name = "tEMTextBox";
            this.tEMTextBox.ReadOnly = true;
            this.tEMTextBox.Size = new System.Drawing.Size(33, 20);
            this.tEMTextBox.TabIndex = 2;
            this.tEMTextBox.TabStop = false;
            // 
            // cdProdutoDepositoLabel
            // 
            cdProdutoDepositoLabel.AutoSize = true;
            cdProdutoDepositoLabel.Location = new System.Drawing.Point(4, 11);
            cdProdutoDepositoLabel.Name = "cdProdutoDepositoLabel";
            cdProdutoDepositoLabel.Size = new System.Drawing.Size(44, 13);
            cdProdutoDepositoLabel.TabIndex = 34;
            cdProdutoDepositoLabel.Tag = this.cdProdutoDepositoMTextBox;
            cdProdutoDepositoLabel.Text = "Produto";
            cdProdutoDepositoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cdProdutoDepositoMTextBox
            // 
            this.cdProdutoDepositoMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.cdProdutoDepositoMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "CdProdutoDeposito", true));
            this.cdProdutoDepositoMTextBox.LabelTitulo = cdProdutoDepositoLabel;
            this.cdProdutoDepositoMTextBox.Location = new System.Drawing.Point(51, 8);
            this.cdProdutoDepositoMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cdProdutoDepositoMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.cdProdutoDepositoMTextBox.SELRANEX.Hint = "";
            this.cdProdutoDepositoMTextBox.SELRANEX.LabelTitulo = cdProdutoDepositoLabel;
            this.cdProdutoDepositoMTextBox.SELRANEX.MaxTextLength = 0;
            this.cdProdutoDepositoMTextBox.SELRANEX.Obrigatorio = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.PKey = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.cdProdutoDepositoMTextBox.SELRANEX.SomenteLeitura = true;
            this.cdProdutoDepositoMTextBox.SELRANEX.SomenteNumeros = false;
            this.cdProdutoDepositoMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.cdProdutoDepositoMTextBox.SELRANEX.Titulo = "Produto";
            this.cdProdutoDepositoMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.cdProdutoDepositoMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.cdProdutoDepositoMTextBox.Name = "cdProdutoDepositoMTextBox";
            this.cdProdutoDepositoMTextBox.ReadOnly = true;
            this.cdProdutoDepositoMTextBox.Size = new System.Drawing.Size(43, 20);
            this.cdProdutoDepositoMTextBox.TabIndex = 0;
            this.cdProdutoDepositoMTextBox.TabStop = false;
            // 
            // qtUnitarioLabel
            // 
            qtUnitarioLabel.AutoSize = true;
            qtUnitarioLabel.Location = new System.Drawing.Point(17, 146);
            qtUnitarioLabel.Name = "qtUnitarioLabel";
            qtUnitarioLabel.Size = new System.Drawing.Size(66, 13);
            qtUnitarioLabel.TabIndex = 33;
            qtUnitarioLabel.Tag = this.qtUnitarioMTextBox;
            qtUnitarioLabel.Text = "Qt.Unidades";
            qtUnitarioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtUnitarioMTextBox
            // 
            this.qtUnitarioMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtUnitarioMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtUnitario", true));
            this.qtUnitarioMTextBox.LabelTitulo = qtUnitarioLabel;
            this.qtUnitarioMTextBox.Location = new System.Drawing.Point(86, 143);
            this.qtUnitarioMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qtUnitarioMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qtUnitarioMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qtUnitarioMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qtUnitarioMTextBox.SELRANEX.Hint = "";
            this.qtUnitarioMTextBox.SELRANEX.LabelTitulo = qtUnitarioLabel;
            this.qtUnitarioMTextBox.SELRANEX.MaxTextLength = 0;
            this.qtUnitarioMTextBox.SELRANEX.Obrigatorio = true;
            this.qtUnitarioMTextBox.SELRANEX.PKey = false;
            this.qtUnitarioMTextBox.SELRANEX.ProximoControleFocoAutomatico = this.btnGravar;
            this.qtUnitarioMTextBox.SELRANEX.SomenteLeitura = false;
            this.qtUnitarioMTextBox.SELRANEX.SomenteNumeros = false;
            this.qtUnitarioMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qtUnitarioMTextBox.SELRANEX.Titulo = "Qt.Unidades";
            this.qtUnitarioMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qtUnitarioMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qtUnitarioMTextBox.Name = "qtUnitarioMTextBox";
            this.qtUnitarioMTextBox.Size = new System.Drawing.Size(75, 20);
            this.qtUnitarioMTextBox.TabIndex = 8;
            // 
            // dtValidadeLabel
            // 
            dtValidadeLabel.AutoSize = true;
            dtValidadeLabel.Location = new System.Drawing.Point(21, 69);
            dtValidadeLabel.Name = "dtValidadeLabel";
            dtValidadeLabel.Size = new System.Drawing.Size(62, 13);
            dtValidadeLabel.TabIndex = 44;
            dtValidadeLabel.Tag = this.dtValidadeMTextBoxDate;
            dtValidadeLabel.Text = "Dt.Validade";
            dtValidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtValidadeMTextBoxDate
            // 
            this.dtValidadeMTextBoxDate.BackColor = System.Drawing.Color.White;
            this.dtValidadeMTextBoxDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "DtValidade", true));
            this.dtValidadeMTextBoxDate.LabelTitulo = dtValidadeLabel;
            this.dtValidadeMTextBoxDate.Location = new System.Drawing.Point(86, 66);
            this.dtValidadeMTextBoxDate.Mask = "00/00/0000";
            this.dtValidadeMTextBoxDate.SELRANEX.AtributoSomenteLeitura = false;
            this.dtValidadeMTextBoxDate.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtValidadeMTextBoxDate.SELRANEX.DesabilitarFocoAutomatico = false;
            this.dtValidadeMTextBoxDate.SELRANEX.DisplayFormat = "###,##0.00";
            this.dtValidadeMTextBoxDate.SELRANEX.Hint = "";
            this.dtValidadeMTextBoxDate.SELRANEX.LabelTitulo = dtValidadeLabel;
            this.dtValidadeMTextBoxDate.SELRANEX.MaxTextLength = 0;
            this.dtValidadeMTextBoxDate.SELRANEX.Obrigatorio = false;
            this.dtValidadeMTextBoxDate.SELRANEX.PKey = false;
            this.dtValidadeMTextBoxDate.SELRANEX.ProximoControleFocoAutomatico = null;
            this.dtValidadeMTextBoxDate.SELRANEX.SomenteLeitura = false;
            this.dtValidadeMTextBoxDate.SELRANEX.SomenteNumeros = false;
            this.dtValidadeMTextBoxDate.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.dtValidadeMTextBoxDate.SELRANEX.Titulo = "Dt.Validade";
            this.dtValidadeMTextBoxDate.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.dtValidadeMTextBoxDate.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.dtValidadeMTextBoxDate.Name = "dtValidadeMTextBoxDate";
            this.dtValidadeMTextBoxDate.PromptChar = ' ';
            this.dtValidadeMTextBoxDate.Size = new System.Drawing.Size(112, 20);
            this.dtValidadeMTextBoxDate.TabIndex = 5;
            // 
            // loteFornecedorLabel
            // 
            loteFornecedorLabel.AutoSize = true;
            loteFornecedorLabel.Location = new System.Drawing.Point(55, 94);
            loteFornecedorLabel.Name = "loteFornecedorLabel";
            loteFornecedorLabel.Size = new System.Drawing.Size(28, 13);
            loteFornecedorLabel.TabIndex = 45;
            loteFornecedorLabel.Tag = this.loteFornecedorMTextBox;
            loteFornecedorLabel.Text = "Lote";
            loteFornecedorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // loteFornecedorMTextBox
            // 
            this.loteFornecedorMTextBox.BackColor = System.Drawing.Color.White;
            this.loteFornecedorMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "LoteFornecedor", true));
            this.loteFornecedorMTextBox.LabelTitulo = loteFornecedorLabel;
            this.loteFornecedorMTextBox.Location = new System.Drawing.Point(86, 91);
            this.loteFornecedorMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.loteFornecedorMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.loteFornecedorMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.loteFornecedorMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.loteFornecedorMTextBox.SELRANEX.Hint = "";
            this.loteFornecedorMTextBox.SELRANEX.LabelTitulo = loteFornecedorLabel;
            this.loteFornecedorMTextBox.SELRANEX.MaxTextLength = 0;
            this.loteFornecedorMTextBox.SELRANEX.Obrigatorio = false;
            this.loteFornecedorMTextBox.SELRANEX.PKey = false;
            this.loteFornecedorMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.loteFornecedorMTextBox.SELRANEX.SomenteLeitura = false;
            this.loteFornecedorMTextBox.SELRANEX.SomenteNumeros = false;
            this.loteFornecedorMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.loteFornecedorMTextBox.SELRANEX.Titulo = "Lote";
            this.loteFornecedorMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.loteFornecedorMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.loteFornecedorMTextBox.Name = "loteFornecedorMTextBox";
            this.loteFornecedorMTextBox.Size = new System.Drawing.Size(100, 20);
            this.loteFornecedorMTextBox.TabIndex = 6;
            // 
            // qtEmbalagemLabel
            // 
            this.qtEmbalagemLabel.AutoSize = true;
            this.qtEmbalagemLabel.Location = new System.Drawing.Point(4, 121);
            this.qtEmbalagemLabel.Name = "qtEmbalagemLabel";
            this.qtEmbalagemLabel.Size = new System.Drawing.Size(79, 13);
            this.qtEmbalagemLabel.TabIndex = 44;
            this.qtEmbalagemLabel.Tag = this.qtEmbalagemMTextBox;
            this.qtEmbalagemLabel.Text = "Qt.CX";
            this.qtEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // qtEmbalagemMTextBox
            // 
            this.qtEmbalagemMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
            this.qtEmbalagemMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "QtEmbalagem", true));
            this.qtEmbalagemMTextBox.LabelTitulo = this.qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.Location = new System.Drawing.Point(86, 118);
            this.qtEmbalagemMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.qtEmbalagemMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.qtEmbalagemMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.qtEmbalagemMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.qtEmbalagemMTextBox.SELRANEX.Hint = "";
            this.qtEmbalagemMTextBox.SELRANEX.LabelTitulo = this.qtEmbalagemLabel;
            this.qtEmbalagemMTextBox.SELRANEX.MaxTextLength = 0;
            this.qtEmbalagemMTextBox.SELRANEX.Obrigatorio = true;
            this.qtEmbalagemMTextBox.SELRANEX.PKey = false;
            this.qtEmbalagemMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.qtEmbalagemMTextBox.SELRANEX.SomenteLeitura = false;
            this.qtEmbalagemMTextBox.SELRANEX.SomenteNumeros = false;
            this.qtEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.qtEmbalagemMTextBox.SELRANEX.Titulo = "Qt.CX";
            this.qtEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qtEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.qtEmbalagemMTextBox.Name = "qtEmbalagemMTextBox";
            this.qtEmbalagemMTextBox.Size = new System.Drawing.Size(75, 20);
            this.qtEmbalagemMTextBox.TabIndex = 7;
            // 
            // nomeMTextBox
            // 
            this.nomeMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.nomeMTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "Nome", true));
            this.nomeMTextBox.LabelTitulo = null;
            this.nomeMTextBox.Location = new System.Drawing.Point(99, 8);
            this.nomeMTextBox.SELRANEX.AtributoSomenteLeitura = false;
            this.nomeMTextBox.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nomeMTextBox.SELRANEX.DesabilitarFocoAutomatico = false;
            this.nomeMTextBox.SELRANEX.DisplayFormat = "###,##0.00";
            this.nomeMTextBox.SELRANEX.Hint = "";
            this.nomeMTextBox.SELRANEX.LabelTitulo = null;
            this.nomeMTextBox.SELRANEX.MaxTextLength = 0;
            this.nomeMTextBox.SELRANEX.Obrigatorio = false;
            this.nomeMTextBox.SELRANEX.PKey = false;
            this.nomeMTextBox.SELRANEX.ProximoControleFocoAutomatico = null;
            this.nomeMTextBox.SELRANEX.SomenteLeitura = true;
            this.nomeMTextBox.SELRANEX.SomenteNumeros = false;
            this.nomeMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.nomeMTextBox.SELRANEX.Titulo = "";
            this.nomeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.nomeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.nomeMTextBox.Name = "nomeMTextBox";
            this.nomeMTextBox.ReadOnly = true;
            this.nomeMTextBox.Size = new System.Drawing.Size(105, 20);
            this.nomeMTextBox.TabIndex = 1;
            this.nomeMTextBox.TabStop = false;
            // 
            // tabPageDeposito
            // 
            this.tabPageDeposito.Controls.Add(this.lblSetor);
            this.tabPageDeposito.Controls.Add(this.lblArmazto);
            this.tabPageDeposito.Controls.Add(this.txtNmSetor);
            this.tabPageDeposito.Controls.Add(this.txtNomeArmazenamento);
            this.tabPageDeposito.Location = new System.Drawing.Point(4, 4);
            this.tabPageDeposito.Name = "tabPageDeposito";
            this.tabPageDeposito.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeposito.Size = new System.Drawing.Size(212, 197);
            this.tabPageDeposito.TabIndex = 1;
            this.tabPageDeposito.Text = "Depósito";
            this.tabPageDeposito.UseVisualStyleBackColor = true;
            // 
            // lblSetor
            // 
            this.lblSetor.AutoSize = true;
            this.lblSetor.Location = new System.Drawing.Point(16, 35);
            this.lblSetor.Name = "lblSetor";
            this.lblSetor.Size = new System.Drawing.Size(32, 13);
            this.lblSetor.TabIndex = 31;
            this.lblSetor.Tag = this.txtNmSetor;
            this.lblSetor.Text = "Setor";
            this.lblSetor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNmSetor
            // 
            this.txtNmSetor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.txtNmSetor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "DsSetor", true));
            this.txtNmSetor.LabelTitulo = this.lblSetor;
            this.txtNmSetor.Location = new System.Drawing.Point(51, 32);
            this.txtNmSetor.SELRANEX.AtributoSomenteLeitura = false;
            this.txtNmSetor.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNmSetor.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtNmSetor.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtNmSetor.SELRANEX.Hint = "";
            this.txtNmSetor.SELRANEX.LabelTitulo = this.lblSetor;
            this.txtNmSetor.SELRANEX.MaxTextLength = 0;
            this.txtNmSetor.SELRANEX.Obrigatorio = false;
            this.txtNmSetor.SELRANEX.PKey = false;
            this.txtNmSetor.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtNmSetor.SELRANEX.SomenteLeitura = true;
            this.txtNmSetor.SELRANEX.SomenteNumeros = false;
            this.txtNmSetor.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtNmSetor.SELRANEX.Titulo = "Setor";
            this.txtNmSetor.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNmSetor.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNmSetor.Name = "txtNmSetor";
            this.txtNmSetor.ReadOnly = true;
            this.txtNmSetor.Size = new System.Drawing.Size(153, 20);
            this.txtNmSetor.TabIndex = 29;
            this.txtNmSetor.TabStop = false;
            // 
            // lblArmazto
            // 
            this.lblArmazto.AutoSize = true;
            this.lblArmazto.Location = new System.Drawing.Point(20, 9);
            this.lblArmazto.Name = "lblArmazto";
            this.lblArmazto.Size = new System.Drawing.Size(28, 13);
            this.lblArmazto.TabIndex = 30;
            this.lblArmazto.Tag = this.txtNomeArmazenamento;
            this.lblArmazto.Text = "Arm.";
            this.lblArmazto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNomeArmazenamento
            // 
            this.txtNomeArmazenamento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.txtNomeArmazenamento.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsProdutoDepositoInfo, "DsTipoArmazenamento", true));
            this.txtNomeArmazenamento.LabelTitulo = this.lblArmazto;
            this.txtNomeArmazenamento.Location = new System.Drawing.Point(51, 6);
            this.txtNomeArmazenamento.SELRANEX.AtributoSomenteLeitura = false;
            this.txtNomeArmazenamento.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNomeArmazenamento.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtNomeArmazenamento.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtNomeArmazenamento.SELRANEX.Hint = "";
            this.txtNomeArmazenamento.SELRANEX.LabelTitulo = this.lblArmazto;
            this.txtNomeArmazenamento.SELRANEX.MaxTextLength = 0;
            this.txtNomeArmazenamento.SELRANEX.Obrigatorio = false;
            this.txtNomeArmazenamento.SELRANEX.PKey = false;
            this.txtNomeArmazenamento.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtNomeArmazenamento.SELRANEX.SomenteLeitura = true;
            this.txtNomeArmazenamento.SELRANEX.SomenteNumeros = false;
            this.txtNomeArmazenamento.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.txtNomeArmazenamento.SELRANEX.Titulo = "Arm.";
            this.txtNomeArmazenamento.SELRANEX.ValorMaximo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNomeArmazenamento.SELRANEX.ValorMinimo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtNomeArmazenamento.Name = "txtNomeArmazenamento";
            this.txtNomeArmazenamento.ReadOnly = true;
            this.txtNomeArmazenamento.Size = new System.Drawing.Size(153, 20);
            this.txtNomeArmazenamento.TabIndex = 28;
            this.txtNomeArmazenamento.TabStop = false;
            // 
            // frmTransferirPaleteMistoProdutoDados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 318);
            this.Name = "frmTransferirPaleteMistoProdutoDados";
            this.Text = "Produto da transferência";
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlCabecalho.PerformLayout();
            this.tabControlCentral.ResumeLayout(false);
            this.tabPagePrincipal.ResumeLayout(false);
            this.tabPagePrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdutoDepositoInfo)).EndInit();
            this.tabPageDeposito.ResumeLayout(false);
            this.tabPageDeposito.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
