/*
 * Opens a transfer for a mixed pallet within a deposit. The static getter sends the deposit,
 * pallet, transfer type (cast to public.dm_smallint) and user to the database, then loads the
 * transfer whose code comes back. Load and Validate throw BusinessException. Boxes for such a
 * transfer are validated and saved through BusinessTransferenciaPosicaoPaleteMistoItemCX.
 */
using System.Data;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;

namespace Market.Model.Business.Entity.WMS.Armazenamento.Transferencia
{
    public class BusinessTransferenciaPosicaoPaleteMisto : BaseBusinessEntity
    {
        /// <summary>
        /// Runs with a null connection. The pallet is attached only when the returned transfer
        /// loads, so a failed load yields an object with Palete unset.
        /// </summary>
        public static TransferenciaPosicaoPaleteMisto GetTransferenciaPosicaoPaleteMisto(TipoTransferenciaPosicao tipo, Deposito deposito, Palete palete, Usuario usuario)
        {
            using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_get_transferencia_palete_misto(" + deposito.Codigo.Value.ToString() + "," + palete.Codigo.Value.ToString() +
                                                                     @",  cast( " + ((int)tipo).ToString() + @" as public.dm_smallint), " + usuario.Codigo.Value.ToString() + @"  ) as cd_transferencia_posicao", null))
            {
                TransferenciaPosicaoPaleteMisto vTransferenciaPosicaoPaleteMisto = new TransferenciaPosicaoPaleteMisto();
                vTransferenciaPosicaoPaleteMisto.TransferenciaPosicao = new TransferenciaPosicao();
                vTransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Codigo = DataTableHelper.GetInt(vTable, "cd_transferencia_posicao");
                if (vTransferenciaPosicaoPaleteMisto.TransferenciaPosicao.Load())
                {
                    vTransferenciaPosicaoPaleteMisto.Palete = palete;
                }
                return vTransferenciaPosicaoPaleteMisto;
            }
        }

        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, Market.Lib.Persistence.Database.Engine.LoaderParams pars = null)
        {
            throw new BusinessException("ERRO INTERNO: Utilize o método 'GetTransferenciaPosicaoPaleteMisto()'.");
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            throw new BusinessException("ERRO INTERNO: Este objeto não tem uma representação na base de dados.");
        }
    }
}
