/*
 * Collects a warehouse balance item (SaldoDepositoEnderecar) by hand so it can be addressed later,
 * showing the matching product-deposit record read-only beside it. When the base form prepares an
 * insert or edit, depoisDePrepararInsercaoAlteracao loads that ProdutoDeposito, binds it to the
 * read-only fields and sets up the quantity, validity and lot inputs from it. Saving then passes
 * validaGravacao, which warns when the units don't make whole boxes, and antesDeGravar, which
 * fixes the validity date and asks whether to replace or add to an existing quantity. The item
 * lives in bdsPrincipal and the product record in bdsProdutoDepositoInfo, and antesDeGravar needs
 * a prior preparation to have filled the latter.
 */
namespace PelneVex.View.Recebimento.Enderecamento
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Market.Base.Forms;
	using Market.Base.Forms.Componentes.Button.Repository;
	using Market.Base.Forms.Functions;
	using Market.Base.Forms.ViewCollector;
	using Market.Lib.Functions;
	using Market.Lib.Persistence.Database.Engine;
	using Market.Lib.Persistence.Database.SGDB;
	using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
	using Market.Model.Entity;
	using Market.Model.Entity.Estoque.Cadastro;
	using Market.Model.Entity.WMS.Cadastro;
	using Market.Model.Entity.WMS.Recebimento.Enderecamento;

	/// <summary>
	///   Classe de tela form para cadastro manual de Saldo do depósito para efetuar o endereçamento posteriormente
	/// </summary>
	public class frmEnderecarProduto : frmBaseCollectorCadastroItem
	{
		/// <summary>
		///   Incializar o formulário
		/// </summary>
		public frmEnderecarProduto()
		{
			this.InitializeComponent();
			relerAoAlterarDado = true; // Qtd.UN follows Qtd.CX on screen
		}

		/// <summary>
		///   Controle do formulário
		/// </summary>
		protected override IBaseDado criarInstanciaDado()
		{
			// getItem casts bdsPrincipal.Current to SaldoDepositoEnderecar, so the instance
			// created here has to stay of that type.
			return new SaldoDepositoEnderecar();
		}

		/// <summary>
		///   Criar os dados para gravação
		/// </summary>
		protected override void depoisDePrepararInsercaoAlteracao()
		{
			// The base runs first so that getItem returns the prepared item; CdDeposito.Value and
			// CdProdutoDeposito.Value throw if either key is null.
			base.depoisDePrepararInsercaoAlteracao();

			ProdutoDeposito produtoDeposito = new ProdutoDeposito
			{
				CdDeposito = this.getItem().CdDeposito.Value,
				CdProdutoDeposito = this.getItem().CdProdutoDeposito.Value
			};

			// The binding source always receives this instance, even if Load fails, so the screen,
			// the field setup below and the save step all use the same NivelControleValidade.
			produtoDeposito.Load();
			this.bdsProdutoDepositoInfo.DataSource = produtoDeposito;

			// The input fields are set up from the validity level of the freshly loaded record,
			// the item's purchase-unit type and the box barcode parameter.
			ViewUtil.IniciaCadastroColetorProduto(produtoDeposito.NivelControleValidade, this.getItem().TipoUC, this.qtUnitarioMTextBox, this.qtEmbalagemMTextBox, this.dtValidadeMTextBoxDate, this.loteFornecedorMTextBox, this.ParamsFormItem.CdBarraCaixa);
		}

		/// <summary>
		///   Validar as informações antes de gravar
		/// </summary>
		/// <returns>Inválido antes de gravar</returns>
		protected override bool validaGravacao()
		{
			// The box check below runs only when the base validation has already passed.
			bool isValidaGravacao = base.validaGravacao();

			if (isValidaGravacao)
			{
				// Validar só caso em que o tipo de UC é igual a caixa fechada, e caso em que o QtEmbalagem * QE é diferente da qt unitária informada               
				if (this.getItem().QtEmbalagem.GetValueOrDefault() > 0)
				{
					// Example: 3 boxes with QE 12 and 30 units give 36 - 30 = 6, and the message
					// reports 6 units. With 40 units the result is -4, which also prompts. A null
					// QtUnitario throws here.
					decimal diferenca = ((this.getItem().QtEmbalagem.Value * this.getItem().QE) - this.getItem().QtUnitario.Value);

					// Only items with purchase-unit type Embalagem are questioned, and the user's
					// answer becomes the validation result, so it decides whether the save goes
					// on.
					if (diferenca != decimal.Zero && this.getItem().TipoUC == TipoUnidadeCompra.Embalagem)
					{
						// Validar quantidades iguais
						isValidaGravacao = MsgC.Confirmar(
							"ATENÇÃO",
							"Quantidade unitária não forma caixas fechadas. Existe a diferença de " + DecimalHelper.FormatoValor(diferenca, 0) + " unidades para completar uma caixa. Confirma que esta quantidade unitária está correta?",
							"SIM",
							"NÃO",
							RepositoryMButton.TipoBtn.Confirmar,
							RepositoryMButton.TipoBtn.Voltar);
					}
				}
			}

			return isValidaGravacao;
		}

		/// <summary>
		/// Executa ação antes de gravar saldo
		/// </summary>
		/// <param name="connection">conexão</param>
		protected override void antesDeGravar(IConnection connection)
		{
			// Se não controla validade, atribuir a data sem controle no lugar da data atual
			if (this.getProdutoDeposito().NivelControleValidade == NivelControleLoteDeposito.Nenhum)
			{
				// The constant replaces any typed date before base.antesDeGravar and the
				// existing-quantity lookup run, so both see the same date.
				this.getItem().DtValidade = BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE;
			}

			base.antesDeGravar(connection);

			//// Neste momento já existe o registro do produto depósito, portanto só é montado o item para os parametros quando tiver usuario + produto deposito + qt + validade, caso exista perguntar se deseja substituir ou somar as quantidades
			decimal qtdEnderecadaExistente = BusinessSaldoDepositoEnderecar.QtdEnderecadaExistente(this.getItem(), connection);
			// A result of zero or less leaves Substituir as it was, with no prompt.
			if (qtdEnderecadaExistente > 0)
			{
				// The dialog's answer is stored on the item as Substituir and is shown with the
				// existing quantity to 3 decimals.
				this.getItem().Substituir = MsgC.Confirmar(
					"ATENÇÃO",
					"Já existe este produto com a quantidade " + DecimalHelper.FormatoValor(qtdEnderecadaExistente, 3) + " e com a mesma data de validade. O que deve ser feito com esta nova quantidade?",
					"SUBSTITUIR",
					"ADICIONAR",
					RepositoryMButton.TipoBtn.Alterar,
					RepositoryMButton.TipoBtn.Novo);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created objects, such as bdsProdutoDepositoInfo, and
			// is released only on an explicit dispose.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		///   Método utilizado pelo designer para configurações da página.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEnderecarProduto));
			this.qtUnitarioMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.cdProdutoDepositoMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.bdsProdutoDepositoInfo = new BindingSource(this.components);
			this.tEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.qEMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.qPMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.dtValidadeMTextBoxDate = new Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate();
			this.loteFornecedorMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.qtEmbalagemMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.qtEmbalagemLabel = new System.Windows.Forms.Label();
			this.nomeMTextBox = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.produtotabPage = new TabPage();
			this.lblSetor = new Label();
			this.txtNmSetor = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			this.lblArmazto = new Label();
			this.txtNomeArmazenamento = new Market.Base.Forms.Componentes.SELRANEX.MTextBox();
			Label qtUnitarioLabel = new Label();
			Label cdProdutoDepositoLabel = new Label();
			Label tELabel = new Label();
			Label qELabel = new Label();
			Label qDLabel = new Label();
			Label dtValidadeLabel = new Label();
			Label loteFornecedorLabel = new Label();
			((ISupportInitialize)this.bdsPrincipal).BeginInit();
			this.pnlRodape.SuspendLayout();
			this.pnlTopo.SuspendLayout();
			this.pnlCabecalho.SuspendLayout();
			this.tabControlCentral.SuspendLayout();
			this.tabPagePrincipal.SuspendLayout();
			((ISupportInitialize)this.bdsProdutoDepositoInfo).BeginInit();
			this.produtotabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlRodape
			// 
			this.pnlRodape.Location = new System.Drawing.Point(0, 287);
			this.pnlRodape.TabIndex = 0;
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
			this.tabControlCentral.Controls.Add(this.produtotabPage);
			this.tabControlCentral.Size = new System.Drawing.Size(239, 243);
			this.tabControlCentral.Controls.SetChildIndex(this.produtotabPage, 0);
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
			// qtUnitarioLabel
			// 
			qtUnitarioLabel.AutoSize = true;
			qtUnitarioLabel.Location = new System.Drawing.Point(15, 152);
			qtUnitarioLabel.Name = "qtUnitarioLabel";
			qtUnitarioLabel.Size = new System.Drawing.Size(66, 13);
			qtUnitarioLabel.TabIndex = 4;
			qtUnitarioLabel.Tag = this.qtUnitarioMTextBox;
			qtUnitarioLabel.Text = "Qt.Unidades";
			qtUnitarioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// qtUnitarioMTextBox
			// 
			this.qtUnitarioMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
			this.qtUnitarioMTextBox.DataBindings.Add(new Binding("Text", this.bdsPrincipal, "QtUnitario", true));
			this.qtUnitarioMTextBox.LabelTitulo = qtUnitarioLabel;
			this.qtUnitarioMTextBox.Location = new System.Drawing.Point(84, 149);
			// 
			// 
			// 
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
			this.qtUnitarioMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
			this.qtUnitarioMTextBox.SELRANEX.Titulo = "Qt.Unidades";
			this.qtUnitarioMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qtUnitarioMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qtUnitarioMTextBox.Name = "qtUnitarioMTextBox";
			this.qtUnitarioMTextBox.Size = new System.Drawing.Size(75, 20);
			this.qtUnitarioMTextBox.TabIndex = 8;
			// 
			// cdProdutoDepositoLabel
			// 
			cdProdutoDepositoLabel.AutoSize = true;
			cdProdutoDepositoLabel.Location = new System.Drawing.Point(2, 9);
			cdProdutoDepositoLabel.Name = "cdProdutoDepositoLabel";
			cdProdutoDepositoLabel.Size = new System.Drawing.Size(44, 13);
			cdProdutoDepositoLabel.TabIndex = 7;
			cdProdutoDepositoLabel.Tag = this.cdProdutoDepositoMTextBox;
			cdProdutoDepositoLabel.Text = "Produto";
			cdProdutoDepositoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cdProdutoDepositoMTextBox
			// 
			this.cdProdutoDepositoMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.cdProdutoDepositoMTextBox.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "CdProdutoDeposito", true));
			this.cdProdutoDepositoMTextBox.LabelTitulo = cdProdutoDepositoLabel;
			this.cdProdutoDepositoMTextBox.Location = new System.Drawing.Point(49, 6);
			// 
			// 
			// 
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
			this.cdProdutoDepositoMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
			this.cdProdutoDepositoMTextBox.SELRANEX.Titulo = "Produto";
			this.cdProdutoDepositoMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.cdProdutoDepositoMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.cdProdutoDepositoMTextBox.Name = "cdProdutoDepositoMTextBox";
			this.cdProdutoDepositoMTextBox.ReadOnly = true;
			this.cdProdutoDepositoMTextBox.Size = new System.Drawing.Size(43, 20);
			this.cdProdutoDepositoMTextBox.TabIndex = 0;
			this.cdProdutoDepositoMTextBox.TabStop = false;
			// 
			// bdsProdutoDepositoInfo
			// 
			this.bdsProdutoDepositoInfo.DataSource = typeof(ProdutoDeposito);
			// 
			// tELabel
			// 
			tELabel.AutoSize = true;
			tELabel.Location = new System.Drawing.Point(25, 35);
			tELabel.Name = "tELabel";
			tELabel.Size = new System.Drawing.Size(21, 13);
			tELabel.TabIndex = 11;
			tELabel.Tag = this.tEMTextBox;
			tELabel.Text = "TE";
			tELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tEMTextBox
			// 
			this.tEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.tEMTextBox.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "TE", true));
			this.tEMTextBox.LabelTitulo = tELabel;
			this.tEMTextBox.Location = new System.Drawing.Point(49, 32);
			// 
			// 
			// 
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
			this.tEMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tEMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tEMTextBox.Name = "tEMTextBox";
			this.tEMTextBox.ReadOnly = true;
			this.tEMTextBox.Size = new System.Drawing.Size(33, 20);
			this.tEMTextBox.TabIndex = 2;
			this.tEMTextBox.TabStop = false;
			// 
			// qELabel
			// 
			qELabel.AutoSize = true;
			qELabel.Location = new System.Drawing.Point(84, 35);
			qELabel.Name = "qELabel";
			qELabel.Size = new System.Drawing.Size(22, 13);
			qELabel.TabIndex = 13;
			qELabel.Tag = this.qEMTextBox;
			qELabel.Text = "QE";
			qELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// qEMTextBox
			// 
			this.qEMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.qEMTextBox.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "QE", true));
			this.qEMTextBox.LabelTitulo = qELabel;
			this.qEMTextBox.Location = new System.Drawing.Point(109, 32);
			// 
			// 
			// 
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
			this.qEMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
			this.qEMTextBox.SELRANEX.Titulo = "QE";
			this.qEMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qEMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qEMTextBox.Name = "qEMTextBox";
			this.qEMTextBox.ReadOnly = true;
			this.qEMTextBox.Size = new System.Drawing.Size(33, 20);
			this.qEMTextBox.TabIndex = 3;
			this.qEMTextBox.TabStop = false;
			// 
			// qDLabel
			// 
			qDLabel.AutoSize = true;
			qDLabel.Location = new System.Drawing.Point(145, 36);
			qDLabel.Name = "qDLabel";
			qDLabel.Size = new System.Drawing.Size(22, 13);
			qDLabel.TabIndex = 17;
			qDLabel.Tag = this.qPMTextBox;
			qDLabel.Text = "QP";
			qDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// qPMTextBox
			// 
			this.qPMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.qPMTextBox.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "QP", true));
			this.qPMTextBox.LabelTitulo = qDLabel;
			this.qPMTextBox.Location = new System.Drawing.Point(170, 33);
			// 
			// 
			// 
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
			this.qPMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
			this.qPMTextBox.SELRANEX.Titulo = "QP";
			this.qPMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qPMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qPMTextBox.Name = "qPMTextBox";
			this.qPMTextBox.ReadOnly = true;
			this.qPMTextBox.Size = new System.Drawing.Size(32, 20);
			this.qPMTextBox.TabIndex = 4;
			this.qPMTextBox.TabStop = false;
			// 
			// dtValidadeLabel
			// 
			dtValidadeLabel.AutoSize = true;
			dtValidadeLabel.Location = new System.Drawing.Point(19, 69);
			dtValidadeLabel.Name = "dtValidadeLabel";
			dtValidadeLabel.Size = new System.Drawing.Size(62, 13);
			dtValidadeLabel.TabIndex = 26;
			dtValidadeLabel.Tag = this.dtValidadeMTextBoxDate;
			dtValidadeLabel.Text = "Dt.Validade";
			dtValidadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtValidadeMTextBoxDate
			// 
			this.dtValidadeMTextBoxDate.BackColor = System.Drawing.Color.White;
			this.dtValidadeMTextBoxDate.DataBindings.Add(new Binding("Text", this.bdsPrincipal, "DtValidade", true));
			this.dtValidadeMTextBoxDate.LabelTitulo = dtValidadeLabel;
			this.dtValidadeMTextBoxDate.Location = new System.Drawing.Point(84, 66);
			this.dtValidadeMTextBoxDate.Mask = "00/00/0000";
			// 
			// 
			// 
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
			this.dtValidadeMTextBoxDate.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dtValidadeMTextBoxDate.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dtValidadeMTextBoxDate.Name = "dtValidadeMTextBoxDate";
			this.dtValidadeMTextBoxDate.PromptChar = ' ';
			this.dtValidadeMTextBoxDate.Size = new System.Drawing.Size(112, 20);
			this.dtValidadeMTextBoxDate.TabIndex = 5;
			// 
			// loteFornecedorLabel
			// 
			loteFornecedorLabel.AutoSize = true;
			loteFornecedorLabel.Location = new System.Drawing.Point(53, 94);
			loteFornecedorLabel.Name = "loteFornecedorLabel";
			loteFornecedorLabel.Size = new System.Drawing.Size(28, 13);
			loteFornecedorLabel.TabIndex = 27;
			loteFornecedorLabel.Tag = this.loteFornecedorMTextBox;
			loteFornecedorLabel.Text = "Lote";
			loteFornecedorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// loteFornecedorMTextBox
			// 
			this.loteFornecedorMTextBox.BackColor = System.Drawing.Color.White;
			this.loteFornecedorMTextBox.DataBindings.Add(new Binding("Text", this.bdsPrincipal, "LoteFornecedor", true));
			this.loteFornecedorMTextBox.LabelTitulo = loteFornecedorLabel;
			this.loteFornecedorMTextBox.Location = new System.Drawing.Point(84, 91);
			// 
			// 
			// 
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
			this.loteFornecedorMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.loteFornecedorMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.loteFornecedorMTextBox.Name = "loteFornecedorMTextBox";
			this.loteFornecedorMTextBox.Size = new System.Drawing.Size(100, 20);
			this.loteFornecedorMTextBox.TabIndex = 6;
			// 
			// qtEmbalagemMTextBox
			// 
			this.qtEmbalagemMTextBox.BackColor = System.Drawing.Color.PapayaWhip;
			this.qtEmbalagemMTextBox.DataBindings.Add(new Binding("Text", this.bdsPrincipal, "QtEmbalagem", true));
			this.qtEmbalagemMTextBox.LabelTitulo = this.qtEmbalagemLabel;
			this.qtEmbalagemMTextBox.Location = new System.Drawing.Point(84, 124);
			// 
			// 
			// 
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
			this.qtEmbalagemMTextBox.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Decimal;
			this.qtEmbalagemMTextBox.SELRANEX.Titulo = "Qt.CX";
			this.qtEmbalagemMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qtEmbalagemMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.qtEmbalagemMTextBox.Name = "qtEmbalagemMTextBox";
			this.qtEmbalagemMTextBox.Size = new System.Drawing.Size(75, 20);
			this.qtEmbalagemMTextBox.TabIndex = 7;
			// 
			// qtEmbalagemLabel
			// 
			this.qtEmbalagemLabel.AutoSize = true;
			this.qtEmbalagemLabel.Location = new System.Drawing.Point(2, 127);
			this.qtEmbalagemLabel.Name = "qtEmbalagemLabel";
			this.qtEmbalagemLabel.Size = new System.Drawing.Size(79, 13);
			this.qtEmbalagemLabel.TabIndex = 26;
			this.qtEmbalagemLabel.Tag = this.qtEmbalagemMTextBox;
			this.qtEmbalagemLabel.Text = "Qt.CX";
			this.qtEmbalagemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nomeMTextBox
			// 
			this.nomeMTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.nomeMTextBox.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "Nome", true));
			this.nomeMTextBox.LabelTitulo = null;
			this.nomeMTextBox.Location = new System.Drawing.Point(97, 6);
			// 
			// 
			// 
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
			this.nomeMTextBox.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nomeMTextBox.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nomeMTextBox.Name = "nomeMTextBox";
			this.nomeMTextBox.ReadOnly = true;
			this.nomeMTextBox.Size = new System.Drawing.Size(105, 20);
			this.nomeMTextBox.TabIndex = 1;
			this.nomeMTextBox.TabStop = false;
			// 
			// produtotabPage
			// 
			this.produtotabPage.Controls.Add(this.lblSetor);
			this.produtotabPage.Controls.Add(this.lblArmazto);
			this.produtotabPage.Controls.Add(this.txtNmSetor);
			this.produtotabPage.Controls.Add(this.txtNomeArmazenamento);
			this.produtotabPage.Location = new System.Drawing.Point(4, 4);
			this.produtotabPage.Name = "produtotabPage";
			this.produtotabPage.Padding = new System.Windows.Forms.Padding(3);
			this.produtotabPage.Size = new System.Drawing.Size(212, 197);
			this.produtotabPage.TabIndex = 1;
			this.produtotabPage.Text = "Depósito";
			this.produtotabPage.UseVisualStyleBackColor = true;
			// 
			// lblSetor
			// 
			this.lblSetor.AutoSize = true;
			this.lblSetor.Location = new System.Drawing.Point(16, 35);
			this.lblSetor.Name = "lblSetor";
			this.lblSetor.Size = new System.Drawing.Size(32, 13);
			this.lblSetor.TabIndex = 27;
			this.lblSetor.Tag = this.txtNmSetor;
			this.lblSetor.Text = "Setor";
			this.lblSetor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNmSetor
			// 
			this.txtNmSetor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.txtNmSetor.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "DsSetor", true));
			this.txtNmSetor.LabelTitulo = this.lblSetor;
			this.txtNmSetor.Location = new System.Drawing.Point(51, 32);
			// 
			// 
			// 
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
			this.txtNmSetor.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNmSetor.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNmSetor.Name = "txtNmSetor";
			this.txtNmSetor.ReadOnly = true;
			this.txtNmSetor.Size = new System.Drawing.Size(153, 20);
			this.txtNmSetor.TabIndex = 25;
			this.txtNmSetor.TabStop = false;
			// 
			// lblArmazto
			// 
			this.lblArmazto.AutoSize = true;
			this.lblArmazto.Location = new System.Drawing.Point(20, 9);
			this.lblArmazto.Name = "lblArmazto";
			this.lblArmazto.Size = new System.Drawing.Size(28, 13);
			this.lblArmazto.TabIndex = 26;
			this.lblArmazto.Tag = this.txtNomeArmazenamento;
			this.lblArmazto.Text = "Arm.";
			this.lblArmazto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNomeArmazenamento
			// 
			this.txtNomeArmazenamento.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
			this.txtNomeArmazenamento.DataBindings.Add(new Binding("Text", this.bdsProdutoDepositoInfo, "DsTipoArmazenamento", true));
			this.txtNomeArmazenamento.LabelTitulo = this.lblArmazto;
			this.txtNomeArmazenamento.Location = new System.Drawing.Point(51, 6);
			// 
			// 
			// 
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
			this.txtNomeArmazenamento.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNomeArmazenamento.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNomeArmazenamento.Name = "txtNomeArmazenamento";
			this.txtNomeArmazenamento.ReadOnly = true;
			this.txtNomeArmazenamento.Size = new System.Drawing.Size(153, 20);
			this.txtNomeArmazenamento.TabIndex = 24;
			this.txtNomeArmazenamento.TabStop = false;
			// 
			// frmEnderecarProduto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(239, 318);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEnderecarProduto";
			this.Text = "Endereçar produto";
			((ISupportInitialize)(this.bdsPrincipal)).EndInit();
			this.pnlRodape.ResumeLayout(false);
			this.pnlTopo.ResumeLayout(false);
			this.pnlCabecalho.ResumeLayout(false);
			this.pnlCabecalho.PerformLayout();
			this.tabControlCentral.ResumeLayout(false);
			this.tabPagePrincipal.ResumeLayout(false);
			this.tabPagePrincipal.PerformLayout();
			((ISupportInitialize)(this.bdsProdutoDepositoInfo)).EndInit();
			this.produtotabPage.ResumeLayout(false);
			this.produtotabPage.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Retorna o saldo
		/// </summary>
		/// <returns>Saldo</returns>
		private SaldoDepositoEnderecar getItem()
		{
			// Returns null when the binding source has no current item, and then every getItem().X
			// call in this form throws.
			return (SaldoDepositoEnderecar)this.bdsPrincipal.Current;
		}

		/// <summary>
		/// retorna o produto deposito
		/// </summary>
		/// <returns>produto deposito</returns>
		private ProdutoDeposito getProdutoDeposito()
		{
			// This returns the instance bound by the last insert or edit preparation. Before any preparation, the
			// DataSource is the type set in the designer, and this cast fails.
			return (ProdutoDeposito)this.bdsProdutoDepositoInfo.DataSource;
		}

		/// <summary>
		///   CdProdutoDepositoMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox cdProdutoDepositoMTextBox;

		/// <summary>
		///   Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		///   QtEmbalagemLabel nesta tela.
		/// </summary>
		private Label qtEmbalagemLabel;

		/// <summary>
		///   QtEmbalagemMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtEmbalagemMTextBox;

		/// <summary>
		///   QtUnitarioMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox qtUnitarioMTextBox;

		/// <summary>
		///   O objeto de dados de binding para ProdutoDeposito.
		/// </summary>
		private BindingSource bdsProdutoDepositoInfo;

		/// <summary>
		///   QPMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox qPMTextBox;

		/// <summary>
		///   QEMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox qEMTextBox;

		/// <summary>
		///   TEMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox tEMTextBox;

		/// <summary>
		///   NomeMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox nomeMTextBox;

		/// <summary>
		///   ProdutoTabPage da página
		/// </summary>
		private TabPage produtotabPage;

		/// <summary>
		///   label que exibe o nome do setor
		/// </summary>
		private Label lblSetor;

		/// <summary>
		///   text box que exibe o nome do setor
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtNmSetor;

		/// <summary>
		///   lblArmazto nesta tela.
		/// </summary>
		private Label lblArmazto;

		/// <summary>
		///   txtNomeArmazenamento nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox txtNomeArmazenamento;

		/// <summary>
		///   LoteFornecedorMTextBox nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEX.MTextBox loteFornecedorMTextBox;

		/// <summary>
		///   DtValidadeMTextBoxDate nesta tela.
		/// </summary>
		private Market.Base.Forms.Componentes.SELRANEXDate.MTextBoxDate dtValidadeMTextBoxDate;
	}
}
