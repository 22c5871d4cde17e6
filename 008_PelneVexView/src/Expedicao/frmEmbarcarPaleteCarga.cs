/*
 * Boards a scanned pallet onto the outbound load and destination chosen earlier, and closes once
 * nothing pending is left for that destination. The base capture form supplies Codigo and
 * CodigoBarras and then calls depoisDeCapturar. The load comes from ParamsForm.Nivel1Obj and the
 * destination from ParamsFormNivel2.Obj, so both must be set before the first scan.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Business.Entity.WMS.Expedicao;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Entity.WMS.Recebimento;
using System;
using System.Windows.Forms;

namespace PelneVex.View.Expedicao
{
    public partial class frmEmbarcarPaleteCarga : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        private CargaSaida getCarga()
        {
            return (CargaSaida)ParamsForm.Nivel1Obj;
        }
        private DestinoCarga getCargaDestino()
        {
            return (DestinoCarga)this.ParamsFormNivel2.Obj;
        }
        public frmEmbarcarPaleteCarga() 
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            Palete palete = new Palete();
            palete.Codigo = base.Codigo;
            if (palete.Load())
            {
                // The pallet must exist and its scanned barcode must match. Either failure shows
                // an error and returns before anything is persisted.
                if (!palete.ComparaCodigoBarras(base.CodigoBarras))
                {
                    MsgC.Erro("INVÁLIDO", "Código de barra inválido.");
                    return;
                }
            }
            else
            {
                MsgC.Erro("NÃO ENCONTRADO", "Palete não encontrado.");
                return;
            }
            DestinoCargaItem newItem = new DestinoCargaItem();
            newItem.CdCarga = getCarga().Codigo;
            newItem.CdDestino = getCargaDestino().Destino.Codigo;
            newItem.CdPalete = palete.Codigo.Value;
            newItem.CdUsuarioDeposito = UsuarioLogado.Value.Codigo;
            try
            {
                // Success needs Persist to return more than zero. A zero result leaves the form
                // open with no message at all.
                if (newItem.Persist() > 0)
                {
                    RetornoForm.Tipo = TipoRetornoColetor.Concluir;
                    MsgC.Informa("EMBARCADO", "Palete '" + palete.Codigo.Value.ToString() + "' embarcado na carga " + getCarga().Codigo.ToString() + " com destino a " + getCargaDestino().Destino.Descricao + "!");
                }
            }
            catch (Market.Model.Business.BusinessException bEx)
            {
                // Business errors are shown through their own overload, and any other exception
                // shows only its message. In both cases the form stays open for another scan.
                MsgC.Erro(bEx);
            }
            catch (Exception ex)
            {
                MsgC.Erro("ERRO", ex.Message);
            }

            // RetornoForm is only set to Concluir when Persist returns more than zero.
            if (this.RetornoForm.Tipo == TipoRetornoColetor.Concluir)
            {
                // Pending items are looked up by the load's store number and the destination code.
                // When none remain the operator is told and the form closes; otherwise it stays
                // open for the next pallet.
                if (!BusinessCargaDestinoItem.ExisteItensPendentesDestino(getCarga().Loja.Numero.Value, getCargaDestino().Destino.Codigo.Value))
                {
                    MsgC.Informa(getCargaDestino().DsDestino, "Todos os itens pendentes com este destino foram embarcados.");
                    this.Close();
                }
            }
        }
    }
}
