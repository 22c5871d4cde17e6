/*
 * Lists the items on one pallet, which is passed in as DadoMestre. The base consulta form uses
 * criarInstanciaConsulta to build the query filter and getColunasAtivas to pick which result
 * columns are shown.
 */
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search;
using Market.Model.Search.WMS.Saldo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PelneVex.View.Separacao
{
    public partial class frmConsultaPaleteItensSeparacao : frmBaseCollectorConsulta
    {
        #region CONSTRUTORES FORMULARIO

        public frmConsultaPaleteItensSeparacao()
        {
            InitializeComponent();
        }

        #endregion

        #region SOBREPOSIÇÕES 

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must hold a Palete or the cast fails. The query is limited to that
            // pallet's code.
            return new ConsultaSaldoPalete() { CdPalete = ((Palete)DadoMestre).Codigo.Value };
        }



        protected override string[] getColunasAtivas()
        {

            // Eight names are returned, in the order they are added. CdCaixa and CdSetor are
            // included because a pallet can hold items from different boxes and sectors, which the
            // box-only list has no need to show.
            ConsultaSaldoPaleteRetorno consultaObj = new ConsultaSaldoPaleteRetorno();
            List<string> result = new List<string>();
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.CdBarra));
            result.Add(Reflection.GetMemberName<DateTime>(() => consultaObj.DtValidade));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.LoteFornecedor));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.DsQtdEmbalagem));
            result.Add(Reflection.GetMemberName<decimal>(() => consultaObj.QtdUnitario));
            result.Add(Reflection.GetMemberName<long>(() => consultaObj.CdCaixa));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.Nome));
            result.Add(Reflection.GetMemberName<Int32>(() => consultaObj.CdSetor));
            return result.ToArray();
        }

        #endregion
    }
}
