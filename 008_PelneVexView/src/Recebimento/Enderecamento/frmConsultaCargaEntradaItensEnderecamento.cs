/*
 * Lists the items of one inbound load, the CargaEntrada held in DadoMestre, on the collector. The
 * chkPendentes check box starts checked and drives both the query and the columns. When it is
 * checked, only items still pending addressing are fetched, and the columns show the pending
 * quantities instead of the full ones. Toggling it calls reiniciarConsulta, so the filter and the
 * column set change together.
 */
using Market.Model.Entity;
using Market.Model.Entity.WMS.Recebimento;
using Market.Base.Forms.ViewCollector;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Model.Search.WMS.Recebimento;
using Market.Model.Search;
using Market.Lib.Functions;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public class frmConsultaCargaEntradaItensEnderecamento : frmBaseCollectorConsulta
    {
        private IContainer components = null;
        private Market.Base.Forms.Componentes.SELRANEXCheck.MCheckBox chkPendentes;

        public frmConsultaCargaEntradaItensEnderecamento()
        {
            InitializeComponent();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            return new ConsultaCargaEntradaItens()
            {
                CdCargaEntrada = ((CargaEntrada)DadoMestre).Codigo.Value,
                SomentePendentesEnderecar = { Selecionado = chkPendentes.Checked }
            };
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaCargaEntradaItensRetorno o = new ConsultaCargaEntradaItensRetorno();
            // Pending mode swaps the package description and unit quantity for their pending
            // counterparts; barcode, QE and name stay in both sets.
            if (chkPendentes.Checked)
            {
                return new string[]{
                    Reflection.GetMemberName(() => o.CdBarras)
                    ,Reflection.GetMemberName(() => o.QE)
                    ,Reflection.GetMemberName(() => o.DsQtPendenteEmb)
                    ,Reflection.GetMemberName(() => o.QtPendente)
                    ,Reflection.GetMemberName(() => o.Nome)};
            }
            else
            {
                return new string[]{
                    Reflection.GetMemberName(() => o.CdBarras)
                    ,Reflection.GetMemberName(() => o.QE)
                    ,Reflection.GetMemberName(() => o.DsQtdEmbalagem)
                    ,Reflection.GetMemberName(() => o.QtUnitario)
                    ,Reflection.GetMemberName(() => o.Nome)};
            }
        }

        private void chkPendentes_CheckedChanged(object sender, EventArgs e)
        {
            // Restarts the query so the new filter and column set take effect.
            reiniciarConsulta();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaEntradaItensEnderecamento));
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
            this.btnSair.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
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
            this.chkPendentes.Location = new System.Drawing.Point(58, 6);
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
            this.chkPendentes.SELRANEX.Titulo = "Pendentes endereçamento";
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
            this.chkPendentes.Size = new System.Drawing.Size(154, 17);
            this.chkPendentes.TabIndex = 3;
            this.chkPendentes.Text = "Pendentes endereçamento";
            this.chkPendentes.UseVisualStyleBackColor = true;
            this.chkPendentes.CheckedChanged += new System.EventHandler(this.chkPendentes_CheckedChanged);
            // 
            // frmConsultaCargaEntradaItensEnderecamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaEntradaItensEnderecamento";
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
