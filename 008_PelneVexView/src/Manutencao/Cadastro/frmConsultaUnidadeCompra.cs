/*
 * Lookup screen for purchase units, built on the collector lookup base form. Unlike the
 * storage-area screen, it supplies its own query object through criarInstanciaConsulta and names
 * Sigla and Descricao as the active columns. Its designer layout hides the delete button.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Search;
using Market.Model.Search.Estoque.Cadastro;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmConsultaUnidadeCompra : frmBaseCollectorConsulta
    {
		public frmConsultaUnidadeCompra()
		{
			InitializeComponent();
		}
        /// <summary>
        /// Each call returns a new ConsultaUnidadeCompra, so the inherited form never receives a
        /// shared query instance.
        /// </summary>
        protected override IBaseConsultaObj criarInstanciaConsulta()
        {
            return new ConsultaUnidadeCompra();
        }
        protected override string[] getColunasAtivas()
        {
            UnidadeCompra item = new UnidadeCompra();
            // Sigla comes first, then Descricao, and the array order is the order handed to the
            // base form.
            return new string[] { Reflection.GetMemberName(() => item.Sigla), Reflection.GetMemberName(() => item.Descricao) };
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
