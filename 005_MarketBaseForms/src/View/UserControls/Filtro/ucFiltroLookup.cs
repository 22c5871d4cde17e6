/*
 * Lays out a filter with a title label at X 60 and a lookup box at X 110. The lookup box is 278
 * wide, so it ends at 388, just inside the 390-pixel width that ucFiltroGeral gives.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXLookup;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    /// <summary>
    /// Filtro por um registro de outra tabela (código com descrição do lookup).
    /// </summary>
    public class ucFiltroLookup : ucFiltroGeral
    {
        public Label lblTitulo;
        public MTextBoxLookup mTextBoxLookup;

        public ucFiltroLookup()
        {
            lblTitulo = new Label();
            lblTitulo.AutoSize = true;
            lblTitulo.Location = new System.Drawing.Point(60, 6);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            mTextBoxLookup = new MTextBoxLookup();
            mTextBoxLookup.Location = new System.Drawing.Point(110, 3);
            mTextBoxLookup.Name = "mTextBoxLookup";
            // WidthLookup is set on the box's SELRANEXLookup part to 200, before the outer size of
            // 278 is set.
            mTextBoxLookup.SELRANEXLookup.WidthLookup = 200;
            mTextBoxLookup.Size = new System.Drawing.Size(278, 20);
            mTextBoxLookup.TabIndex = 0;

            panel1.Controls.Add(lblTitulo);
            panel1.Controls.Add(mTextBoxLookup);
            // The label is linked only after both controls are on panel1, as in the date filter.
            mTextBoxLookup.LabelTitulo = lblTitulo;
            Name = "ucFiltroLookup";
        }
    }
}
