/*
 * Main collector form. It supplies this module's login form to the base main form, and after login
 * completes it loads MWMS's default query dictionary. It also holds the static helper that the
 * login form uses to open the versions page in the default browser.
 */
using System.Diagnostics;
using System.Windows.Forms;

using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Functions;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Entity.Sistema.Acesso;
using PelneVex.Controller;
using PelneVex.View.UserControls;

namespace PelneVex.View
{
    public partial class frmCollectorMain : Market.Base.Forms.ViewCollector.frmBaseCollectorMain
    {
        public static void AbrirURLVersoes()
        {
            try { Process.Start("http://help.vendor.example/wms/index.html?wmscversao.htm"); }
            catch (System.Exception) { } // no browser on this machine
        }

        public frmCollectorMain()
        {
            InitializeComponent();
        }

        protected override frmBaseCollectorLogin criarInstanciaLogin()
        {
            return new frmCollectorLogin();
        }

        /// <summary>
        /// The base post-login work runs before the dictionary is loaded.
        /// </summary>
        protected override void depoisDeLogar()
        {
            base.depoisDeLogar();

            MWMS.CarregarDicionarioConsultaPadrao();
        }
    }
}
