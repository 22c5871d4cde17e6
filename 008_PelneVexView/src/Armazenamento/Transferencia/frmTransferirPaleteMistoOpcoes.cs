/*
 * Menu of four actions for a mixed pallet. Each click handler reads the shared
 * TransferenciaPosicaoPaleteMisto passed in through ParamsForm.Obj, sets its TipoProcesso, and
 * opens the next form with that same object. Both add buttons set AdicionandoItem and both
 * transfer buttons set TransferindoItem.
 */
using PelneVex.Controller;
using System;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Base.Forms.Functions.Forms;

namespace PelneVex.View.Armazenamento.Transferencia
{
    public partial class frmTransferirPaleteMistoOpcoes : frmBaseCollectorCapturaCdBarraNivel2
    {
        public frmTransferirPaleteMistoOpcoes()
        {
            InitializeComponent();
        }

        private void btnAddCaixa_Click(object sender, EventArgs e)
        {
            GetTransferenciaPosicaoPaleteMisto().TipoProcesso = TipoProcessoTransferencia.AdicionandoItem;
            MWMS.ShowFrm.TransferenciaPaleteMistoAddCaixa(GetTransferenciaPosicaoPaleteMisto());
        }

        private void btnAddProduto_Click(object sender, EventArgs e)
        {
            // The product form is opened both here and by btnTransProduto_Click, and the
            // TipoProcesso set just before each call is what differs between them.
            GetTransferenciaPosicaoPaleteMisto().TipoProcesso = TipoProcessoTransferencia.AdicionandoItem;
            MWMS.ShowFrm.TransferenciaPaleteMistoProduto(GetTransferenciaPosicaoPaleteMisto());
        }

        private TransferenciaPosicaoPaleteMisto GetTransferenciaPosicaoPaleteMisto()
        {
            // A null Obj casts to null and then fails when a handler sets TipoProcesso, and an
            // object of another type throws InvalidCastException.
            return (TransferenciaPosicaoPaleteMisto)this.ParamsForm.Obj;
        }

        private void btnTransCaixa_Click(object sender, EventArgs e)
        {
            GetTransferenciaPosicaoPaleteMisto().TipoProcesso = TipoProcessoTransferencia.TransferindoItem;
            MWMS.ShowFrm.TransferenciaPaleteMistoTransCaixa(GetTransferenciaPosicaoPaleteMisto());
        }

        private void btnTransProduto_Click(object sender, EventArgs e)
        {
            GetTransferenciaPosicaoPaleteMisto().TipoProcesso = TipoProcessoTransferencia.TransferindoItem;
            MWMS.ShowFrm.TransferenciaPaleteMistoProduto(GetTransferenciaPosicaoPaleteMisto());
        }
    }
}
