/*
 * Edits one product-per-warehouse record on a collector-style form. The base form holds the record
 * in dado, and the designer-bound fields read and write its properties. The constructor registers
 * two detail grids with the base: storage areas and barcodes. Lookup buttons open query forms
 * through ShowFrm, replace the matching lookup property on the record and copy its description
 * into a read-only box; each clear button sets that property to null. Both grid insert handlers
 * skip entries already present, and validaGravacao adds a storage-type check after the base
 * validation.
 */
using System;
using System.Windows.Forms;
using static PelneVex.Controller.MWMS;
using Market.Base.Forms.ViewCollector.UserControls;
using Market.Model.Entity;
using Market.Base.Forms.ViewCollector.UserControls.Base;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity.Sistema.Acesso;
using Market.Base.Forms.Functions;

namespace PelneVex.View.Manutencao.Cadastro
{
    public partial class frmCadastroProdutoDeposito : Market.Base.Forms.ViewCollector.frmBaseCollectorCadastro
    {
        /// <summary>
        /// Every handler reaches the record through this cast, so the form works only while the
        /// base holds a ProdutoDeposito, the type that criarInstanciaDado creates.
        /// </summary>
        private ProdutoDeposito getProdutoDeposito()
        {
            return ((ProdutoDeposito)(this.dado));
        }

        public frmCadastroProdutoDeposito()
        {
            this.InitializeComponent();

            // Areas grid: it binds to the record's AreasArmazenamento list, allows both insert and
            // delete, and shows only the AreaArmazenamento column.
            Market.Base.Forms.Functions.Forms.DetalheBaseColetorCadastro d = new Market.Base.Forms.Functions.Forms.DetalheBaseColetorCadastro();
            d.UserControlDetalhe = this.ucDetalheAreas;
            d.DataMember = "AreasArmazenamento";
            d.Insere = true;
            d.Exclui = true;
            d.AtributoColunasAtivas = new string[] {
                    "AreaArmazenamento"};

            this.AdicionaDetalhe(d);

            // Barcodes grid: it binds to CodigosBarras with Insere set and Exclui not set here,
            // and shows the CodigoBarras and Caixa columns.
            d = new Market.Base.Forms.Functions.Forms.DetalheBaseColetorCadastro();
            d.UserControlDetalhe = this.ucCollectorDetalheCdBarras;
            d.DataMember = "CodigosBarras";
            d.Insere = true;
            d.AtributoColunasAtivas = new string[] {
                    "CodigoBarras", 
                    "Caixa"};

            this.AdicionaDetalhe(d);
        }

        protected override bool gravarAtributosDetalhes()
        {
            return true;
        }

        protected override Market.Model.Entity.IBaseDado criarInstanciaDado()
        {
            // The base calls this when it needs a blank record, which keeps the cast in
            // getProdutoDeposito valid for new entries.
            return new Market.Model.Entity.WMS.Cadastro.ProdutoDeposito();
        }

        protected override void depoisDePrepararInsercaoAlteracao()
        {
            // The base preparation runs first. The warehouse box is not data-bound, so it is
            // filled here on each preparation from the logged-in user's warehouse as
            // code-dash-name, e.g. code 3 and name Central give "3-Central".
            base.depoisDePrepararInsercaoAlteracao();

            //--Campos da interface do controle em tela

            this.txtDsDeposito.Text = Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Codigo.ToString() + "-" + Market.Model.Entity.Sistema.Acesso.UsuarioLogado.Value.Deposito.Nome;
        }

        private void ucDetalheAreas_SELRANEX_InserindoDetalhe(object sender, Market.Base.Forms.ViewCollector.UserControls.Base.CollectorDetailEventArgs e)
        {
            // The lookup is filtered by the product's sector: with the sector cleared there is none to list.
            if (this.getProdutoDeposito().Setor == null)
            {
                MsgC.Informa("ATENÇÃO", "Informe o setor do produto antes das áreas.");
                return;
            }
            // The sector lookup's Value is the key passed to the area query.
            RetornoFrmColetor retorno = ShowFrm.ConsultaAreaArmazenamento(this.getProdutoDeposito().Setor.Value);

            if ((retorno.Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Selecionar) && (retorno.ObjRetorno != null))
            {
                AreaArmazenamento area = ((AreaArmazenamento)(retorno.ObjRetorno));

                ProdutoDepositoAreaArmazenamento areaAdicionar = new ProdutoDepositoAreaArmazenamento();
                areaAdicionar.ProdutoDeposito = this.getProdutoDeposito();
                areaAdicionar.AreaArmazenamento = new Market.Model.Lookup.Contabilidade.Cadastro.LookupAreaArmazenamento();
                // The new row holds only the chosen area's code, plus a link back to this record
                // so that it belongs to the product being edited.
                areaAdicionar.AreaArmazenamento.SetLookup(area.Codigo.Value);

                bool repetido = false;
                // Rows already in the grid are compared by area code. Choosing an area that is
                // already listed drops it with no message.
                foreach (Market.Model.Entity.WMS.Cadastro.ProdutoDepositoAreaArmazenamento item in this.ucDetalheAreas.bdsDetalhe.List)
                {
                    if (item.AreaArmazenamento.Codigo == areaAdicionar.AreaArmazenamento.Codigo)
                    {
                        repetido = true;
                        break;
                    }
                }

                if (!repetido)
                    this.ucDetalheAreas.AdicionarDetalhe(areaAdicionar);
            }
        }

        private void ucDetalheAreas_SELRANEX_ExcluindoDetalhe(object sender, Market.Base.Forms.ViewCollector.UserControls.Base.CollectorDetailEventArgs e)
        {
            // The grid passes the row to remove in e.ObjDetalhe.
            this.ucDetalheAreas.ExcluirDetalhe(e.ObjDetalhe);
        }

        protected override bool validaGravacao()
        {
            // The base checks run first. The storage-type check below can only turn a pass into a
            // refusal, never the reverse.
            bool retorno = base.validaGravacao();

            if (retorno)
            {
                // Saving is refused while the storage type is empty or its code is 99, even when
                // the base validation passes. An explicit storage type must be chosen first.
                if (this.getProdutoDeposito().TipoArmazenamento == null || this.getProdutoDeposito().TipoArmazenamento.Codigo == 99)
                {
                    retorno = false;
                    MsgC.Alerta("CADASTRO", "Informe um tipo de armazenamento válido para esse produto e revise as demais informações do cadastro.");
                }
            }

            return retorno;
        }

        private void btnConsSetor_Click(object sender, EventArgs e)
        {
            RetornoFrmColetor retorno = ShowFrm.ConsultaSetor();

            if ((retorno.Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Selecionar) && (retorno.ObjRetorno != null))
            {
                // A new lookup object replaces the old one and SetLookup loads it by code. DsSetor
                // is then written into the box directly so that the description shows at once.
                this.getProdutoDeposito().Setor = new Market.Model.Lookup.WMS.Cadastro.LookupSetor();
                this.getProdutoDeposito().Setor.SetLookup(((Setor)(retorno.ObjRetorno)).Codigo);
                this.dsSetorMTextBox.Text = this.getProdutoDeposito().DsSetor;
            }
        }

        private void btnLimparSetor_Click(object sender, EventArgs e)
        {
            // Only the property is cleared, and the box text is left as it was. With no sector,
            // the area insert handler refuses to open its query.
            this.getProdutoDeposito().Setor = null;
        }

        private void btnConsArmto_Click(object sender, EventArgs e)
        {
            RetornoFrmColetor retorno = ShowFrm.ConsultaTipoArmazenamento();

            if ((retorno.Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Selecionar) && (retorno.ObjRetorno != null))
            {
                // The storage type follows the same pattern as the sector. Clearing it with the
                // button beside it makes validaGravacao refuse to save.
                this.getProdutoDeposito().TipoArmazenamento = new Market.Model.Lookup.WMS.Cadastro.LookupTipoArmazenamento();
                this.getProdutoDeposito().TipoArmazenamento.SetLookup(((TipoArmazenamento)(retorno.ObjRetorno)).Codigo);
                this.dsTipoArmazenamentoMTextBox.Text = this.getProdutoDeposito().DsTipoArmazenamento;
            }
        }

        private void btnLimparArmto_Click(object sender, EventArgs e)
        {
            this.getProdutoDeposito().TipoArmazenamento = null;
        }

        private void btnConsTE_Click(object sender, EventArgs e)
        {
            RetornoFrmColetor retorno = ShowFrm.ConsultaUnidadeCompra();

            if ((retorno.Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Selecionar) && (retorno.ObjRetorno != null))
            {
                this.getProdutoDeposito().TE = new Market.Model.Lookup.Estoque.Produto.LookupUnidadeCompra();
                // Units of purchase are keyed by their Sigla, not by a numeric code.
                this.getProdutoDeposito().TE.SetLookup(((Market.Model.Entity.Estoque.Cadastro.UnidadeCompra)(retorno.ObjRetorno)).Sigla);
                this.txtTE.Text = this.getProdutoDeposito().DsTE;
            }
        }

        private void btnLimparTE_Click(object sender, EventArgs e)
        {
            this.getProdutoDeposito().TE = null;
        }

        private void ucCollectorDetalheCdBarras_SELRANEX_InserindoDetalhe(object sender, CollectorDetailEventArgs e)
        {
            // The dialog fills cdNovo in place through frm.Item. Its TipoRetorno is read inside
            // the try, before the finally disposes the form.
            frmInformeCodigoBarras frm = new frmInformeCodigoBarras();
            TipoRetornoInformeCodigoBarras tipo = TipoRetornoInformeCodigoBarras.Nenhum;
            ProdutoDepositoCodigoBarras cdNovo = new ProdutoDepositoCodigoBarras();
            cdNovo.ProdutoDeposito = this.getProdutoDeposito();
            try
            {
                frm.Item = cdNovo;
                frm.ShowDialog();
                tipo = frm.TipoRetorno;
            }
            finally
            {
                frm.Dispose();
            }

            // Only a confirmed barcode that is not blank is added. Trim rejects a code made only
            // of spaces, but the untrimmed text is what gets stored and compared.
            if ((tipo == TipoRetornoInformeCodigoBarras.Confirmado) && (cdNovo.CodigoBarras.Trim() != string.Empty))
            {
                bool repetido = false;
                foreach (ProdutoDepositoCodigoBarras cdAntigo in this.ucCollectorDetalheCdBarras.bdsDetalhe.List)
                {
                    // string.Equals compares ordinally and is case-sensitive. The flag is
                    // reassigned on every pass, so the break is what stops a later row from
                    // overwriting a match with false.
                    repetido = cdAntigo.CodigoBarras.Equals(cdNovo.CodigoBarras);

                    if (repetido)
                        break;
                }

                if (!repetido)
                    this.ucCollectorDetalheCdBarras.AdicionarDetalhe(cdNovo);
            }
        }
    }
}
