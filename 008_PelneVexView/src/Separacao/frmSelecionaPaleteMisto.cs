/*
 * Takes the scan of the mixed pallet that receives picks for the Separacao in
 * ParamsForm.Nivel1Obj, then works through its pending items in batches. After loading and
 * validating the pallet, depoisDeCapturar fetches items for the current sector and user. Each item
 * is picked either directly, when it sits in the cell just handled, or through
 * ShowFrm.SepararPaleteMistoEnderecoItem. The run stops on the first result other than Concluir or
 * NaoLocalizado. When no items remain it offers to close the pallet. The "Último PL" label shows
 * the operator's pallet code from BusinessSeparar, and clicking it opens that pallet's item query.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Separacao;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using static PelneVex.Controller.MWMS;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;

namespace PelneVex.View.Separacao
{
    public partial class frmSelecionaPaleteMisto : frmBaseCollectorCapturaCdBarraNivel1
    {

        /// <summary>
        /// Pallet from the latest scan; the pick loop and the close step both use it.
        /// </summary>
        Palete paleteSeparacao = null;

        /// <summary>
        /// Batch size passed to GetListSeparar on each fetch.
        /// </summary>
        const int NUMERO_ITENS_SEPARACAO = 5;

        /// <summary>
        /// Operator's current pallet code, null when there is none; lblUltimoPalete_Click reads it.
        /// </summary>
        long? cdPaleteSeparacaoOperador = null;

        private Market.Model.Entity.WMS.Separacao.Separacao getSeparacao()
        {
            return (Market.Model.Entity.WMS.Separacao.Separacao)this.ParamsForm.Nivel1Obj;

        }

        public frmSelecionaPaleteMisto()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            atualizaSituacaoInfoUltimoPL();
        }

        /// <summary>
        /// Runs at start and after each pick run. The labels start hidden and are shown only when a
        /// code is returned.
        /// </summary>
        private void atualizaSituacaoInfoUltimoPL()

        {
            cdPaleteSeparacaoOperador = BusinessSeparar.GetCdPaleteSeparacaoOperador(getSeparacao().Codigo.Value,
                UsuarioLogado.Value.Codigo.Value);

            if (cdPaleteSeparacaoOperador.HasValue)
            {
                this.lblTituloUltimoPalete.Visible = true;
                this.lblUltimoPalete.Visible = true;
                this.lblUltimoPalete.Text = cdPaleteSeparacaoOperador.ToString();
            }

        }

        protected override void depoisDeCapturar()
        {
            paleteSeparacao = new Palete() { Codigo = this.Codigo };

            // Load returning false means no pallet has the scanned code.
            if (!BaseDadoHelper.Load(paleteSeparacao))
            {
                MsgC.Erro("NÃO LOCALIZADO", "Não foi localizado um palete com este código de barra.");
                return;
            }

            // A pallet with that code exists, but the full barcode must also match it.
            if (!paleteSeparacao.ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("CD. INCORRETO", "Código de barra inválido para um palete.");
                return;
            }

            try
            {
                // Rule violations arrive as BusinessException; the message is shown and the
                // capture ends with no picking.
                BusinessSeparar.PaleteValidoParaSeparacaoMista(getSeparacao(), paleteSeparacao,
                    UsuarioLogado.Value);
            }
            catch (Market.Model.Business.BusinessException ex)
            {
                MsgC.Erro(ex);
                return;
            }

            // Stays -1 unless the pallet has a sector with a code above 0.
            int cdSetor = -1;

            if (paleteSeparacao.Setor != null)
            {
                if (paleteSeparacao.Setor.Codigo.Value > 0)
                {
                    cdSetor = paleteSeparacao.Setor.Codigo.Value;
                }
            }

            List<Separar> lstSeparacao = null;

            RetornoFrmColetor retornoSeparacao = null;

            // Kept across batches, so a new batch can continue in the same cell without another
            // location scan.
            long? cdUltimaCelulaSepararBipada = null;

            // Fetches batches until an item gives a result other than Concluir (picked) or
            // NaoLocalizado (not found), or until nothing is left.
            while (true)
            {
                lstSeparacao = BusinessSeparar.GetListSeparar(getSeparacao(), cdSetor,
                    UsuarioLogado.Value.Codigo.Value, TipoItemSeparacao.PaleteMisto, NUMERO_ITENS_SEPARACAO, getDefaultConnection());

                // Null or empty means nothing is left. If the operator closes the pallet the
                // caller gets Encerrar; otherwise the loop ends.
                if (lstSeparacao == null || lstSeparacao.Count == 0)
                {
                    MsgC.Informa("CONCLUÍDO", "Todos os itens da separação foram coletados.");

                    if (SeparacaoFrmUtil.EncerrarPaleteSeparacao(paleteSeparacao, getSeparacao()))
                    {
                        this.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;

                        this.Close();
                        return;
                    }

                    break;
                }

                foreach (Separar sep in lstSeparacao)
                {
                    // atualiza os setores que estão sendo localizados
                    cdSetor = sep.CdSetor;

                    // When the item is in the cell just handled, it is picked directly without
                    // asking for the location again. The cell is only recorded after a Concluir
                    // or NaoLocalizado result, because any other result leaves the loop first.
                    if (cdUltimaCelulaSepararBipada.HasValue)
                    {
                        if (cdUltimaCelulaSepararBipada.Value == sep.CdCelula)
                        {
                            retornoSeparacao = SeparacaoFrmUtil.SepararItemPaleteMisto(sep, paleteSeparacao);
                        }
                        else
                        {
                            retornoSeparacao = ShowFrm.SepararPaleteMistoEnderecoItem(paleteSeparacao, sep);
                        }
                    }
                    else
                    {
                        retornoSeparacao = ShowFrm.SepararPaleteMistoEnderecoItem(paleteSeparacao, sep);
                    }

                    

                    if (retornoSeparacao.Tipo != TipoRetornoColetor.Concluir &&
                        retornoSeparacao.Tipo != TipoRetornoColetor.NaoLocalizado)
                    {
                        break;
                    }
                    cdUltimaCelulaSepararBipada = sep.CdCelula;
                }

                // A result other than Concluir or NaoLocalizado ends the fetching.
                if (retornoSeparacao != null &&
                    retornoSeparacao.Tipo != TipoRetornoColetor.Concluir &&
                    retornoSeparacao.Tipo != TipoRetornoColetor.NaoLocalizado)
                {
                    break;
                }

                // Only the list is reset; retornoSeparacao keeps the last item's result for the
                // code after the loop.
                lstSeparacao.Clear();
            }

            // Null only when the first fetch found nothing and the pallet was not closed, because
            // every item processed assigns a result.
            if (retornoSeparacao == null)
            {
                return;
            }

            this.RetornoForm = retornoSeparacao;

            // Only Cancelar closes this form. Any other result, such as Concluir left over after
            // the items ran out, keeps it open for the next pallet scan with the label refreshed.
            if (retornoSeparacao.Tipo == TipoRetornoColetor.Cancelar)
            {
                this.Close();
                return;
            }

            atualizaSituacaoInfoUltimoPL();
        }

        private void lblUltimoPalete_Click(object sender, EventArgs e)
        {
            if (cdPaleteSeparacaoOperador.HasValue)
            {
                Palete p = new Palete();
                p.Codigo = cdPaleteSeparacaoOperador;
                // The query opens only when the stored code still loads a pallet.
                if (BaseDadoHelper.Load(p))
                {
                    ShowFrm.ConsultaPaleteItensSeparacao(p, MenuForm);
                }
            }
        }


    }
}
