/*
 * Lets a collector user open a cell record by scanning its barcode, or by typing aisle, side,
 * column and level, and creates the cell from the depot's base cell when none exists at that
 * address. The scan path loads the cell by the code the base form captured. It checks that the
 * barcode matches and that the cell belongs to the logged-in user's depot before opening the cell
 * registration screen. The typed path looks the address up first and, on a miss, copies the base
 * cell with a new address and inserts it.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using Market.Model.Entity.WMS;
using PelneVex.Controller;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Base.Forms.Functions;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Business;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.Button;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmAbrirCadastroCelula : frmBaseCollectorCapturaCdBarra
    {
        public frmAbrirCadastroCelula()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Override of the base form's capture hook; Codigo and CodigoBarras come from the base
        /// form. Every branch, including each error message, ends by returning focus to the capture
        /// field so the next scan can follow.
        /// </summary>
        protected override void depoisDeCapturar()
        {
            Celula celula = new Celula();
            celula.Codigo = Codigo;
            if (BaseDadoHelper.Load(celula))
            {
                if (!celula.ComparaCodigoBarras(CodigoBarras))
                {
                    MsgC.Erro("ATENÇÃO", "Código de barra inválido para esta célula.");
                }
                else if (celula.Deposito.Codigo.Value != UsuarioLogado.Value.Deposito.Codigo.Value)
                {
                    MsgC.Erro("ATENÇÃO", "Célula não pertence ao depósito que seu usuário está logado.");
                }
                else
                {
                    MWMS.ShowFrm.CadastroCelula(celula);
                }
            }
            else
            {
                MsgC.Erro("ATENÇÃO", "Célula não cadastrada.");
            }
            focarCaptura();
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // Side defaults to right; the two radio buttons are exclusive and left starts checked,
            // so only the left one needs testing.
            LadoRuaDeposito lado = LadoRuaDeposito.Direito;
            if (rdbEsquerda.Checked)
                lado = LadoRuaDeposito.Esquerdo;
            // An empty or out-of-range aisle, column or level ends in a message.
            short rua, coluna, nivel;
            if (!short.TryParse(txtRua.Text, out rua) || !short.TryParse(txtColuna.Text, out coluna) || !short.TryParse(txtNivel.Text, out nivel))
            {
                MsgC.Informa("ATENÇÃO", "Informe a rua, a coluna e o nível da célula.");
                txtRua.Focus();
                return;
            }
            // Existing cells take priority: if a cell already sits at this aisle, column, level
            // and side in the user's depot, it is opened instead of inserting a duplicate.
            Celula cel = BusinessCelula.GetCelulaEndereco(UsuarioLogado.Value.Deposito.Codigo.Value, rua, coluna, nivel, lado);
            if (cel != null)
            {
                MWMS.ShowFrm.CadastroCelula(cel);
                return;
            }

            // The base cell supplies every attribute other than the address, so without one there
            // is nothing to copy and no insert is attempted.
            cel = BusinessCelula.GetCelulaBase(UsuarioLogado.Value.Deposito.Codigo.Value);
            if (cel == null)
            {
                MsgC.Informa("INFORMAÇÃO", "Cadastre uma célula pelo sistema WMS para ser utilizada como base, após isso poderá ser utilizado este cadastro do coletor.");
                return;
            }

            // Codigo is cleared and only rua, coluna, nivel and lado are replaced, so all other
            // attributes of the base cell carry into the new cell.
            cel.Codigo = null;
            cel.Rua = rua;
            cel.Coluna = coluna;
            cel.Nivel = nivel;
            cel.Lado = lado;
            
            try
            {
                // The new cell opens only when Insert returns a positive count; a
                // BusinessException shows its message, and focus returns to the aisle field either
                // way.
                if (BaseDadoHelper.Insert(cel) > 0)
                    MWMS.ShowFrm.CadastroCelula(cel);
            }
            catch (BusinessException bEx)
            {
                MsgC.Erro(bEx);
            }
            txtRua.Focus();
        }
    }
}
