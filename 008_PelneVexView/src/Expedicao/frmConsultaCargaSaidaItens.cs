/*
 * Lists the pallets loaded into one load, with each pallet's destination. The master record must
 * be a load, whose code limits the query. Selecting a row loads that pallet in full and opens the
 * screen listing its picked items.
 */
using System.Windows.Forms;
using System.Linq.Expressions;
using Market.Lib.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Functions;
using RepositoryMButton = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton;
using Market.Model.Search.WMS.Expedicao;
using Market.Model.Entity.WMS.Expedicao;
using PelneVex.Controller;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Expedicao
{
    public partial class frmConsultaCargaSaidaItens : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        public frmConsultaCargaSaidaItens()
        {
            InitializeComponent();
        }

        protected override string[] getColunasAtivas()
        {
            Market.Model.Search.WMS.Expedicao.ConsultaCargaSaidaItensRetorno obj = new ConsultaCargaSaidaItensRetorno();
            return new string[] { Reflection.GetMemberName(() => obj.DsDestino), Reflection.GetMemberName(() => obj.CdPalete) };
        }

        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            // Throws when DadoMestre is not a load or its code has no value.
            return new Market.Model.Search.WMS.Expedicao.ConsultaCargaSaidaItens() { CdCarga = (DadoMestre as CargaSaida).Codigo.Value };
        }


        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            // Only the code is set, so that Load can fill the rest of the pallet by its key.
            Palete objPalete = new Palete();
            objPalete.Codigo = (dadoSelec as ConsultaCargaSaidaItensRetorno).CdPalete;
            // The items screen opens only when the pallet is found; a failed load quietly does
            // nothing.
            if (Market.Model.Entity.BaseDadoHelper.Load(objPalete))
                MWMS.ShowFrm.ConsultaPaleteItensSeparacao(objPalete, MenuForm);
        }
    }
}
