/*
 * Code-behind for the cell registration form, built on a collector registration base form. The
 * constructor registers the areas grid as a detail list bound to the cell's AreasArmazenamento
 * member. The overrides hook into the base form's edit cycle. The cell being edited is the base's
 * dado, read through getCelula. The button handlers pick a sector or storage type on a lookup
 * screen and store the choice as a lookup on the cell. Adding an area needs a sector first,
 * because the area search is filtered by that sector.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static PelneVex.Controller.MWMS;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector.UserControls.Base;
using Market.Base.Forms.Functions;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmCadastroCelula : Market.Base.Forms.ViewCollector.frmBaseCollectorCadastro
    {

        // Exemplo Get
        private Celula getCelula()
        {
            // The cast assumes dado holds the instance created by criarInstanciaDado; any other
            // type there throws InvalidCastException.
            return (Celula)dado;
        }

        public frmCadastroCelula()
        {
            InitializeComponent();

            // Definição dos detalhes
            Market.Base.Forms.Functions.Forms.DetalheBaseColetorCadastro detalheXXXX = new Market.Base.Forms.Functions.Forms.DetalheBaseColetorCadastro();
            detalheXXXX.UserControlDetalhe = ucDetalheAreas;
            detalheXXXX.DataMember = "AreasArmazenamento";
            detalheXXXX.Insere = true;
            detalheXXXX.Exclui = true;
            detalheXXXX.AtributoColunasAtivas = new string[] { "AreaArmazenamento" };
            // Insere and Exclui enable adding and removing rows in the grid, and AreaArmazenamento
            // is the only attribute given as an active column.
            base.AdicionaDetalhe(detalheXXXX);

        }



        #region .: Métodos Customizados :.

        protected override void depoisDePrepararAlteracao()
        {
            base.depoisDePrepararAlteracao();

            // Runs after the base has prepared the edit, so the loaded cell's Rua, Nivel, Coluna
            // and Lado are passed to the address control.
            ucEnderecoCelula.SetEnderecoCelula(getCelula().Rua, getCelula().Nivel, getCelula().Coluna, getCelula().Lado);
        }

        protected override bool gravarAtributosDetalhes()
        {
            // Reports success without extra work, because area rows are added and removed through
            // the detail handlers below.
            return true;
        }

        protected override Market.Model.Entity.IBaseDado criarInstanciaDado()
        {
            return new Celula();
        }

        #endregion


        #region .: eventos :.
        
        private void ucDetalheAreas_SELRANEX_InserindoDetalhe(object sender, CollectorDetailEventArgs e)
        {
            // The areas are those of the cell's sector: with the sector cleared there is none to list.
            if (getCelula().Setor == null)
            {
                MsgC.Informa("ATENÇÃO", "Informe o setor da célula antes das áreas.");
                return;
            }
            // The search only offers areas of the cell's sector, identified by Setor.Value.
            RetornoFrmColetor retorno = ShowFrm.ConsultaAreaArmazenamento(getCelula().Setor.Value);

            if (retorno.Tipo == TipoRetornoColetor.Selecionar)
            {
                if( retorno.ObjRetorno != null )
                {
                    Market.Model.Entity.WMS.Cadastro.AreaArmazenamento areaArmazenamento = (Market.Model.Entity.WMS.Cadastro.AreaArmazenamento)retorno.ObjRetorno;

                    Market.Model.Entity.WMS.Cadastro.CelulaAreaArmazenamento cAreaArmazenamento = new Market.Model.Entity.WMS.Cadastro.CelulaAreaArmazenamento();
                    cAreaArmazenamento.Celula = getCelula();
                    cAreaArmazenamento.AreaArmazenamento = new Market.Model.Lookup.Contabilidade.Cadastro.LookupAreaArmazenamento();
                    // The link holds a lookup keyed by the chosen area's Codigo, not the area
                    // object itself.
                    cAreaArmazenamento.AreaArmazenamento.SetLookup(areaArmazenamento.Codigo.Value);

                    bool achouItem = false;

                    // Duplicate check by area code. With rows for codes 3 and 7, picking 7 sets
                    // achouItem true on the second row and breaks, so nothing is added. Picking 5
                    // leaves it false after the last row, so the row is added. An empty list skips
                    // the loop and always adds.
                    foreach (object item in ucDetalheAreas.bdsDetalhe.List)
                    {
                        achouItem = ((item as CelulaAreaArmazenamento).AreaArmazenamento.Codigo == cAreaArmazenamento.AreaArmazenamento.Codigo);

                        if (achouItem)
                        {
                            break;
                        }
                    }

                    if (!achouItem)
                    {
                        ucDetalheAreas.AdicionarDetalhe(cAreaArmazenamento);
                    }

                }
            }


        }

        private void ucDetalheAreas_SELRANEX_ExcluindoDetalhe(object sender, CollectorDetailEventArgs e)
        {
            ucDetalheAreas.ExcluirDetalhe(e.ObjDetalhe);

        }

        private void btnConsSetor_Click(object sender, EventArgs e)
        {
            RetornoFrmColetor retorno = ShowFrm.ConsultaSetor();

            if (retorno.Tipo == TipoRetornoColetor.Selecionar)
            {
                if (retorno.ObjRetorno != null)
                {
                    getCelula().Setor = new Market.Model.Lookup.WMS.Cadastro.LookupSetor();
                    getCelula().Setor.SetLookup((retorno.ObjRetorno as Market.Model.Entity.WMS.Cadastro.Setor).Codigo);
                    // Shows at once the description that comes with the new sector lookup in the
                    // read-only text box.
                    dsSetorMTextBox.Text = getCelula().DsSetor;

                }
            }

        }

        private void btnLimparSetor_Click(object sender, EventArgs e)
        {
            // With Setor null, later attempts to add areas stop with the notice above.
            getCelula().Setor = null;
        }

        private void btnConsArmto_Click(object sender, EventArgs e)
        {
            RetornoFrmColetor retorno = ShowFrm.ConsultaTipoArmazenamento();

            if (retorno.Tipo == TipoRetornoColetor.Selecionar)
            {
                if (retorno.ObjRetorno != null)
                {
                    getCelula().TipoArmazenamento = new Market.Model.Lookup.WMS.Cadastro.LookupTipoArmazenamento();
                    getCelula().TipoArmazenamento.SetLookup((retorno.ObjRetorno as Market.Model.Entity.WMS.Cadastro.TipoArmazenamento).Codigo);
                    // Shows at once the description that comes with the new storage type lookup in
                    // the read-only text box.
                    dsTipoArmazenamentoMTextBox.Text = getCelula().DsTipoArmazenamento;

                }
            }
        }

        private void btnLimparArmto_Click(object sender, EventArgs e)
        {
            getCelula().TipoArmazenamento = null;
        }

        #endregion

    }


}
