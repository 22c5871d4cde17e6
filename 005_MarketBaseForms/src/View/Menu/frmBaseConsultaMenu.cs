/*
 * Menu search form that supplies a new ConsultaMenu as its query object through
 * GetInstanciaConsulta.
 */
using System;
using Market.Lib.Forms.Search.Sistema;
using Market.Model.Search;

namespace Market.Base.Forms.View.Menu
{
    public partial class frmBaseConsultaMenu : global::Market.Base.Forms.View.frmBaseConsulta
    {
        public frmBaseConsultaMenu()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The permission check is overridden with a constant false, so it never depends on the
        /// user.
        /// </summary>
        protected override Boolean verificaPermissoes()
        {
            return false;
        }

        public override IBaseConsulta GetInstanciaConsulta()
        {
            return new ConsultaMenu();
        }
    }
}
