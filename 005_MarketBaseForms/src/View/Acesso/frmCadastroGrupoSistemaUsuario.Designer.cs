using System.Windows.Forms;
using System.Drawing;
using Market.Base.Forms.Componentes.SELRANEXLookup;
using System.ComponentModel;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Base.Forms.View.Acesso {
    public class frmCadastroGrupoSistemaUsuario : frmBaseCadastro
    {
        private System.ComponentModel.IContainer components;
        private Market.Base.Forms.Componentes.SELRANEXLookup.MTextBoxLookup usuarioMTextBoxLookup;

        #region Construtores

        public frmCadastroGrupoSistemaUsuario()
        {
            InitializeComponent();
        }

        protected override Market.Model.Entity.IBaseDado criarInstanciaDado()
        {
            return new GrupoSistemaUsuario();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.usuarioMTextBoxLookup = new Market.Base.Forms.Componentes.SELRANEXLookup.MTextBoxLookup();
            System.Windows.Forms.Label usuarioLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).BeginInit();
            this.pnlOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExcluir
            // 
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = false;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // btnAjuda
            // 
            this.btnAjuda.SELRANEXButton.DesabilitaAutomatico = false;
            this.btnAjuda.SELRANEXButton.ModoReduzido = true;
            this.btnAjuda.SELRANEXButton.Selecionado = false;
            this.btnAjuda.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Ajuda;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(398, 7);
            this.btnCancelar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnCancelar.SELRANEXButton.ModoReduzido = false;
            this.btnCancelar.SELRANEXButton.Selecionado = false;
            this.btnCancelar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(294, 7);
            this.btnGravar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnGravar.SELRANEXButton.ModoReduzido = false;
            this.btnGravar.SELRANEXButton.Selecionado = false;
            this.btnGravar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Gravar;
            // 
            // pnlOpcoes
            // 
            this.pnlOpcoes.Location = new System.Drawing.Point(0, 46);
            this.pnlOpcoes.Size = new System.Drawing.Size(506, 41);
            // 
            // usuarioLabel
            // 
            usuarioLabel.AutoSize = true;
            usuarioLabel.Location = new System.Drawing.Point(24, 15);
            usuarioLabel.Name = "usuarioLabel";
            usuarioLabel.Size = new System.Drawing.Size(43, 13);
            usuarioLabel.TabIndex = 2;
            usuarioLabel.Tag = this.usuarioMTextBoxLookup;
            usuarioLabel.Text = "Usuário";
            usuarioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usuarioMTextBoxLookup
            // 
            this.usuarioMTextBoxLookup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsPrincipal, "Usuario", true));
            this.usuarioMTextBoxLookup.LabelTitulo = usuarioLabel;
            this.usuarioMTextBoxLookup.Location = new System.Drawing.Point(70, 12);
            this.usuarioMTextBoxLookup.SELRANEX.AtributoSomenteLeitura = false;
            this.usuarioMTextBoxLookup.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.usuarioMTextBoxLookup.SELRANEX.DisplayFormat = "###,##0.00";
            this.usuarioMTextBoxLookup.SELRANEX.LabelTitulo = usuarioLabel;
            this.usuarioMTextBoxLookup.SELRANEX.MaxTextLength = 32767;
            this.usuarioMTextBoxLookup.SELRANEX.Obrigatorio = false;
            this.usuarioMTextBoxLookup.SELRANEX.PKey = false;
            this.usuarioMTextBoxLookup.SELRANEX.SomenteLeitura = false;
            this.usuarioMTextBoxLookup.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.usuarioMTextBoxLookup.SELRANEX.Titulo = "Usuário";
            this.usuarioMTextBoxLookup.SELRANEXCons.CampoRetorno = "";
            this.usuarioMTextBoxLookup.SELRANEXCons.ConsultarAutomaticamente = false;
            this.usuarioMTextBoxLookup.SELRANEXCons.TypeFrmConsulta = null;
            this.usuarioMTextBoxLookup.SELRANEXLookup.LookupTexto = "";
            this.usuarioMTextBoxLookup.SELRANEXLookup.WidthLookup = 300;
            this.usuarioMTextBoxLookup.Name = "usuarioMTextBoxLookup";
            this.usuarioMTextBoxLookup.Size = new System.Drawing.Size(400, 20);
            this.usuarioMTextBoxLookup.TabIndex = 3;
            // 
            // frmCadastroGrupoSistemaUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(506, 109);
            this.Controls.Add(usuarioLabel);
            this.Controls.Add(this.usuarioMTextBoxLookup);
            this.Name = "frmCadastroGrupoSistemaUsuario";
            this.Controls.SetChildIndex(this.pnlOpcoes, 0);
            this.Controls.SetChildIndex(this.usuarioMTextBoxLookup, 0);
            this.Controls.SetChildIndex(usuarioLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bdsPrincipal)).EndInit();
            this.pnlOpcoes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
