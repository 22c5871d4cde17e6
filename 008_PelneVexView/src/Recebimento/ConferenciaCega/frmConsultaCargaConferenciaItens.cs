/*
 * Lists the items already counted for one load and lets the operator delete them. Selecting is not
 * offered because the select button is hidden. The load is the form's DadoMestre, cast to
 * CargaEntrada. Its code filters the search, and the load is attached to each item before that
 * item is deleted. The base list screen calls these overrides to build the query, pick the columns
 * and remove the chosen row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Search.WMS.Recebimento;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Cadastro;
using System.Linq.Expressions;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Base.Forms.Functions;
using Market.Model.Business;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;

namespace PelneVex.View.Recebimento.ConferenciaCega
{
    public class frmConsultaCargaConferenciaItens : frmBaseCollectorConsulta
    {
        private System.ComponentModel.IContainer components = null;

        public frmConsultaCargaConferenciaItens()
        {
            InitializeComponent();
        }

        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must hold a CargaEntrada that has a code; otherwise the cast or
            // Codigo.Value throws before any search runs.
            return new ConsultaCargaEntradaConferenciaItem { CdCargaEntrada = ((CargaEntrada)DadoMestre).Codigo.Value };
        }

        protected override string[] getColunasAtivas()
        {
            // This instance is used only to read member names, so the column list stays tied to
            // the property names; the columns appear in this order.
            ConsultaCargaEntradaConferenciaItemRetorno obj = new ConsultaCargaEntradaConferenciaItemRetorno();
            return new string[] { 
                Reflection.GetMemberName<string>(() => obj.CdBarras), 
                Reflection.GetMemberName<int>(() => obj.QE), 
                Reflection.GetMemberName<string>(() => obj.DsQtdEmbalagem), 
                Reflection.GetMemberName<decimal?>(() => obj.QtUnitario), 
                Reflection.GetMemberName<string>(() => obj.Nome)
            };
        }

        protected override bool excluirRegistroSelecionado(Market.Model.Entity.IBaseDado dadoExcluir)
        {
            // The as cast yields null for any other type, and the next line would then throw
            // NullReferenceException.
            CargaEntradaConferenciaItem busiOrigemConf = dadoExcluir as CargaEntradaConferenciaItem;
            busiOrigemConf.CargaEntrada = (CargaEntrada)DadoMestre;

            try
            {
                BusinessCargaEntradaConferenciaItem busiConf = new BusinessCargaEntradaConferenciaItem();
                // Success means at least one row was removed; a count of zero returns false.
                return busiConf.Delete(busiOrigemConf, getDefaultConnection()) > 0;
            }
            catch (BusinessException e)
            {
                // Business errors are shown to the operator and end in false; other exception
                // types are not caught and propagate.
                MsgC.Erro(e);
            }
            return false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaCargaConferenciaItens));
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).BeginInit();
            this.SuspendLayout();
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
            this.btnExcluir.Location = new System.Drawing.Point(75, 1);
            this.btnExcluir.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnExcluir.SELRANEXButton.ModoReduzido = true;
            this.btnExcluir.SELRANEXButton.Selecionado = false;
            this.btnExcluir.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Excluir;
            // 
            // frmConsultaCargaConferenciaItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConsultaCargaConferenciaItens";
            this.pnlRodape.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsConsulta)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
