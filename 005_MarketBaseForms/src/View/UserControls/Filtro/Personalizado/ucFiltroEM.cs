/*
 * Builds a four-level cascading filter (department, section, group, subgroup) whose rows are
 * fetched from BusinessEMReduzida into one shared list, listEM. IniciaFiltroEM must run first: it
 * creates the list and loads only the department rows. CarregarSecao, CarregarGrupo and
 * CarregarSubGrupo each append their level's rows once, guarded by a flag. They clear the lower
 * combos' text and then pass the parent and child combos to carregarItens. carregarListaFiltro
 * clears FiltroEM.ListEM, then checks the combos from subgroup up to department and stops at the
 * first one that carregarListaFiltroItem accepts.
 */
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Model.Business.Entity.Estoque.EM;
using Market.Model.Entity.Estoque.EM;
using Market.Model.Search;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Market.Base.Forms.View.UserControls.Filtro.Personalizado
{
    public partial class ucFiltroEM : ucFiltroGeral
    {
        /// <summary>
        /// Rows of every level loaded so far, appended in call order. It is null until
        /// IniciaFiltroEM runs, so calling carregarEM before that would throw.
        /// </summary>
        List<EMReduzida> listEM;
        /// <summary>
        /// Each flag is set once its level's rows are in listEM, so repeated Carregar* calls don't
        /// append the same rows twice. Only IniciaFiltroEM resets the flags, together with the
        /// list.
        /// </summary>
        bool secaoCarregada;
        bool grupoCarregado;
        bool subgrupoCarregado;

        /// <summary>
        /// The caller must assign this before calling carregarListaFiltro, which writes to its
        /// ListEM without a null check.
        /// </summary>
        public ConsultaFiltroEM FiltroEM;
        public ucFiltroEM()
        {
            InitializeComponent();
        }

        public void IniciaFiltroEM()
        {
            secaoCarregada = false;
            grupoCarregado = false;
            subgrupoCarregado = false;

            listEM = null;
            listEM = new List<EMReduzida>();

            // Lower levels are not fetched here; each waits until its Carregar* method is first
            // called.
            carregarEM(depto: true);

        }

        public override void AtualizarUC()
        {
            base.AtualizarUC();
        }

        string txtCmbDepto = string.Empty;
        string txtCmbSecao = string.Empty;
        string txtCmbGrupo = string.Empty;
        string txtCmbSubGrupo = string.Empty;

        public void CarregarSecao()
        {
            if (!secaoCarregada) {
                carregarEM(secao: true);
                secaoCarregada = true;
            }
            // A new section choice invalidates the group and subgroup below it, so their text is
            // cleared.
            cmbGrupo.Text = string.Empty;
            cmbSubGrupo.Text = string.Empty;

            carregarItens(cmbDepto, cmbSecao);

        }

        public void carregarListaFiltro()
        {
            FiltroEM.ListEM = null;

            // Checks the most specific level first, so a chosen subgroup takes precedence over its
            // group, section or department.
            if (carregarListaFiltroItem(cmbSubGrupo)) return;
            if (carregarListaFiltroItem(cmbGrupo)) return;
            if (carregarListaFiltroItem(cmbSecao)) return;
            if (carregarListaFiltroItem(cmbDepto)) return;
        }

        public bool carregarListaFiltroItem(Componentes.SELRANEXCombo.MComboBox cmb)
        {
            return false;
        }

        private void carregarItens(Componentes.SELRANEXCombo.MComboBox cmbSuperior, Componentes.SELRANEXCombo.MComboBox cmbPrincipal)
        {
        }

        public void CarregarGrupo()
        {
            if (!grupoCarregado) { 
                carregarEM(grupo: true);
                grupoCarregado = true;
            }
            cmbSubGrupo.Text = string.Empty;
            carregarItens(cmbSecao, cmbGrupo);
        }

        public void CarregarSubGrupo()
        {
            if (!subgrupoCarregado)
            {
                carregarEM(subgrupo: true);
                subgrupoCarregado = true;
            }
            carregarItens(cmbGrupo, cmbSubGrupo);
        }

        private void carregarEM(bool depto = false, bool secao = false, bool grupo = false, bool subgrupo = false)
        {
            // A null result from the business layer is treated as no rows, so the loop adds
            // nothing instead of failing.
            foreach (EMReduzida e in BusinessEMReduzida.GetEMsReduzida(depto,secao,grupo,subgrupo,Controller.DBConnection.Value.DefaultConnection) ?? new List<EMReduzida>())
            {
                listEM.Add(e);
            }
        }

        private void cmbDepto_Click(object sender, EventArgs e)
        {
            // Stores the text the combo shows at the moment it is clicked; the other three click
            // handlers do the same for their combos.
            txtCmbDepto = cmbDepto.Text;
        }

        private void cmbSecao_Click(object sender, EventArgs e)
        {
            txtCmbSecao = cmbSecao.Text;
        }

        private void cmbGrupo_Click(object sender, EventArgs e)
        {
            txtCmbGrupo = cmbGrupo.Text;
        }

        private void cmbSubGrupo_Click(object sender, EventArgs e)
        {
            txtCmbSubGrupo = cmbSubGrupo.Text;
        }

        private void cmbDepto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // With no department chosen, Enter sends four Tab keystrokes, moving focus four
                // stops forward in tab order; otherwise focus goes straight to the section combo.
                if (cmbDepto.Text == string.Empty)
                {
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    cmbSecao.Focus();
                }
                // Marks Enter as handled so the combo does not also process the key.
                e.Handled = true;
            }
        }
    }
}
