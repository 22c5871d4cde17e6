/*
 * A handheld-collector screen for counting one cell of a warehouse inventory, reading the
 * inventory, cell, optional pallet and position from the parameters the base capture form holds.
 * On start it shows a strip with the position code, labelled PL for a pallet position or CX for a
 * box. Each scanned barcode is resolved to a depot product and opens the product counting screen
 * for the matching inventory cell. The box and close buttons open the box screen or close the
 * cell's count, and any Encerrar result closes this screen with Encerrar so the caller sees it
 * too.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using PelneVex.Controller;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Model.Business.Entity.WMS.Processo.Inventario;
using PelneVex.View.Recebimento;

namespace PelneVex.View.Manutencao.Inventario
{
    public partial class frmInventarioCelula : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        #region PROPRIEDADES

        private InventarioWMS getInventarioWMS()
        {
            // The level-1 object must be an InventarioWMS inside ParamsCapturaNivel1Coletor; any
            // other type makes the cast throw InvalidCastException.
            return (InventarioWMS)((ParamsCapturaNivel1Coletor)this.ParamsFormNivel2).Nivel1Obj;
        }

        private Celula getCelula()
        {
            return (Celula)this.ParamsFormNivel2.Nivel2Obj;
        }

        /// <summary>
        /// Yields null when the auxiliary object is absent or of another type, which makes the
        /// counting code fall back to the cell's own code.
        /// </summary>
        private Palete getPalete()
        {
            if (this.ParamsFormNivel2.Nivel2ObjAux == null || !(this.ParamsFormNivel2.Nivel2ObjAux is Palete)) return null;
            return (Palete)this.ParamsFormNivel2.Nivel2ObjAux;
        }

        private PosicaoDeposito getPosicaoDeposito()
        {
            return (PosicaoDeposito)this.ParamsFormNivel2.Obj;
        }

        #endregion

        public frmInventarioCelula()
        {
            InitializeComponent();
        }

        #region OVERRIDE

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            // A position type other than Palete or Caixa leaves the designer defaults, with
            // the panel and both labels hidden.
            if (this.getPosicaoDeposito().Tipo == TipoPosicaoDeposito.Palete)
            {
                this.pnlPalete.Visible = true;
                this.lblPL.Visible = true;
                this.lblDsPL.Visible = true;
                this.lblDsPL.Text = "PL:";
                this.lblPL.Text = this.getPosicaoDeposito().Codigo.ToString();
            }
            else if (this.getPosicaoDeposito().Tipo == TipoPosicaoDeposito.Caixa)
            {
                this.pnlPalete.Visible = true;
                this.lblPL.Visible = true;
                this.lblDsPL.Visible = true;
                this.lblDsPL.Text = "CX:";
                this.lblPL.Text = this.getPosicaoDeposito().Codigo.ToString();
                // In a box position the code shown is the box itself, so building another box is
                // not offered.
                this.btnMontarCaixa.Visible = false;
            }

        }

        protected override void depoisDeCapturar()
        {
            // The lookup uses the logged user's depot, the scanned barcode, and the cell's storage
            // type and sector; a null result skips the counting step and only resets the return
            // type below.
            ProdutoDeposito prod = RecebimentoFrmUtil.GetProdutoDepositoValido(UsuarioLogado.Value.Deposito.Codigo.Value, CodigoBarras, getCelula().TipoArmazenamento.Codigo, getCelula().Setor.Codigo);

            if (prod != null)
            {
                foreach (InventarioWMSCelula inventarioCelula in getInventarioWMS().Celulas)
                {
                    // The cell is compared through its PosicaoDeposito code, and only the first
                    // inventory cell with the same code is used.
                    if (inventarioCelula.Celula.Codigo == ((PosicaoDeposito)this.getCelula()).Codigo)
                    {
                        // The container code is the pallet's code when a pallet is set, otherwise
                        // the cell's; for example, with no pallet and cell code 15, both the cell
                        // argument and the container argument come from that same cell.
                        Market.Model.Entity.WMS.Processo.Inventario.InventarioWMSCelulaContado icc = Market.Model.Business.Entity.WMS.Processo.Inventario.BusinessInventarioWMSCelulaContado.CreateInventarioWMSCelulaContado(inventarioCelula, this.getPosicaoDeposito().Codigo.Value,
                            this.getPalete() == null ? ((PosicaoDeposito)this.getCelula()).Codigo : ((PosicaoDeposito)this.getPalete()).Codigo, prod.CdProdutoDeposito.Value);
                        // Only Encerrar from the product screen closes this one; any other result
                        // keeps scanning open.
                        RetornoFrmColetor ret = MWMS.ShowFrm.InventariarProduto(icc, CodigoBarras, CodigoBarrasCaixa);
                        if (ret.Tipo == TipoRetornoColetor.Encerrar)
                        {
                            this.RetornoForm.Tipo = ret.Tipo;
                            this.Close();
                            return;
                        }
                        // Stops after the matching cell whether or not the product screen was
                        // closed, so one scan opens at most one counting screen.
                        break;
                    }
                }
            }               
            
            // Runs on every scan that leaves this screen open.
            RetornoForm.Tipo = TipoRetornoColetor.Nenhum;
        }

        private void btnMontarCaixa_Click(object sender, EventArgs e)
        {
            this.montarCaixa();
        }

        private void montarCaixa()
        {
            RetornoFrmColetor ret = MWMS.ShowFrm.InventariarCaixaCelula(getInventarioWMS(), getCelula(), this.getPosicaoDeposito());

            // Any result other than Encerrar returns focus to the barcode capture so scanning can
            // go on.
            if (ret.Tipo == TipoRetornoColetor.Encerrar)
            {
                this.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }
            else
            {
                this.focarCaptura();
            }
        }

        private void btnEncerrar_Click(object sender, EventArgs e)
        {
            // A false result, from a declined prompt or a failed close, leaves this screen open.
            if (InventarioWMSUtil.EncerrarInventarioCelula(getInventarioWMS(), getCelula()))
            {
                this.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                this.Close();
            }

        }

        protected override void depoisDeConsultarNivel1(RetornoFrmColetor retornoConsulta)
        {
            // The lookup takes the cell code and the logged user's code; when it finds nothing,
            // this screen closes with Encerrar.
            if (BusinessInventarioWMS.GetInventarioWMS_Celula(((PosicaoDeposito)getCelula()).Codigo.Value, false, UsuarioLogado.Value.Codigo.Value) == null)
            {
                this.RetornoForm.Tipo = TipoRetornoColetor.Encerrar;
                Close();
            }
        }

        #endregion
    }

    public static class InventarioWMSUtil
    {
        /// <summary>
        /// Returns true only when the user confirms and the business call itself returns true. A
        /// BusinessException is shown to the user and gives false, while any other exception is
        /// passed on to the caller.
        /// </summary>
        public static bool EncerrarInventarioCelula(InventarioWMS inventarioWMS, Celula celula)
        {
            if (MsgC.Confirmar("ENCERRAR IV", "Encerrar a contagem da célula '" + celula.DescricaoEndereco + "'?"))
            {
                try
                {
                    return Market.Model.Business.Entity.WMS.Processo.Inventario.BusinessInventarioWMSCelula.EncerrarInventarioWMSCelula(inventarioWMS, celula);
                }
                catch (Market.Model.Business.BusinessException ex)
                {
                    MsgC.Erro(ex);
                    return false;
                }
            }
            return false;
        }
    }
}
