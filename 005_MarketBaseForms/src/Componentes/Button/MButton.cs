using System;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button.Interface;
using Market.Base.Forms.Componentes.Button.Repository;

namespace Market.Base.Forms.Componentes.Button
{
    /// <summary>
    /// Button that can stay disabled while its Click handlers run.
    /// </summary>
    public class MButton : System.Windows.Forms.Button, IMButtonComponent<RepositoryMButton>
    {
        [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RepositoryMButton SELRANEXButton
        {
            get { return selranexButton; }
        }

        /// <summary>
        /// Serialized as content, so designer settings on this object are saved with the form.
        /// </summary>
        protected internal RepositoryMButton selranexButton = new RepositoryMButton();

        public MButton()
        {
            selranexButton.SetButton(this);
            // The default size is set after the repository is bound to this button.
            this.Size = new System.Drawing.Size(98, 27);
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                if (selranexButton.DesabilitaAutomatico)
                {
                    // Disabling blocks a second click while a long handler is running.
                    this.Enabled = false;
                }

                base.OnClick(e);
            }
            finally
            {
                // Runs in finally so the button is re-enabled even when a handler throws; the flag
                // is checked again, so a change made during the click is respected.
                if (selranexButton.DesabilitaAutomatico)
                {
                    // Clicks queued during the handler are handled while still disabled, so they are dropped.
                    // Not once the handler has closed the form: the pump would then swallow the main
                    // form's quit (Application.Run never returns) or run clicks queued on a closed dialog.
                    Form form = FindForm();
                    if (!IsDisposed && form != null && form.Visible)
                        Application.DoEvents();
                    this.Enabled = true;
                }
            }
        }
    }
}
