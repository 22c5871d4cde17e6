/*
 * Three collector screens take a storage cell's count from the first scan to its end. The cell
 * screen loads the scanned cell and rejects it if the scanned barcode differs from the stored one.
 * It then finds the cell's open count for the logged-in user, or creates one after the operator
 * confirms, and opens either pallet capture or cell counting depending on the cell's storage type.
 * The pallet and box screens read that count from ParamsForm.Nivel1Obj and the cell from
 * ParamsFormNivel2.Nivel2Obj, check each scanned item the same way and hand it to
 * InventariarPaleteCelula. They report back through RetornoForm.Tipo: Encerrar passes
 * straight through, Voltar keeps the screen open for another scan, and any other result becomes
 * Concluir (next pallet).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Business.Entity.WMS.Processo.Inventario;
using Market.Model.Entity;
using Market.Model.Business;
using Market.Base.Forms.Functions;
using PelneVex.Controller;

namespace PelneVex.View.Manutencao.Inventario {
    public class frmInventarioCelulaCaptura : frmBaseCollectorCapturaCdBarra {
          /// <summary>
          /// The lookup by Codigo must succeed before the barcode test, because the stored
          /// CodigoBarra is only known once Load has filled the record; an unknown code takes the
          /// "not registered" branch instead.
          /// </summary>
          protected override void depoisDeCapturar() {
            Celula obj = new Celula();
            obj.Codigo = Codigo;
            if (BaseDadoHelper.Load(obj, true, null, null)) {
                // Codigo only finds the record. The full scanned CodigoBarras must also equal the
                // stored CodigoBarra, so a scan that resolves to an existing cell but carries
                // another barcode stops here without touching any count.
                if (!CodigoBarras.Equals(obj.CodigoBarra)) {
                    MsgC.Informa("INVÁLIDO", "Código de barras inválido.");
                    return;
                }
                InventarioWMS inventario = null;
                try {
                    // This first call passes false and returns null when the cell has no count for
                    // this user. The call with true runs only after the operator answers SIM, so
                    // no count is ever created without confirmation; answering NÃO leaves the
                    // method.
                    inventario = BusinessInventarioWMS.GetInventarioWMS_Celula(obj.Codigo.Value, false, UsuarioLogado.Value.Codigo.Value);
                    if (inventario == null) {
                        if (MsgC.Confirmar("CONFIRMAR", "Esta célula não está em nenhum inventário. Criar um novo inventário?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Voltar)) {
                            inventario = BusinessInventarioWMS.GetInventarioWMS_Celula(obj.Codigo.Value, true, UsuarioLogado.Value.Codigo.Value);
                        } else {
                            return;
                        }
                    }
                } catch (Market.Model.Business.BusinessException be) {
                    // A BusinessException from either call clears the result, so the null check
                    // below ends the flow after the error is shown; any other exception is not
                    // caught here.
                    inventario = null;
                    MsgC.Erro(be);
                }
                if (inventario == null) return;
                // The storage type picks the next screen: pallet cells go to pallet capture, and
                // every other cell goes to counting the cell directly.
                if (obj.TipoArmazenamento.Value.Palete) {
                    PelneVex.Controller.MWMS.ShowFrm.CapturaPaleteInventario(inventario, obj);
                } else {
                    PelneVex.Controller.MWMS.ShowFrm.InventariarCelula(inventario, obj);
                }
            } else {
                MsgC.Informa("NÃO ENCONTRADO", @"Célula não cadastrada.");
            }
        }
        
        private System.ComponentModel.IContainer components;
        private Market.Base.Forms.Componentes.Button.MButton btnCadCelula;

        public frmInventarioCelulaCaptura()
        {
            InitializeComponent();
        }
        private void btnCadCelula_Click(object sender, EventArgs e)
        {
            // Lets the operator open cell registration from this screen, for example to register a
            // cell that was reported as not found.
            MWMS.ShowFrm.CadastroCelula();
        }
        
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
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventarioCelulaCaptura));
            this.btnCadCelula = new Market.Base.Forms.Componentes.Button.MButton();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Size = new System.Drawing.Size(72, 19);
            this.lblTituloInferior.Text = "CÉLULA";
            // 
            // txtCodBarra
            // 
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
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            this.btnConfirma.Location = new System.Drawing.Point(194, 130);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Text = "Capture o código da";
            // 
            // btnCadCelula
            // 
            this.btnCadCelula.Image = ((System.Drawing.Image)(resources.GetObject("btnCadCelula.Image")));
            this.btnCadCelula.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCadCelula.Location = new System.Drawing.Point(40, 185);
            this.btnCadCelula.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCadCelula.SELRANEXButton.ModoReduzido = false;
            this.btnCadCelula.SELRANEXButton.Selecionado = false;
            this.btnCadCelula.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Alterar;
            this.btnCadCelula.Name = "btnCadCelula";
            this.btnCadCelula.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnCadCelula.Size = new System.Drawing.Size(147, 27);
            this.btnCadCelula.TabIndex = 4;
            this.btnCadCelula.Text = "Cadastro células";
            this.btnCadCelula.UseVisualStyleBackColor = true;
            this.btnCadCelula.Click += new System.EventHandler(this.btnCadCelula_Click);
            // 
            // frmInventarioCelulaCaptura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.btnCadCelula);
            this.Name = "frmInventarioCelulaCaptura";
            this.Text = "Inventário célula";
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.btnCadCelula, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
    
    public class frmInventarioCelulaCapturaCaixa : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2 {
        /// <summary>
        /// The cast assumes the caller placed an InventarioWMS in Nivel1Obj; any other type throws
        /// InvalidCastException here.
        /// </summary>
        private InventarioWMS getInventarioWMS() {
            return (InventarioWMS)ParamsForm.Nivel1Obj;
        }

        private Celula getCelula() {
            return (Celula)ParamsFormNivel2.Nivel2Obj;
        }

        /// <summary>
        /// Returns null unless Nivel2ObjAux holds a Palete. In that case no pallet is passed on
        /// with the scanned box.
        /// </summary>
        private Palete getPalete() {
            if (ParamsFormNivel2.Nivel2ObjAux == null || !(ParamsFormNivel2.Nivel2ObjAux is Palete)) {
                return null;
            } else {
                return (Palete)ParamsFormNivel2.Nivel2ObjAux;
            }
        }

        protected override void depoisDeCapturar() {
            // The base handling runs first, before this screen's own lookup of the box.
            base.depoisDeCapturar();
            Caixa obj = new Caixa();
            obj.Codigo = this.Codigo;

            if (!BaseDadoHelper.Load(obj, true, null, null))
            {
                MsgC.Informa("ATENÇÃO", @"Código não se refere a uma Caixa ou não foi localizado.");
                return;
            }

            // As on the cell screen, a box found by Codigo is still refused when its stored
            // barcode differs from the scan.
            if (!CodigoBarras.Equals(obj.CodigoBarra))
            {
                MsgC.Informa("INVÁLIDO", "Código de barras inválido.");
                return;
            }

            // The box is counted together with the current count, the cell and the optional
            // pallet. Only the Tipo of the returned result decides what this screen does next.
            RetornoFrmColetor retorno = MWMS.ShowFrm.InventariarPaleteCelula(getInventarioWMS(), getCelula(), getPalete(), obj);
            if (retorno.Tipo == TipoRetornoColetor.Voltar)
            {
                // Voltar leaves this screen open, so the operator can scan another box without
                // going back a level.
                return;
            }
            if (retorno.Tipo == TipoRetornoColetor.Encerrar)
            {
                // Encerrar is passed unchanged to the caller, the same signal that closing
                // the count sends.
                RetornoForm.Tipo = retorno.Tipo;
                this.Close();
                return;
            }

            // Every result other than Voltar or Encerrar closes the screen with
            // Concluir.
            RetornoForm.Tipo = TipoRetornoColetor.Concluir;
            this.Close();
        }

        private System.ComponentModel.IContainer components;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrar;

        public frmInventarioCelulaCapturaCaixa()
        {
            InitializeComponent();
        }
        private void btnEncerrar_Click(object sender, EventArgs e) {
            // The screen closes only when EncerrarInventarioCelula returns true; a false result
            // leaves it open with the count still in progress.
            if (InventarioWMSUtil.EncerrarInventarioCelula(getInventarioWMS(), getCelula())) {
                RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }
        }
        
        protected override void depoisDeConsultarNivel1(RetornoFrmColetor retornoConsulta) {
            // This runs after a level-1 query and checks again with false, so nothing is created.
            // If the cell no longer has a count for this user, the screen closes with
            // Encerrar, just as after closing the count.
            if (BusinessInventarioWMS.GetInventarioWMS_Celula(getCelula().Codigo.Value, false, UsuarioLogado.Value.Codigo.Value) == null) {
                RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists; the base form
            // still releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventarioCelulaCapturaCaixa));
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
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
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Text = "Capture o código da";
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
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(115, 1);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(115, 27);
            this.btnEncerrar.TabIndex = 7;
            this.btnEncerrar.Text = "Encerrar IV";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // frmInventarioCelulaCapturaCaixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Name = "frmInventarioCelulaCapturaCaixa";
            this.Text = "Informe a caixa";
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
    public class frmInventarioCelulaCapturaPalete : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2 {
        private InventarioWMS getInventarioWMS() {
            return (InventarioWMS)ParamsForm.Nivel1Obj;
        }

        private Celula getCelula() {
            return (Celula)ParamsFormNivel2.Nivel2Obj;
        }

        /// <summary>
        /// Unlike the box screen, this override does not call the base depoisDeCapturar.
        /// </summary>
        protected override void depoisDeCapturar() {
            Palete obj = new Palete();
            obj.Codigo = this.Codigo;

            if (!BaseDadoHelper.Load(obj, true, null, null))
            {
                MsgC.Informa("NÃO LOCALIZADO", @"Palete não cadastrado.");
                return;
            }

            // A pallet found by Codigo is refused when the scan differs from its stored barcode.
            if (!CodigoBarras.Equals(obj.CodigoBarra))
            {
                MsgC.Informa("INVÁLIDO", "Código de barras inválido.");
                return;
            }

            // The scanned pallet is the item being counted, so the optional pallet argument is
            // null here.
            RetornoFrmColetor retorno = MWMS.ShowFrm.InventariarPaleteCelula(getInventarioWMS(), getCelula(), null, obj);
            if (retorno.Tipo == TipoRetornoColetor.Voltar)
            {
                return;
            }
            if (retorno.Tipo == TipoRetornoColetor.Encerrar)
            {
                RetornoForm.Tipo = retorno.Tipo;
                this.Close();
                return;
            }
            // Results other than Voltar and Encerrar ask the caller for the next pallet.
            RetornoForm.Tipo = TipoRetornoColetor.Concluir;
            this.Close();
        }

        private System.ComponentModel.IContainer components;
        private Market.Base.Forms.Componentes.Button.MButton btnEncerrar;

        public frmInventarioCelulaCapturaPalete()
        {
            InitializeComponent();
        }
        private void btnEncerrar_Click(object sender, EventArgs e) {
            // Same closing rule as the box screen: the screen closes only on success.
            if (InventarioWMSUtil.EncerrarInventarioCelula(getInventarioWMS(), getCelula())) {
                RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }
        }
        
        protected override void depoisDeConsultarNivel1(RetornoFrmColetor retornoConsulta) {
            // Closes the screen with Encerrar once the cell has no count left for this user.
            if (BusinessInventarioWMS.GetInventarioWMS_Celula(getCelula().Codigo.Value, false, UsuarioLogado.Value.Codigo.Value) == null) {
                RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }
        }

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
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventarioCelulaCapturaPalete));
            this.btnEncerrar = new Market.Base.Forms.Componentes.Button.MButton();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Size = new System.Drawing.Size(72, 19);
            this.lblTituloInferior.Text = "PALETE";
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
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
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
            this.btnConfirma.Location = new System.Drawing.Point(196, 135);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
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
            // btnEncerrar
            // 
            this.btnEncerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnEncerrar.Image")));
            this.btnEncerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEncerrar.Location = new System.Drawing.Point(114, 1);
            this.btnEncerrar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnEncerrar.SELRANEXButton.ModoReduzido = false;
            this.btnEncerrar.SELRANEXButton.Selecionado = false;
            this.btnEncerrar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.btnEncerrar.Size = new System.Drawing.Size(115, 27);
            this.btnEncerrar.TabIndex = 6;
            this.btnEncerrar.Text = "Encerrar IV";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // frmInventarioCelulaCapturaPalete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Name = "frmInventarioCelulaCapturaPalete";
            this.Text = "Informe o palete";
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
