/*
 * Lookup screen for storage areas, built on the collector lookup base form. Its only own logic is
 * the list of active grid columns; everything else comes from the inherited form and the designer
 * layout.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.View;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmConsultaAreaArmazenamento : frmBaseCollectorConsulta
    {
		public frmConsultaAreaArmazenamento()
		{
			InitializeComponent();
		}
        protected override string[] getColunasAtivas()
        {
			var item = new AreaArmazenamento();
            // The lambdas over a throwaway instance name Codigo and Nome as compiler-checked
            // members rather than literal strings.
            return new string[] { Reflection.GetMemberName(() => item.Codigo), Reflection.GetMemberName(() => item.Nome) };
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
