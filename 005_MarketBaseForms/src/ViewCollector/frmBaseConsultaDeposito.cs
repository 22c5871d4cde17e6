/*
 * Depot lookup for the collector: it limits the search to depots of the user passed as DadoMestre
 * and shows code, name and store columns.
 */
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Model.Search.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Functions;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseConsultaDeposito : frmBaseCollectorConsulta
    {
        public frmBaseConsultaDeposito()
        {
            InitializeComponent();
        }

        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            ConsultaDeposito csl = new ConsultaDeposito();
            // DadoMestre must be a Usuario with a code; anything else makes the "as" cast null and
            // this line throws.
            csl.Usuario.SetLookup((DadoMestre as Usuario).Codigo.Value);
            return csl;
        }

        /// <summary>
        /// Column names come from property expressions, so renaming a Deposito property keeps the
        /// grid in step.
        /// </summary>
        protected override string[] getColunasAtivas()
        {
            Deposito obj = new Deposito();

            return new string[] {
                Reflection.GetMemberName(() => obj.Codigo),
                Reflection.GetMemberName(() => obj.Nome),
                Reflection.GetMemberName(() => obj.Loja)
            };
        }
    }
}
