/*
 * Builds a date filter row on the panel inherited from ucFiltroGeral, made of a right-aligned
 * title label, a date box and an operator drop-down. Left to right they sit at X 60, 110 and 216,
 * and the title label is tied to the date box through LabelTitulo.
 */
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXCombo;
using Market.Base.Forms.Componentes.SELRANEXDate;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    /// <summary>
    /// Filtro de data com operador (igual, maior, menor...), com o título ligado ao campo da data.
    /// </summary>
    public class ucFiltroData : ucFiltroGeral
    {
        public Label lblTitulo;
        public MComboBox mComboBoxOperacao;
        public MTextBoxDate txtData;

        public ucFiltroData()
        {
            lblTitulo = new Label();
            lblTitulo.AutoSize = true;
            lblTitulo.Location = new System.Drawing.Point(60, 6);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            mComboBoxOperacao = new MComboBox();
            // DropDownList lets the user pick only a listed operator, never type one. No items are
            // added here, so the owning code must fill the list.
            mComboBoxOperacao.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboBoxOperacao.Location = new System.Drawing.Point(216, 2);
            mComboBoxOperacao.Name = "mComboBoxOperacao";
            mComboBoxOperacao.Size = new System.Drawing.Size(121, 21);
            mComboBoxOperacao.TabIndex = 1;

            txtData = new MTextBoxDate();
            txtData.Location = new System.Drawing.Point(110, 3);
            txtData.Name = "txtData";
            txtData.Size = new System.Drawing.Size(100, 20);
            // The date box has TabIndex 0 and the operator has 1, so Tab follows the left-to-right
            // order of 110 and then 216.
            txtData.TabIndex = 0;

            panel1.Controls.Add(lblTitulo);
            panel1.Controls.Add(mComboBoxOperacao);
            panel1.Controls.Add(txtData);
            // LabelTitulo is set only after both controls are on panel1.
            txtData.LabelTitulo = lblTitulo;
            Name = "ucFiltroData";
        }
    }
}
