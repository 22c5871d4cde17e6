/*
 * Holds the business rules for loading pallets onto a destination of an outbound load. Validate
 * uses the pending-shipment view to confirm that the pallet is available and is bound to the
 * chosen destination. Persist runs that validation and then calls one database function that
 * embarks the pallet and returns a count of changed rows. Insert, Update and Delete all throw, so
 * every write has to go through Persist.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Entity.WMS.Processo;
using System.Data;
using Market.Lib.Functions;
using System.Text;

namespace Market.Model.Business.Entity.WMS.Expedicao
{
    public class BusinessCargaDestinoItem : BaseBusinessEntity
    {

        /// <summary>
        /// Asks the database function whether the depot store still has pending items for the
        /// destination. The answer is read from the single boolean column the function returns.
        /// </summary>
        public static bool ExisteItensPendentesDestino(int nrLojaDeposito, int cdDestino)
        {
            using (DataTable dataTable = executeDataTable("select wms.fn_is_carga_destino_pendente (" + nrLojaDeposito.ToString() + "  ," + cdDestino.ToString() + ") as is_carga_destino_pendente"))
                return dataTable.GetBool("is_carga_destino_pendente");
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            DestinoCargaItem destinoCargaItem = (DestinoCargaItem)dado;
            using (DataTable dataTable = executeDataTable("select cd_base_destino, ds_base_destino\r\n" +
                                                          "                                                      from wms.vw_expedicao_palete_pendente\r\n" +
                                                          "                                                     where cd_palete = " + destinoCargaItem.CdPalete.ToString()))
            {
                // An empty result means the pallet is not in the pending-shipment view: either it
                // does not exist or it is not waiting for shipping.
                if (dataTable.Vazio())
                    throw new BusinessException("Palete " + destinoCargaItem.CdPalete.ToString() + " não encontrado ou não está disponível para o setor de expedição.");

                // Only the first row is compared. A pallet whose base destination differs from the
                // chosen one is rejected, and the message names the destination it should go to.
                if (dataTable.GetInt("cd_base_destino") != destinoCargaItem.CdDestino)
                    throw new BusinessException("DESTINO INCORRETO! O palete " + destinoCargaItem.CdPalete.ToString() + " possui outro destino, ele será enviado para '" + dataTable.GetString("ds_base_destino") + "'. ");
            }

            // The shipping checks run before the base validation, so a wrong pallet fails with its
            // specific message first.
            base.Validate(dado, typeChange, connection);
        }

        /// <summary>
        /// Esta função vai substituir os métodos apenas de Insert, Update e Delete
        /// </summary>
        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            // Validation runs before any SQL is built, so a rejected pallet throws before the
            // embarking function is called.
            Validate(dado);
            DestinoCargaItem destinoCargaItem = (DestinoCargaItem)dado;

            // Arguments in order: load, destination, pallet and depot user. The function does the
            // whole embark in the database.
            using (DataTable dataTable = executeDataTable("select wms.fn_set_embarcar_palete (" 
                                                                          + destinoCargaItem.CdCarga.ToString()
                                                                          + "," + destinoCargaItem.CdDestino.ToString()
                                                                          + "," + destinoCargaItem.CdPalete.ToString()
                                                                          + "," + destinoCargaItem.CdUsuarioDeposito.ToString()
                                                                          + ") as nr_alterados", connection))
            {
                // The count of altered rows reported by the function becomes the result of
                // Persist.
                return dataTable.GetInt("nr_alterados");
            }
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Direct inserts throw, so the embarking function in Persist stays the only path that
            // writes items.
            throw new BusinessException("FUNÇÃO NÃO PERMITIDA", " Erro interno: Utilize sempre a função Persist() com este objeto.", "");
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("FUNÇÃO NÃO PERMITIDA", " Erro interno: Utilize sempre a função Persist() com este objeto.", "");
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("FUNÇÃO NÃO PERMITIDA", " Erro interno: Utilize sempre a função Persist() com este objeto.", "");
        }
    }
}
