/*
 * Lookup screen for storage areas, built on the collector lookup base form. Its only own logic is
 * the list of active grid columns; everything else comes from the inherited form and the designer
 * layout.
 */
using System.Windows.Forms;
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
        /// <summary>
        /// Áreas de armazenamento do depósito do operador e do setor recebido como DadoMestre, quando houver.
        /// </summary>
        protected override Market.Model.Search.IBaseConsultaObj criarInstanciaConsulta()
        {
            Market.Model.Search.WMS.Cadastro.ConsultaAreaArmazenamento consulta = new Market.Model.Search.WMS.Cadastro.ConsultaAreaArmazenamento();
            consulta.Deposito.SetLookup(Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.Value);
            if (DadoMestre != null)
            {
                consulta.Setor.SetLookup(((Setor)DadoMestre).Codigo.Value);
            }
            return consulta;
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
