/*
 * Lists the pallets that the logged-in operator has stored in their depot, across all loads, under
 * an "OP" header with the operator's name. Selecting a row opens that pallet's items, and deleting
 * a row removes the stored pallet. Both paths rebuild a Palete from the row's CdPalete and call
 * Load before acting. The query is tied to the user rather than to a load, so it needs no master
 * record.
 */
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Search;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Recebimento;
using static PelneVex.Controller.MWMS;
using Market.Lib.Functions;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public partial class frmConsultaEnderecados : frmBaseCollectorConsulta
    {
        public frmConsultaEnderecados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filtering by depot and user code, with no load code, is what limits the rows to this
        /// operator's own pallets. UsuarioLogado.Value must be a Usuario for the cast to succeed.
        /// </summary>
        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            return new ConsultaEnderecados
            {
                CdDeposito = UsuarioLogado.Value.Deposito.Codigo.Value,
                CdUsuarioDeposito = UsuarioLogado.Value.Codigo.Value
            };
        }

        protected override void aposAbrirConsulta()
        {
            // Set before the base call so the header is ready when the query opens.
            ParamsForm = new Market.Base.Forms.Functions.Forms.ParamsConsultaColetor
            {
                MenuForm = MenuForm,
                Nivel1Sigla = "OP",
                Nivel1Descricao = UsuarioLogado.Value.Nome
            };
            base.aposAbrirConsulta();
        }

        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            Palete pl = new Palete { Codigo = ((ConsultaEnderecadosRetorno)dadoSelec).CdPalete };
            // If the pallet can't be loaded, no screen opens.
            if (pl.Load())
            {
                ShowFrm.ConsultaPaleteItensEnderecamento(pl);
                // Items deleted there change the pallet's quantities: the list is read again.
                reiniciarConsulta();
            }
        }

        protected override bool excluirRegistroSelecionado(Market.Model.Entity.IBaseDado dadoExcluir)
        {
            bool retorno = false;
            Palete p = new Palete { Codigo = ((ConsultaEnderecadosRetorno)dadoExcluir).CdPalete };
            if (p.Load())
            {
                // The result is true only when more than zero records were affected. A failed Load
                // keeps it false.
                retorno = BusinessSaldoDepositoEnderecar.ExcluirPaleteEnderecado(p, getDefaultConnection()) > 0;
            }
            return retorno;
        }

        /// <summary>
        /// CdCarga is added to the columns because rows here can come from different loads.
        /// </summary>
        protected override string[] getColunasAtivas()
        {
            ConsultaEnderecadosRetorno obj = new ConsultaEnderecadosRetorno();
            return new string[]{
                Reflection.GetMemberName(() => obj.CdBarra),
                Reflection.GetMemberName(() => obj.QtdUnidades),
                Reflection.GetMemberName(() => obj.QtdCaixasDeposito),
                Reflection.GetMemberName(() => obj.CdCarga)
            };
        }
    }
}
