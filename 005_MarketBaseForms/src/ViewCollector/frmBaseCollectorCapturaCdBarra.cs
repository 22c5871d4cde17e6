/*
 * Captures a barcode typed or scanned into a numeric box and hands it to overridable hooks. Enter
 * or the confirm button runs confirmarCaptura: blank input only refocuses, otherwise
 * antesDeCapturar runs, the trimmed text goes into CodigoBarras, depoisDeCapturar runs, and the
 * box is then cleared and refocused even if a hook throws. Escape or the back button marks the
 * return as Voltar and closes the form. On the first activation a one-shot 50 ms timer calls
 * depoisDeIniciarFormulario.
 */
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.ViewCollector
{
    public partial class frmBaseCollectorCapturaCdBarra : frmBaseCollector
    {
        /// <summary>
        /// Set by the first timer tick so later activations do not arm the timer again.
        /// </summary>
        private bool formIniciado = false;

        #region Propriedade 

        public string CodigoBarras { get; set; }
        public bool CodigoBarrasCaixa
        {
            get { return CodigoBarras.Trim().Length == 14; }
        }
        public Nullable<long> Codigo
        {
            get 
            {
                // Drops the last character and parses the rest, e.g. "78912345" gives 7891234;
                // empty or one-character codes give null, and Convert.ToInt64 throws on text that
                // is not an integer.
                if ((CodigoBarras == string.Empty) || 
                    (CodigoBarras.Length == 1))
                    return null;
                else
                    return Convert.ToInt64(CodigoBarras.Substring(0, CodigoBarras.Length - 1)); 
            }
        }
        #endregion


        protected override void depoisDeIniciarFormulario()
        {
            this.Icon = Functions.FormUtils.getIconeModuloSistema();
        }

        /// <summary>
        /// A captura só guarda os parâmetros: depoisDeIniciarFormulario roda uma vez, na primeira
        /// ativação do formulário (tmrAposIniciar).
        /// </summary>
        protected override void setParamsForm(Functions.Forms.ParamsFrmColetor param)
        {
            paramsForm = param;
        }

        protected virtual void antesDeCapturar()
        {
        }

        protected virtual void depoisDeCapturar()
        {
            // Default result when a subclass does not override the hook; it does not close the
            // form.
            RetornoForm.Tipo = Functions.Forms.TipoRetornoColetor.Concluir;
        }

        protected virtual void voltar()
        {
            RetornoForm.Tipo = global::Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Voltar;
            this.Close();
        }

        protected virtual void limparCodigoBarra()
        {
            CodigoBarras = string.Empty;
            txtCodBarra.Text = string.Empty;
        }

        protected virtual void focarCaptura()
        {
            if (txtCodBarra.Visible && txtCodBarra.Enabled)
            {
                txtCodBarra.Focus();
                txtCodBarra.SelectAll();
            }
        }

        public frmBaseCollectorCapturaCdBarra()
        {
            InitializeComponent();
        }

        #region Eventos

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            confirmarCaptura();
        }

        protected virtual void confirmarCaptura()
        {
            if (txtCodBarra.Text.Trim() == string.Empty)
            {
                txtCodBarra.Focus();
                return;
            }
            try
            {
                antesDeCapturar();
                // CodigoBarras, and with it Codigo and CodigoBarrasCaixa, holds the capture only
                // while depoisDeCapturar runs, since the finally block empties it again.
                this.CodigoBarras = txtCodBarra.Text.Trim();
                depoisDeCapturar();
            }
            finally
            {
                // Runs even when a hook throws, so the box is ready for the next read.
                limparCodigoBarra();
                txtCodBarra.Focus();
            }
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            voltar();
        }

        private void frmBaseCollectorCapturaCdBarra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                voltar();
                e.Handled = true;
            }
        }

        private void txtCodBarra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                confirmarCaptura();
                e.Handled = true;
            }
        }

        private void frmBaseCollectorCapturaCdBarra_Activated(object sender, EventArgs e)
        {
            if (!DesignMode && (!formIniciado))
            {
                tmrAposIniciar.Enabled = true;
            }
        }

        private void tmrAposIniciar_Tick(object sender, EventArgs e)
        {
            // Disabled before the call so the tick fires once.
            tmrAposIniciar.Enabled = false;
            formIniciado = true;
            depoisDeIniciarFormulario();
        }
        #endregion
    }
}
