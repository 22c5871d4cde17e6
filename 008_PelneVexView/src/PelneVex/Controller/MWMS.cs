/*
 * Entry point the collector screens use to open one another (MWMS.ShowFrm.X(...), or ShowFrm.X
 * through "using static PelneVex.Controller.MWMS"), and the loader of the default query
 * dictionary that the desktop lookups and their header labels read (frmBase, frmBaseConsulta,
 * MTextBoxLookup). The collector runs it after every login.
 */
using Market.Base.Forms.Model.Entity;
using Market.Base.Forms.View.Menu;
using Market.Lib.Forms.Search.Sistema;

namespace PelneVex.Controller
{
    public static class MWMS
    {
        public static readonly ShowFrm ShowFrm = new ShowFrm();

        /// <summary>
        /// Registers each query with the screen that shows it and the record screen opened from
        /// it. The menu upkeep (frmBaseCadastroMenu, from the main form's right-click menu) is the
        /// only desktop screen the collector opens; its "Menu pai" lookup and code search use
        /// ConsultaMenu. Runs once per process: later logins find the entries already there.
        /// </summary>
        public static void CarregarDicionarioConsultaPadrao()
        {
            if (DicionarioConsultaPadrao.GetTypeFrmConsulta(typeof(ConsultaMenu)) != null)
                return;

            DicionarioConsultaPadrao.Adicionar(typeof(ConsultaMenu), typeof(frmBaseConsultaMenu), typeof(frmBaseCadastroMenu));
        }
    }
}
