/*
 * A CheckedListBox that only adds a components container. The container is created in
 * InitializeComponent and disposed with the list. The container constructor also adds the list to
 * the given container, which then disposes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEXCheckedListBox
{
    public class MCheckedListBox : CheckedListBox
    {
        private IContainer components = null;

        public MCheckedListBox()
        {
            InitializeComponent();
        }

        public MCheckedListBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal, and only after InitializeComponent has created the
            // container.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
