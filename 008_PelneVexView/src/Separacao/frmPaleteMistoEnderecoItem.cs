/*
 * Checks the operator's scan at one pick location and then picks one item onto the mixed pallet.
 * The item comes from ParamsForm.Obj, the target pallet from ParamsForm.Nivel1Obj and the cell
 * from ParamsFormNivel2.Nivel2Obj. depoisDeIniciarFormulario shows the item's address and, when a
 * pallet scan is needed, retitles the input. depoisDeCapturar validates the scan against the
 * pallet or the cell and calls SeparacaoFrmUtil.SepararItemPaleteMisto, leaving its result in
 * RetornoForm for the caller. The "Encerrar PL" button closes the pallet and returns Encerrar
 * instead.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Separacao;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;

namespace PelneVex.View.Separacao
{
    public partial class frmPaleteMistoEnderecoItem : frmBaseCollectorCapturaCdBarraNivel2
    {

        private Celula getCelula()
        {
            return (Celula)this.ParamsFormNivel2.Nivel2Obj;
        }

        private Separar getSeparar()
        {
            return (Separar)this.ParamsForm.Obj;
        }

        private Palete getPaleteSeparacao()
        {
            return (Palete)this.ParamsForm.Nivel1Obj;
        }

        /// <summary>
        /// Only box and product items carry an address pallet; any other Separar type, or one with
        /// no pallet set, yields null.
        /// </summary>
        private Market.Model.Lookup.WMS.Cadastro.LookupPalete getPaleteEndereco()
        {
            Market.Model.Lookup.WMS.Cadastro.LookupPalete lkPalete = null;

            if (getSeparar() is SepararCaixa)
            {
                lkPalete = (getSeparar() as SepararCaixa).Palete;
            }
            else if (getSeparar() is SepararProduto)
            {
                lkPalete = (getSeparar() as SepararProduto).Palete;
            }

            return lkPalete;
        }

        /// <summary>
        /// A pallet scan replaces the cell scan only for a stored pallet above hand reach; if the
        /// constant were 2, level 3 would ask for the pallet and level 2 for the cell.
        /// </summary>
        public bool capturarCdBarraPalete()
        {
            // está na separação de pl misto
            return getPaleteEndereco() != null && getSeparar().Nivel > PelneVex.Controller.MWMSCons.NIVEL_MAXIMO_PALETE_ALCANCE_MAOS;
        }

        public frmPaleteMistoEnderecoItem()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            if (capturarCdBarraPalete())
            {
                // A mismatch shows the expected pallet code and returns without picking, so the
                // form stays open for another scan.
                if (!getPaleteEndereco().Value.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Erro("PALETE INCORRETO", "Localize o palete " + getPaleteEndereco().Codigo.ToString() +  ".");
                    return;
                }
            }
            else if (!getCelula().ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("LOCAL INCORRETO", "Confira o endereço novamente.");
                return;
            }

            // Reached only after the pallet or cell barcode matched, so nothing is picked from a
            // wrong location.
            this.RetornoForm = SeparacaoFrmUtil.SepararItemPaleteMisto(getSeparar(), getPaleteSeparacao());

            // On Erro or Nenhum the form stays open so the operator can scan again; any
            // other result closes it and goes back to the caller.
            if (this.RetornoForm.Tipo != TipoRetornoColetor.Erro &&
                this.RetornoForm.Tipo != TipoRetornoColetor.Nenhum)
            {
                this.Close();
            }

        }

        protected override void depoisDeIniciarFormulario()
        {
            ucEnderecoPalete.SetEnderecoCelula(getSeparar().Rua, getSeparar().Nivel, getSeparar().Coluna, getSeparar().Lado);

            // Same test as in depoisDeCapturar, so the title matches the barcode that will be
            // checked.
            if (capturarCdBarraPalete())
            {
                this.lblTituloInferior.Text = "PALETE";
            }

        }

        private void btnEncerrarSeparacaoPL_Click(object sender, EventArgs e)
        {
            // When the pallet is closed, returning Encerrar ends the caller's item loop.
            if (SeparacaoFrmUtil.EncerrarPaleteSeparacao(getPaleteSeparacao(), getSeparar().Separacao))
            {
                this.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;

                this.Close();
            }
        }



    }
}
