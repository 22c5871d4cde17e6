/*
 * Shows a storage cell address. Street and column are padded to two digits, so 3 becomes 03, and
 * the level is shown as is. The side appears as D or E, each with its own colour. The constructor
 * starts at zeros on the right side.
 */
using System;
using System.Windows.Forms;

using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.UserControls
{
    public partial class ucEnderecoCelula : UserControl
    {
        public ucEnderecoCelula()
        {
            InitializeComponent();

            SetEnderecoCelula(0, 0, 0, LadoRuaDeposito.Direito);
        }

        public void SetEnderecoCelula(Int16 rua, Int16 nivel, Int16 coluna, LadoRuaDeposito lado)
        {
            lblRua.Text = string.Format("{0:00}", rua);
            lblLado.Text = lado == LadoRuaDeposito.Direito ? "D" : "E";
            lblNivel.Text = nivel.ToString();
            lblColuna.Text = string.Format("{0:00}", coluna);

            // Any side other than Esquerdo, including Direito, keeps the letter D and this colour.
            lblLado.BackColor = System.Drawing.Color.FromArgb(192, 192, 0);
            if (lado == LadoRuaDeposito.Esquerdo) lblLado.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
        }
    }
}
