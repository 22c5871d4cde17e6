/*
 * Lists the items of an incoming load, limited to crossdocking items. The load comes from
 * DadoMestre, which must be a CargaEntrada. The chkPendentes box controls both the search filter
 * and the visible columns. It starts checked, so the first listing shows only items still pending
 * crossdocking. Unchecking it switches to all crossdocking items with their total quantities. Each
 * toggle calls the base form's reiniciarConsulta.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Search;
using Market.Model.Search.WMS.Recebimento;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public class frmConsultaCargaCrossDockingItens : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Single switch read by both criarInstanciaConsulta and getColunasAtivas, so the filter
        /// and the columns always match.
        /// </summary>
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox chkPendentes;

        public frmConsultaCargaCrossDockingItens()
        {
            InitializeComponent();
        }

        #region internals

        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            // The two flags are always set opposite to each other. Checked asks only for items
            // pending crossdocking; unchecked asks for every crossdocking item. The cast through
            // Carga reads the load code, so DadoMestre must be a CargaEntrada whose Codigo has a
            // value.
            return new ConsultaCargaEntradaItens
            {
                CdCargaEntrada = ((Market.Model.Entity.WMS.Cadastro.Carga)(CargaEntrada)DadoMestre).Codigo.Value,
                SomentePendentesCrossDocking = { Selecionado = chkPendentes.Checked },
                SomenteCrossDocking = { Selecionado = !chkPendentes.Checked },
            };
        }

        protected override string[] getColunasAtivas()
        {
            // The instance is only a target for the member-name lambdas; none of its values are
            // read.
            var consultaRetornoTela = new ConsultaCargaEntradaItensRetorno();
            // Both column sets share barcode, QE and Nome. Checked shows the pending quantity and
            // its packaging text; unchecked shows the full crossdocking quantity and its packaging
            // text.
            if (chkPendentes.Checked)
            {
                return new string[] {
                        Reflection.GetMemberName(() => consultaRetornoTela.CdBarras),
                        Reflection.GetMemberName(() => consultaRetornoTela.QE),
                        Reflection.GetMemberName(() => consultaRetornoTela.DsQtCrossDockingPendenteEmb),
                        Reflection.GetMemberName(() => consultaRetornoTela.QtCrossDockingPendente),
                        Reflection.GetMemberName(() => consultaRetornoTela.Nome),
                    };
            }
            else
            {
                return new string[] {
                        Reflection.GetMemberName(() => consultaRetornoTela.CdBarras),
                        Reflection.GetMemberName(() => consultaRetornoTela.QE),
                        Reflection.GetMemberName(() => consultaRetornoTela.DsQtCrossDockingEmb),
                        Reflection.GetMemberName(() => consultaRetornoTela.QtCrossDocking),
                        Reflection.GetMemberName(() => consultaRetornoTela.Nome),
                    };
            }
        }

        #endregion

        private void chkPendentes_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any change of the box, either way, goes back through the base form so the new filter
            // and columns take effect together.
            reiniciarConsulta();
        }

        #region Disposing and Initialize Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// chkPendentes starts checked and is wired to CheckedChanged. The select and delete
        /// buttons are hidden, so this screen only displays items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaCrossDockingItens));
            this.chkPendentes = new Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.chkPendentes);
            this.pnlRodape.Controls.SetChildIndex(this.btnSelecionar, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnSair, 0);
            this.pnlRodape.Controls.SetChildIndex(this.btnExcluir, 0);
            this.pnlRodape.Controls.SetChildIndex(this.chkPendentes, 0);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Location = new System.Drawing.Point(8, 36);
            this.btnSelecionar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSelecionar.SELRANEXButton.ModoReduzido = false;
            this.btnSelecionar.SELRANEXButton.Selecionado = false;
            this.btnSelecionar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            this.btnSelecionar.Visible = false;
            // 
            // btnSair
            // 
            this.btnSair.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnSair.SELRANEXButton.ModoReduzido = true;
            this.btnSair.SELRANEXButton.Selecionado = false;
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar;
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(149, 36);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            this.btnExcluir.Visible = false;
            // 
            // chkPendentes
            // 
            this.chkPendentes.AutoSize = true;
            this.chkPendentes.Checked = true;
            this.chkPendentes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPendentes.Location = new System.Drawing.Point(54, 7);
            this.chkPendentes.SELRANEX.AtributoSomenteLeitura = false;
            this.chkPendentes.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.chkPendentes.SELRANEX.Date = null;
            this.chkPendentes.SELRANEX.DesabilitarFocoAutomatico = false;
            this.chkPendentes.SELRANEX.DisplayFormat = "";
            this.chkPendentes.SELRANEX.Hint = "";
            this.chkPendentes.SELRANEX.LabelTitulo = null;
            this.chkPendentes.SELRANEX.MaxTextLength = 0;
            this.chkPendentes.SELRANEX.Obrigatorio = false;
            this.chkPendentes.SELRANEX.PKey = false;
            this.chkPendentes.SELRANEX.ProximoControleFocoAutomatico = null;
            this.chkPendentes.SELRANEX.SomenteLeitura = false;
            this.chkPendentes.SELRANEX.SomenteNumeros = false;
            this.chkPendentes.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Texto;
            this.chkPendentes.SELRANEX.Titulo = "Pendentes crossdocking";
            this.chkPendentes.SELRANEX.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkPendentes.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkPendentes.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chkPendentes.Name = "chkPendentes";
            this.chkPendentes.Size = new System.Drawing.Size(143, 17);
            this.chkPendentes.TabIndex = 4;
            this.chkPendentes.Text = "Pendentes crossdocking";
            this.chkPendentes.UseVisualStyleBackColor = true;
            this.chkPendentes.CheckedChanged += new System.EventHandler(this.chkPendentes_CheckedChanged);
            // 
            // frmConsultaCargaCrossDockingItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaCrossDockingItens";
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
