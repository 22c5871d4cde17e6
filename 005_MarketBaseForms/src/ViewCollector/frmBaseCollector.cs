/*
 * Base form for the collector screens: borderless, pinned at the top-left corner and sized 239x280
 * when running. The constructor turns off screen state restore and starts with an empty
 * RetornoForm. Assigning ParamsForm stores the parameters and then calls
 * depoisDeIniciarFormulario, which subclasses override to set themselves up from those parameters.
 */
using Market.Base.Forms.Functions.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector {
    public partial class frmBaseCollector : Market.Base.Forms.View.frmBase {
        public frmBaseCollector() {
            InitializeComponent();
            inativarRestauracaoEstadoTela = true;
            RetornoForm = new RetornoFrmColetor();
        }

        /// <summary>
        /// Parametros enviados pelo form anterior.
        /// </summary>
        protected ParamsFrmColetor paramsForm;

        public ParamsFrmColetor ParamsForm {
            get {
                return paramsForm;
            }
            set {
                setParamsForm(value);
            }
        }

        /// <summary>
        /// An override that skips the base call must store paramsForm and call
        /// depoisDeIniciarFormulario itself.
        /// </summary>
        protected virtual void setParamsForm(ParamsFrmColetor param) {
            paramsForm = param;
            depoisDeIniciarFormulario();
        }

        public RetornoFrmColetor RetornoForm {
            get;
            set;
        }

        private void frmBaseCollector_Load(object sender, EventArgs e) {
            // The position and size are forced only at run time, so the designer can still resize
            // the form.
            if (!DesignMode) {
                Top = 0;
                Left = 0;
                Size = new Size(239, 280);
            }

        }

        protected virtual void depoisDeIniciarFormulario() {

        }
    }
}
