/*
 * Lists the items held in one box, which is passed in as DadoMestre. The base consulta form builds
 * its query through criarInstanciaConsulta and takes the names of the columns to show from
 * getColunasAtivas.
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
    public partial class frmConsultaCaixaItensSeparacao : frmBaseCollectorConsulta
    {
        #region CONSTRUTORES FORMULARIO

        public frmConsultaCaixaItensSeparacao()
        {
            InitializeComponent();
        }

        #endregion

        #region SOBREPOSIÇÕES 

        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            // DadoMestre must hold a Caixa or the cast fails. The query is limited to that box's
            // code.
            return new ConsultaSaldoCaixa() { CdCaixa = ((Caixa)DadoMestre).Codigo.Value };
        }



        protected override string[] getColunasAtivas()
        {

            // The blank instance is only the target of the property lambdas. Six names are
            // returned, in the order they are added. Unlike the pallet list, this one has no box
            // or sector column, because every row already belongs to this box.
            ConsultaSaldoCaixaRetorno consultaObj = new ConsultaSaldoCaixaRetorno();
            List<string> result = new List<string>();
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.CdBarra));
            result.Add(Reflection.GetMemberName<DateTime>(() => consultaObj.DtValidade));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.LoteFornecedor));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.DsQtdEmbalagem));
            result.Add(Reflection.GetMemberName<decimal>(() => consultaObj.QtdUnitario));
            result.Add(Reflection.GetMemberName<String>(() => consultaObj.Nome));
            return result.ToArray();
        }

        #endregion
    }
}
