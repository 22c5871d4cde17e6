/*
 * Adds to the collector cadastro form a strip under its header that names the level-2 item being
 * edited, filled from the form parameters whenever they are set.
 */
namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorCadastroItem : frmBaseCollectorCadastro
    {
        protected Market.Model.Entity.IBaseDado dadoMestre;

        #region Parametrizar Form

        public Functions.Forms.ParamsCadastroItemColetor ParamsFormItem
        {
            get { return (Functions.Forms.ParamsCadastroItemColetor)ParamsCadastroForm; }
        }

        protected override void setParamsForm(Functions.Forms.ParamsFrmColetor param)
        {
            // Parameters of the base type are rewrapped keeping only MenuForm and Obj, so the cast
            // in ParamsFormItem gets the subtype; the Nivel2 fields of the wrapper are not copied
            // from anything.
            if (!(param is Functions.Forms.ParamsCadastroItemColetor))
            {
                Functions.Forms.ParamsCadastroItemColetor v_p = new Functions.Forms.ParamsCadastroItemColetor();
                v_p.MenuForm = param.MenuForm;
                v_p.Obj = param.Obj;
                base.setParamsForm(v_p);
            }
            else
                base.setParamsForm(param);
            lblTituloItem.Text = ParamsFormItem.Nivel2Sigla + ":";
            lblItem.Text = ParamsFormItem.Nivel2Descricao;
        }
        #endregion

        public frmBaseCollectorCadastroItem()
        {
            InitializeComponent();
        }
    }


}
