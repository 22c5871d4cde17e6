/*
 * Maps an entity type to the business class that handles it and returns a new instance on each
 * call. CreateBusiness compares typeObj against each supported entity type in turn and returns at
 * the first match. A type not listed, null included, falls through to BusinessDefault, which has
 * only the inherited behavior.
 */
using Market.Model.Entity.WMS.Cadastro;
using System;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Entity.WMS.Recebimento.ConferenciaCega;
using Market.Model.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Business.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Model.Business.Entity.WMS.Processo.MovimentoERP;
using Market.Model.Business.Entity.WMS.Armazenamento.Transferencia;
using Market.Model.Entity.WMS.Processo.Inventario;
using Market.Model.Business.Entity.WMS.Processo.Inventario;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Business.Entity.WMS.Cadastro;

namespace Market.Model.Business.Entity
{
    public class EntityFactory
    {
        /// <summary>
        /// Type equality is exact, so a subclass of a listed entity gets BusinessDefault unless it
        /// has its own line. Because matches are exact, the order of the checks does not change the
        /// result.
        /// </summary>
        public BaseBusinessEntity CreateBusiness(Type typeObj)
        {
            // Adding an entity means adding one line here. Without that line its Insert, Update
            // and the rest run with only the base validation.
            if (typeObj == typeof(DepositoTipoArmazenamento)) { return new BusinessDepositoTipoArmazenamento(); }
            if (typeObj == typeof(AreaArmazenamento)) { return new BusinessAreaArmazenamento(); }
            if (typeObj == typeof(CrossDockingItem)) { return new BusinessCrossDockingItem(); }
            if (typeObj == typeof(CargaEntradaConferenciaItem)) { return new BusinessCargaEntradaConferenciaItem(); }
            if (typeObj == typeof(MvtoERPItem)) { return new BusinessMvtoERPItem(); }

            // The mixed-pallet items, mixed pallet, pallet and position are distinct types, so
            // each needs its own line even though their names nest.
            if (typeObj == typeof(TransferenciaPosicaoPaleteMistoItemPR)) { return new BusinessTransferenciaPosicaoPaleteMistoItemPR(); }
            if (typeObj == typeof(TransferenciaPosicaoPaleteMistoItemCX)) { return new BusinessTransferenciaPosicaoPaleteMistoItemCX(); }
            if (typeObj == typeof(TransferenciaPosicaoPaleteMisto)) { return new BusinessTransferenciaPosicaoPaleteMisto(); }
            if (typeObj == typeof(TransferenciaPosicaoPalete)) { return new BusinessTransferenciaPosicaoPalete(); }
            if (typeObj == typeof(TransferenciaPosicao)) { return new BusinessTransferenciaPosicao(); }

            if (typeObj == typeof(InventarioWMSCelula)) { return new BusinessInventarioWMSCelula(); }
            if (typeObj == typeof(InventarioWMSCelulaContado)) { return new BusinessInventarioWMSCelulaContado(); }
            if (typeObj == typeof(InventarioWMS)) { return new BusinessInventarioWMS(); }
            if (typeObj == typeof(UsuarioLogado)) { return new BusinessUsuarioLogado(); }
            if (typeObj == typeof(Usuario)) { return new BusinessUsuario(); }
            if (typeObj == typeof(Palete)) { return new BusinessPalete(); }
            if (typeObj == typeof(Celula)) { return new BusinessCelula(); }
            if (typeObj == typeof(CelulaAreaArmazenamento)) { return new BusinessCelulaAreaArmazenamento(); }
            if (typeObj == typeof(Setor)) { return new BusinessSetor(); }
            if (typeObj == typeof(ProdutoDeposito)) { return new BusinessProdutoDeposito(); }
            // These entity namespaces are not imported above, hence the full names.
            // DestinoCargaItem maps to BusinessCargaDestinoItem, with the words in a different
            // order.
            if (typeObj == typeof(Market.Model.Entity.WMS.Expedicao.DestinoCargaItem)) { return new WMS.Expedicao.BusinessCargaDestinoItem(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Expedicao.CargaSaida)) { return new WMS.Expedicao.BusinessCargaSaida(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Ressuprimento.RessuprirPalete)) { return new WMS.Ressuprimento.BusinessRessuprirPalete(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Separacao.SepararProduto)) { return new WMS.Separacao.BusinessSepararProduto(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Separacao.SepararCaixa)) { return new WMS.Separacao.BusinessSepararCaixa(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Separacao.SepararPalete)) { return new WMS.Separacao.BusinessSepararPalete(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Separacao.Separar)) { return new WMS.Separacao.BusinessSeparar(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Armazenamento.PaleteArmazenarItensCelula)) { return new WMS.Armazenamento.BusinessPaleteArmazenarItensCelula(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Armazenamento.PaleteArmazenar)) { return new WMS.Armazenamento.BusinessPaleteArmazenar(); }
            if (typeObj == typeof(Market.Model.Entity.WMS.Recebimento.Enderecamento.SaldoDepositoEnderecar)) { return new WMS.Recebimento.Enderecamento.BusinessSaldoDepositoEnderecar(); }
            // Fallback for every unlisted type and for a null typeObj, so callers always get a
            // usable business object.
            return new BusinessDefault();
        }
    }
}
