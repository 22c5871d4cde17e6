/*
 * Extends the barcode capture with a top strip showing the level-1 sigla and description.
 * Parameters arrive either through setParamsForm, which only rewraps and stores them, or through
 * SetParamsForm, which also copies MenuForm and fills the strip. Clicking the description runs the
 * level-1 consultation when the parameters allow it and passes its result to
 * depoisDeConsultarNivel1, and every capture requires Nivel1Obj to be set.
 */
using System;
using Market.Base.Forms.Functions.Forms;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorCapturaCdBarraNivel1 : frmBaseCollectorCapturaCdBarra
    {
        #region Parametrizar Form
        /// <summary>
        /// The base ParamsForm read as level-1 parameters; null until parameters are set.
        /// </summary>
        public new Functions.Forms.ParamsCapturaNivel1Coletor ParamsForm
        {
            get { return base.ParamsForm as Functions.Forms.ParamsCapturaNivel1Coletor; }
        }

        /// <summary>
        /// Parameters of the base type (as the menu passes them) are copied into a
        /// ParamsCapturaNivel1Coletor keeping MenuForm and Obj, as the cadastro and consulta bases do.
        /// </summary>
        protected override void setParamsForm(ParamsFrmColetor param)
        {
            if (!(param is Functions.Forms.ParamsCapturaNivel1Coletor))
            {
                Functions.Forms.ParamsCapturaNivel1Coletor novo = new Functions.Forms.ParamsCapturaNivel1Coletor();
                novo.MenuForm = param.MenuForm;
                novo.Obj = param.Obj;
                param = novo;
            }
            base.setParamsForm(param);
        }
        public virtual void SetParamsForm(Functions.Forms.ParamsCapturaNivel1Coletor param)
        {
            base.ParamsForm = param;
            // ParamsForm reads back the value just assigned through the base, cast to the level-1
            // type.
            MenuForm = ParamsForm.MenuForm;
            lblSiglaNivel1.Text = ParamsForm.Nivel1Sigla + ":";
            lblConteudoNivel1.Text = ParamsForm.Nivel1Descricao;
            // The underlined hand-cursor style marks the description as clickable; without a
            // consultation it is drawn plain, matching the guard in executarConsultaNivel1.
            if (param.Nivel1ComConsulta)
            {
                lblConteudoNivel1.Cursor = global::System.Windows.Forms.Cursors.Hand;
                lblConteudoNivel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else 
            {
                lblConteudoNivel1.Cursor = global::System.Windows.Forms.Cursors.Default;
                lblConteudoNivel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }
        #endregion

        #region Métodos

        protected virtual void executarConsultaNivel1()
        {
            // Guarded, so a click on the description does nothing when no consultation is
            // configured.
            if (ParamsForm.Nivel1ComConsulta)
            {
                RetornoFrmColetor vConsulta = ParamsForm.ExecutaConsultaNivel1();
                depoisDeConsultarNivel1(vConsulta);
            }
        }

        /// <summary>
        /// Empty by default; subclasses receive the consultation result here.
        /// </summary>
        protected virtual void depoisDeConsultarNivel1(RetornoFrmColetor retornoConsulta)
        {
        } 
        #endregion


        public frmBaseCollectorCapturaCdBarraNivel1()
        {
            InitializeComponent();
        }

        private void lblConteudoNivel1_Click(object sender, EventArgs e)
        {
            executarConsultaNivel1();
        }

        private void frmBaseCollectorCapturaCdBarraNivel1_Activated(object sender, EventArgs e)
        {
        }

        protected override void antesDeCapturar()
        {
            // Throwing here happens before CodigoBarras is set, so depoisDeCapturar is skipped
            // while the finally block in confirmarCaptura still clears and refocuses the box.
            if (ParamsForm.Nivel1Obj == null)
                throw new Exception("ERRO INTERNO: O atributo Nivel1Obj deve ser informado para utilizar o frmBaseCollectorCapturaCdBarraNivel1");
            base.antesDeCapturar();
        }
    }
}
