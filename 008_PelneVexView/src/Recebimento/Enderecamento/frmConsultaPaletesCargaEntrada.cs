/*
 * Lists the pallets already referenced for put-away on the load passed in as DadoMestre, within
 * the operator's depot, showing bar code, units and depot box quantity. Selecting a row opens that
 * pallet's items, and deleting a row removes the stored pallet. Both paths build a Palete from the
 * row's CdPalete and must Load it first. If loading fails, they do nothing.
 */
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Search;
using Market.Model.Search.WMS.Base;
using Market.Model.Search.WMS.Recebimento;
using Market.Lib.Functions;
using Market.Model.Entity.Sistema.Acesso;
using static PelneVex.Controller.MWMS;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;

namespace PelneVex.View.Recebimento.Enderecamento
{
    public partial class frmConsultaPaletesCargaEntrada : frmBaseCollectorConsulta
    {
        public frmConsultaPaletesCargaEntrada()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DadoMestre must be a CargaEntrada whose Codigo has a value, because the query is
        /// filtered by that load and by the depot.
        /// </summary>
        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            return new ConsultaEnderecados
            {
                CdDeposito = UsuarioLogado.Value.Deposito.Codigo.Value,
                CdCargaEntrada = (DadoMestre as CargaEntrada).Codigo.Value
            };
        }

        protected override void selecionar(Market.Model.Entity.IBaseDado dadoSelec)
        {
            Palete pl = new Palete { Codigo = ((ConsultaBasePaletePendenteRetorno)dadoSelec).CdPalete };
            if (pl.Load())
            {
                // This opens the same pallet-items screen that frmConsultaEnderecados uses.
                ShowFrm.ConsultaPaleteItensEnderecamento(pl);
                // Items deleted there change the pallet's quantities: the list is read again.
                reiniciarConsulta();
            }
        }

        /// <summary>
        /// Returns true only when ExcluirPaleteEnderecado reports more than zero affected records.
        /// A pallet that fails to load returns false without the business rule ever being called.
        /// </summary>
        protected override bool excluirRegistroSelecionado(Market.Model.Entity.IBaseDado dadoExcluir)
        {
            bool retorno = false;
            Palete p = new Palete { Codigo = ((ConsultaBasePaletePendenteRetorno)dadoExcluir).CdPalete };
            if (p.Load())
            {
                retorno = BusinessSaldoDepositoEnderecar.ExcluirPaleteEnderecado(p, getDefaultConnection()) > 0;
            }
            return retorno;
        }

        protected override string[] getColunasAtivas()
        {
            ConsultaEnderecadosRetorno obj = new ConsultaEnderecadosRetorno();
            return new string[]{
                Reflection.GetMemberName(() => obj.CdBarra),
                Reflection.GetMemberName(() => obj.QtdUnidades),
                Reflection.GetMemberName(() => obj.QtdCaixasDeposito)
            };
        }
    }
}
