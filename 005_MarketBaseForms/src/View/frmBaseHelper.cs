/*
 * Extension method that shows a search screen as a modal picker. It switches the screen to lookup
 * mode, loads the standard menu, enables returning a result and optionally an automatic search,
 * then returns the chosen record.
 */
using Market.Model.Entity;
using Market.Base.Forms.Functions;
using Market.Model.Search;

namespace Market.Base.Forms.View
{
    public static class frmBaseHelper
    {
        public static IBaseDado ShowConsultaRetorno(this frmBaseConsulta frmConsulta, bool consultarAutomaticamente = false, IBaseConsultaObj objConsulta = null)
        {
            frmConsulta.SetModoConsulta(ModoConsulta.OrigemLookup);
            frmConsulta.CarregarMenuFormPadrao();
            frmConsulta.HabilitaRetorno();
            frmConsulta.HabilitaConsultaAutomatica(consultarAutomaticamente);
            if (objConsulta != null)
                frmConsulta.ObjConsulta = objConsulta;
            frmConsulta.ShowDialog();

            // A closed dialog without a selection yields null.
            if (frmConsulta.GetRetorno() == null)
                return null;

            return frmConsulta.GetRetorno().ObjSelecionado;
        }

    }
}
