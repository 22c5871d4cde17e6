/*
 * Lays out a list filter made of a title label at X 60 and a drop-down at X 110. The drop-down is
 * 268 pixels wide, so it ends at 378 inside the 390-pixel filter width.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXCombo;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    /// <summary>
    /// Filtro de escolha em lista.
    /// </summary>
    public class ucFiltroLista : ucFiltroGeral
    {
        public Label lblTitulo;
        public MComboBox cbxFiltro;

        public ucFiltroLista()
        {
            lblTitulo = new Label();
            lblTitulo.AutoSize = true;
            lblTitulo.Location = new System.Drawing.Point(60, 6);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            cbxFiltro = new MComboBox();
            // The filter accepts only listed items, and none are added here, so the caller must
            // fill cbxFiltro.
            cbxFiltro.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFiltro.Location = new System.Drawing.Point(110, 3);
            cbxFiltro.Name = "cbxFiltro";
            cbxFiltro.Size = new System.Drawing.Size(268, 21);
            cbxFiltro.TabIndex = 0;
            // Here the label is linked before either control is added to panel1, while the date
            // and lookup filters link it afterwards.
            cbxFiltro.LabelTitulo = lblTitulo;

            panel1.Controls.Add(lblTitulo);
            panel1.Controls.Add(cbxFiltro);
            Name = "ucFiltroLista";
        }
    }
}
