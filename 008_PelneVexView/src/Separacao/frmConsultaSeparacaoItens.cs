/*
 * Lists the items of one separation, with an option to show only items still pending. The base
 * consulta form builds the query from criarInstanciaConsulta and takes its columns from
 * getColunasAtivas. The checkbox state is read each time the query is built.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PelneVex.View.Separacao
{
    public partial class frmConsultaSeparacaoItens : frmBaseCollectorConsulta
    {
        #region CONSTRUTORES FORMULARIO

        public frmConsultaSeparacaoItens()
        {
            InitializeComponent();
        }

        #endregion

        #region SOBREPOSIÇÕES 

        protected override string[] getColunasAtivas()
        {
            // The blank instance is only the target of the property lambdas. Eight names are
            // returned, in the order they are added, starting with the address so each row shows
            // where its item is.
            Market.Model.Search.WMS.Separacao.ConsultaSeparacaoItensRetorno consultaObj = new Market.Model.Search.WMS.Separacao.ConsultaSeparacaoItensRetorno();
            List<string> result = new List<string>();
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.DsEndereco));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.CdBarra));
            result.Add(Reflection.GetMemberName<DateTime>(() => consultaObj.DtValidade));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.LoteFornecedor));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.DsQtdEmbalagem));
            result.Add(Reflection.GetMemberName<decimal>(() => consultaObj.QtdUnitario));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.Nome));
            result.Add(Reflection.GetMemberName<Int32>(() => consultaObj.CdUsuarioDepositoSeparacao));
            return result.ToArray();
        }

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must hold a Separacao or the cast fails. The nested initializer sets
            // Selecionado on the existing SomenteItensPendentes object instead of creating a new
            // one, so that object must already be non-null after construction. The checkbox starts
            // checked, so the first query shows only pending items.
            return new Market.Model.Search.WMS.Separacao.ConsultaSeparacaoItens() {
                CdSeparacao = ((Market.Model.Entity.WMS.Separacao.Separacao)DadoMestre).Codigo.Value,
                SomenteItensPendentes = { Selecionado = chkSomentePendente.Checked } };
        }

        #endregion

        #region EVENTOS APOS ACAO DO USUARIO

        private void chkSomentePendente_CheckedChanged(object sender, EventArgs e)
        {
            // The filter reads chkSomentePendente.Checked only when criarInstanciaConsulta builds
            // it, so each toggle asks the base form to restart the query.
            reiniciarConsulta();
        }

        #endregion
    }
}
