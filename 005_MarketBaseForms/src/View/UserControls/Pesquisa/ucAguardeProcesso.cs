/*
 * Builds a waiting notice from a title strip, a message and a Cancel button. Clicking the button
 * raises CancelProcessClick. SetMensagem fills both texts and repaints at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Market.Base.Forms.View.UserControls.Pesquisa
{
    /// <summary>
    /// Aviso de "aguarde" mostrado sobre a tela enquanto uma consulta ou gravação roda, com um
    /// botão Cancelar opcional que dispara CancelProcessClick.
    /// </summary>
    public class ucAguardeProcesso : UserControl
    {
        /// <summary>
        /// Uses the same signature as EventHandler, so handlers get this control as the sender.
        /// </summary>
        public delegate void CancelProcessClickEvent(object sender, EventArgs e);

        public event CancelProcessClickEvent CancelProcessClick;

        protected Label lblTitulo;
        protected Label lblMensagem;
        protected Button btnCancelar;

        /// <summary>
        /// Only shows or hides the button. A Button starts visible, so Cancel is offered until this
        /// is set to false.
        /// </summary>
        public bool HabilitaCancelar
        {
            get { return btnCancelar.Visible; }
            set { btnCancelar.Visible = value; }
        }

        public ucAguardeProcesso()
        {
            lblTitulo = new Label();
            lblTitulo.Dock = DockStyle.Top;
            lblTitulo.Height = 22;
            lblTitulo.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
            lblTitulo.BackColor = Color.FromArgb(255, 255, 192);
            lblTitulo.Name = "lblTitulo";

            lblMensagem = new Label();
            lblMensagem.Dock = DockStyle.Fill;
            lblMensagem.TextAlign = ContentAlignment.MiddleCenter;
            lblMensagem.Name = "lblMensagem";

            btnCancelar = new Button();
            btnCancelar.Dock = DockStyle.Bottom;
            btnCancelar.Height = 27;
            btnCancelar.Text = "Cancelar";
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Click += btnCancelar_Click;

            BackColor = Color.White;
            Size = new Size(355, 84);
            // WinForms docks from the last added control backwards. The title docks to the top
            // first, then the button to the bottom, and the message, added first, fills whatever
            // height is left.
            Controls.Add(lblMensagem);
            Controls.Add(btnCancelar);
            Controls.Add(lblTitulo);
        }

        public void SetMensagem(string mensagem, string titulo)
        {
            lblMensagem.Text = mensagem;
            lblTitulo.Text = titulo;
            // Refresh paints the new text right away instead of waiting for the message loop.
            Refresh();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The event is null when no handler is attached, so the check avoids a
            // NullReferenceException.
            if (CancelProcessClick != null)
            {
                CancelProcessClick(this, e);
            }
        }
    }
}
