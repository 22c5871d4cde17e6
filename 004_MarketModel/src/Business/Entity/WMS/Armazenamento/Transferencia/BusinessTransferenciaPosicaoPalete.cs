/*
 * Opens and records the move of a closed pallet to another cell. GetTransferenciaPosicaoPalete
 * asks the database for a transfer code for the pallet, transfer type and user, then loads that
 * transfer and attaches the pallet. The caller sets Celula before saving. Insert, Update and
 * Persist all route to gravar, which validates the object and calls the database function that
 * performs the move. Load throws and points callers to the static getter, and Delete is refused.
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
    public class BusinessTransferenciaPosicaoPalete : BaseBusinessEntity
    {
        /// <summary>
        /// Runs with a null connection. The transfer type enum is cast to public.dm_smallint to
        /// match the function signature. The object is returned even when the transfer fails to
        /// load; in that case Palete stays unset and Validate would later reject it.
        /// </summary>
        public static TransferenciaPosicaoPalete GetTransferenciaPosicaoPalete(TipoTransferenciaPosicao tipo, Palete palete, Usuario usuario)
        {
            using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_get_transferencia_palete_fechado(" + palete.Codigo.Value.ToString() +
                                                                     @",  cast( " + ((int)tipo).ToString() + @" as public.dm_smallint), " + usuario.Codigo.Value.ToString() + @"  ) as cd_transferencia_posicao", null))
            {
                TransferenciaPosicaoPalete vTransferenciaPosicaoPalete = new TransferenciaPosicaoPalete();
                vTransferenciaPosicaoPalete.TransferenciaPosicao = new TransferenciaPosicao();
                vTransferenciaPosicaoPalete.TransferenciaPosicao.Codigo = DataTableHelper.GetInt(vTable, "cd_transferencia_posicao");
                if (vTransferenciaPosicaoPalete.TransferenciaPosicao.Load())
                {
                    vTransferenciaPosicaoPalete.Palete = palete;
                }
                return vTransferenciaPosicaoPalete;
            }
        }

        /// <summary>
        /// Checks, in order, that TransferenciaPosicao, Palete, Celula and the transfer's
        /// CdUsuarioDeposito are present, and throws at the first one that is missing. Each test on
        /// TransferenciaPosicao comes after its own null check, so the later checks cannot
        /// dereference null. typeChange and connection are not consulted.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            TransferenciaPosicaoPalete vTransferenciaPosicaoPaleteColetor = (TransferenciaPosicaoPalete)dado;

            if (vTransferenciaPosicaoPaleteColetor.TransferenciaPosicao == null)
                throw new BusinessException("Atributo TransferenciaPosicao não foi informado.");
            if (vTransferenciaPosicaoPaleteColetor.Palete == null)
                throw new BusinessException("Atributo Palete não foi informado.");
            if (vTransferenciaPosicaoPaleteColetor.Celula == null)
                throw new BusinessException("Atributo Celula não foi informado.");
            if(vTransferenciaPosicaoPaleteColetor.TransferenciaPosicao.CdUsuarioDeposito == null)
                throw new BusinessException("Atributo CdUsuarioDeposito não foi informado.");
        }
        
        /// <summary>
        /// Validation runs first so that the objects dereferenced below exist. Their Codigo values
        /// must also be set, because .Value throws InvalidOperationException on a null nullable.
        /// The method passes the transfer, pallet, destination cell and user codes to the database
        /// and returns the change count. useTransaction and pars are accepted but not passed on.
        /// </summary>
        public int gravar(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            this.Validate(dado);
            TransferenciaPosicaoPalete vTransferenciaPosicaoPalete = (TransferenciaPosicaoPalete)dado;
            using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_set_transferencia_palete_fechado ( " + 
                                                                     vTransferenciaPosicaoPalete.TransferenciaPosicao.Codigo.Value.ToString()   + @"," +
                vTransferenciaPosicaoPalete.Palete.Codigo.Value.ToString() + 
                @"," + vTransferenciaPosicaoPalete.Celula.Codigo.Value.ToString() +
                @"," + vTransferenciaPosicaoPalete.TransferenciaPosicao.CdUsuarioDeposito.ToString() +
                @") as nr_alteracoes ", connection))
            {
                return DataTableHelper.GetInt(vTable, "nr_alteracoes");
            }

        }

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
            throw new BusinessException("ERRO INTERNO: Utilize o método 'GetTransferenciaPosicaoPalete()'.");
        }

        public override int Delete(IBaseDado dado
                                  ,IConnection connection = null
                                  ,bool useTransaction = true
                                  ,Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("AÇÃO NÃO PERMITIDA");
        }
    }
}
