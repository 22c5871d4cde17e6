/*
 * Adds boxes to a mixed-pallet transfer, or moves boxes from it to a destination position.
 * Validate checks the parent transfer chain, the box and the depositing user. gravar then chooses
 * a database function by the parent's TipoProcesso. Insert, Update and Persist all call gravar,
 * while Load and Delete throw. The parent TransferenciaPosicaoPaleteMisto is expected to carry a
 * loaded transfer and an attached pallet, as GetTransferenciaPosicaoPaleteMisto produces when the
 * load succeeds; otherwise Validate rejects it.
 */
using System.Data;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;
namespace Market.Model.Business.Entity.WMS.Armazenamento.Transferencia
{
    public class BusinessTransferenciaPosicaoPaleteMistoItemCX : BaseBusinessEntity
    {
        /// <summary>
        /// Each null test guards the dereference in the next one. For example,
        /// TransferenciaPosicaoPaleteMisto is tested before its TransferenciaPosicao, and that
        /// before its Codigo. The first failure throws BusinessException. PosicaoDepositoDestino is
        /// not checked here because only the transfer branch of gravar needs it, and that branch
        /// checks it itself.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            TransferenciaPosicaoPaleteMistoItemCX vTransferenciaPosicaoPaleteMistoItemCX = (TransferenciaPosicaoPaleteMistoItemCX)dado;

            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto == null)
                throw new BusinessException("Atributo TransferenciaPosicaoPaleteMisto não foi informado.");
            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao == null)
                throw new BusinessException("Atributo TransferenciaPosicao não foi informado.");
            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo == null)
                throw new BusinessException("Atributo TransferenciaPosicao.Codigo não foi informado.");
            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.Palete == null)
                throw new BusinessException("Atributo Palete não foi informado.");
            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.Palete.Codigo == null)
                throw new BusinessException("Atributo Palete.Codigo não foi informado.");
            
            if (vTransferenciaPosicaoPaleteMistoItemCX.Caixa == null)
                throw new BusinessException("Atributo Caixa não foi informado.");
            if (vTransferenciaPosicaoPaleteMistoItemCX.Caixa.Codigo == null)
                throw new BusinessException("Atributo Caixa.Codigo não foi informado.");


            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.CdUsuarioDeposito == null)
                throw new BusinessException("Atributo CdUsuarioDeposito não foi informado.");
        }

        /// <summary>
        /// Validates, then returns the change count reported by whichever database function runs.
        /// Both functions receive the transfer, pallet and box codes in that order and the user
        /// code last. The move additionally passes the destination position code before the user
        /// code.
        /// </summary>
        public int gravar(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            this.Validate(dado);
            TransferenciaPosicaoPaleteMistoItemCX vTransferenciaPosicaoPaleteMistoItemCX = (TransferenciaPosicaoPaleteMistoItemCX)dado;
            // In AdicionandoItem mode the box is added to the transfer and no destination is
            // needed. In any other mode the box is moved, so a missing PosicaoDepositoDestino
            // throws BusinessException before any database call.
            if (vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TipoProcesso == TipoProcessoTransferencia.AdicionandoItem)
                using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_add_caixa_transferencia_palete_misto( " +
                               vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.Value.ToString() + "," +  //Transferencia Posicao
                               vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.Palete.Codigo.Value.ToString() + ", " +  //Palete
                               vTransferenciaPosicaoPaleteMistoItemCX.Caixa.Codigo.Value.ToString() + ", " + //caixa
                               vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.CdUsuarioDeposito.Value.ToString() + " ) as nr_alteracoes ", connection))
                {
                    return DataTableHelper.GetInt(vTable, "nr_alteracoes");
                }
            else if (vTransferenciaPosicaoPaleteMistoItemCX.PosicaoDepositoDestino == null)
                throw new BusinessException("O atributo CdPosicaoDepositoDestino é necessário para transferir a caixa.");
            else
                using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_set_transferencia_palete_misto_caixa( " + 
                                vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo.Value.ToString() + "," +  //Transferencia Posicao
                                vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.Palete.Codigo.Value.ToString() + ", " +  //Palete
                                vTransferenciaPosicaoPaleteMistoItemCX.Caixa.Codigo.Value.ToString() + ", " + //caixa
                                vTransferenciaPosicaoPaleteMistoItemCX.PosicaoDepositoDestino.Codigo.Value.ToString() + ", " +
                                vTransferenciaPosicaoPaleteMistoItemCX.TransferenciaPosicaoPaleteMisto.TransferenciaPosicao.CdUsuarioDeposito.Value.ToString() + " ) as nr_alteracoes ", connection))
                {
                // PosicaoDepositoDestino.Codigo must also hold a value, because only the
                // destination object itself was tested for null.
                return DataTableHelper.GetInt(vTable, "nr_alteracoes");
            }
                
        }

        /// <summary>
        /// Insert, Update and Persist all share gravar. As a result, the parent's TipoProcesso, not
        /// the persistence verb, decides whether the box is added or moved.
        /// </summary>
        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return gravar(dado, connection, useTransaction, pars);
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return gravar(dado, connection, useTransaction, pars);
        }

        public override int Persist(IBaseDado dado
                                    , IConnection connection = null
                                    , bool useTransaction = true
                                    , IBaseDado oldDado = null
                                    , Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return gravar(dado, connection, useTransaction, pars);
        }

        public override bool Load(IBaseDado dado
                                 , IConnection connection = null
                                 , bool filterOnlyPK = true
                                 , Market.Lib.Persistence.Database.Engine.LoaderParams pars = null)
        {
            throw new BusinessException("AÇÃO NÃO PERMITIDA");
        }

        public override int Delete(IBaseDado dado
                                  , IConnection connection = null
                                  , bool useTransaction = true
                                  , Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("AÇÃO NÃO PERMITIDA");
        }
    }
}
