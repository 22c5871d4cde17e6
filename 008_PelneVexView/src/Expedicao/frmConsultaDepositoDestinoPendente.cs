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

        protected override string[] getColunasAtivas()
        {
            Destino obj = new Destino();
            // The instance only supplies the property name to the lambda; no data is read from it.
            return new string[] { Reflection.GetMemberName(()=>obj.Descricao) };;
        }
    }
}
