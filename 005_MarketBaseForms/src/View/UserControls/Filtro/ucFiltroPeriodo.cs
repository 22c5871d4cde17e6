/*
 * A start/end date-range filter. After the base refresh, AtualizarUC removes both date boxes and
 * the control from tab order, but only when both boxes are read-only; if either is editable, the
 * tab stops are left unchanged.
 */
using System.Windows.Forms;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    public partial class ucFiltroPeriodo : ucFiltroGeral
    {
        public ucFiltroPeriodo()
        {
            InitializeComponent();
        }
        public override void AtualizarUC()
        {
            base.AtualizarUC();
            if (this.mTextBoxDateInicial.SELRANEX.SomenteLeitura && this.mTextBoxDateFinal.SELRANEX.SomenteLeitura)
            {
                this.mTextBoxDateFinal.TabStop = false;
                this.mTextBoxDateInicial.TabStop = false;
                this.TabStop = false;
            }
        }
    }
}
