/*
 * An operation combo next to a decimal text box. After the base refresh, AtualizarUC turns off the
 * tab stops of both fields and of the control itself, but only when both fields are read-only.
 */
using System.Windows.Forms;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    public partial class ucFiltroValor : ucFiltroGeral
    {
        public ucFiltroValor()
        {
            InitializeComponent();
        }
        public override void AtualizarUC()
        {
            base.AtualizarUC();
            if (this.mComboBoxOperacao.SELRANEX.SomenteLeitura && this.txtValor.SELRANEX.SomenteLeitura)
            {
                this.txtValor.TabStop = false;
                this.mComboBoxOperacao.TabStop = false;
                this.TabStop = false;
            }
        }
    }
}
