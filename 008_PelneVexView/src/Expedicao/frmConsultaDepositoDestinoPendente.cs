/*
 * Lists destinations showing only their description; the query, selection and buttons all come
 * from the base consultation form.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Expedicao
{
    public partial class frmConsultaDepositoDestinoPendente : Market.Base.Forms.ViewCollector.frmBaseCollectorConsulta
    {
        public frmConsultaDepositoDestinoPendente()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Destinos com paletes pendentes no depósito recebido como DadoMestre.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Expedicao.ConsultaDepositoDestinoPendente consulta = new Market.Model.Search.WMS.Expedicao.ConsultaDepositoDestinoPendente();
            consulta.CdDeposito.Valor = ((Market.Model.Entity.WMS.Cadastro.Deposito)DadoMestre).Codigo.Value;
            return consulta;
        }

        protected override string[] getColunasAtivas()
        {
            Destino obj = new Destino();
            // The instance only supplies the property name to the lambda; no data is read from it.
            return new string[] { Reflection.GetMemberName(()=>obj.Descricao) };;
        }
    }
}
