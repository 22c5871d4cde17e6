/*
 * Adds a second context line to the level-1 barcode capture screen, showing a short label and a
 * description taken from a ParamsCapturaNivel2Coletor. SetParamsForm fills the line and, when
 * Nivel2ComConsulta is true, styles the description as a link. Clicking the description runs
 * ExecutaConsultaNivel2 and passes its result to depoisDeConsultarNivel2, the hook subclasses
 * override.
 */
using Market.Base.Forms.Controller;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorCapturaCdBarraNivel2 : frmBaseCollectorCapturaCdBarraNivel1
    {
        /// <summary>
        /// Every level-2 member reads parameters through this cast, so a params object of another
        /// type, or null, makes each access throw.
        /// </summary>
        public ParamsCapturaNivel2Coletor ParamsFormNivel2
        {
            get
            {
                if (!(ParamsForm is ParamsCapturaNivel2Coletor))
                {
                    throw new Exception("ERRO INTERNO: Quando for abrir um formulário herdado da 'frmBaseCollectorCapturaCdBarraNivel2', utilize o tipo de parâmetro 'Market.Base.Forms.Functions.ParamsCapturaNivel2Coletor' ");
                }

                return (ParamsCapturaNivel2Coletor)ParamsForm;
            }
        }

        /// <summary>
        /// The flag is checked again here, so clicking a description that is not styled as a link
        /// runs no lookup.
        /// </summary>
        protected virtual void executarConsultaNivel2()
        {
            if (ParamsFormNivel2.Nivel2ComConsulta == true)
            {
                RetornoFrmColetor consulta = ParamsFormNivel2.ExecutaConsultaNivel2();
                depoisDeConsultarNivel2(consulta);
            }
        }

        /// <summary>
        /// Empty by default; override it to act on the lookup result.
        /// </summary>
        protected virtual void depoisDeConsultarNivel2(RetornoFrmColetor retornoConsulta)
        {
        }

        public frmBaseCollectorCapturaCdBarraNivel2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For example, a Nivel2Sigla of "LJ" is shown as "LJ:".
        /// </summary>
        public override void SetParamsForm(ParamsCapturaNivel1Coletor param)
        {
            // Passa os parâmetros do pai para o colector as configurações do nivel1
            base.SetParamsForm(param);

            // Parmetros especificos do colector do nivel2
            lblTituloNivel2.Text = ParamsFormNivel2.Nivel2Sigla + ":";
            lblConteudoNivel2.Text = ParamsFormNivel2.Nivel2Descricao;

            // The else branch puts back the plain style, so a form given new parameters does not
            // keep an old link look.
            if (ParamsFormNivel2.Nivel2ComConsulta)
            {
                lblConteudoNivel2.Cursor = System.Windows.Forms.Cursors.Hand;
                lblConteudoNivel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                lblConteudoNivel2.Cursor = System.Windows.Forms.Cursors.Default;
                lblConteudoNivel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }

        private void lblConteudoNivel2_Click(object sender, EventArgs e)
        {
            executarConsultaNivel2();
        }
    }
}
