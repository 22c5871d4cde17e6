#pragma warning disable 1591
namespace Market.Base.Forms.Componentes.SELRANEX
{
    /// <summary>
    /// Componente MTextBox
    /// </summary>
    public partial class MTextBox : System.Windows.Forms.MaskedTextBox, Base.Forms.Componentes.SELRANEX.Interface.IMKTComponent<Repository.MRepositoryTextBox>
    {
        #region Methods

        private void InitializeComponent()
        {
            this.selranex = new Repository.MRepositoryTextBox();
            this.selranex.MTextBoxRepository = this;
            this.toolTip = new System.Windows.Forms.ToolTip();

            //
            // toolTip
            //
            this.toolTip.AutomaticDelay = Repository.MRepositoryTextBox.HINT_AUTOMATIC_DELAY;
            this.toolTip.AutoPopDelay = Repository.MRepositoryTextBox.HINT_AUTO_POP_DELAY;
            this.toolTip.InitialDelay = Repository.MRepositoryTextBox.HINT_INITIAL_DELAY;
            this.toolTip.ReshowDelay = Repository.MRepositoryTextBox.HINT_RESHOW_DELAY;
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        }

        #endregion //Methods
    }
}
