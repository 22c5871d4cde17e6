/*
 * Reads and saves pallet replenishment tasks for a depot operator. GetRessuprirPaleteOperador
 * calls wms.fn_get_ressuprir_palete_operador. When that returns a task, it builds a
 * RessuprirPalete whose origin cell, pallet and destination cell are each loaded from the database
 * by code. Update validates the task and records it through wms.fn_set_ressuprir_palete, sending a
 * destination cell only for pallet transfers.
 */
using Market.Model.Entity;
using System.Data;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Cadastro;
using StringBuilder = System.Text.StringBuilder;
using Market.Model.Entity.WMS.Ressuprimento;

namespace Market.Model.Business.Entity.WMS.Ressuprimento
{
    public class BusinessRessuprirPalete : BusinessRessuprir
    {
       public static RessuprirPalete GetRessuprirPaleteOperador(int cdDeposito, int cdOperador, IConnection connection = null, PersistParams pars = null)  
       {
           using (DataTable table = executeDataTable(@"select cd_celula_origem,
                                                            cd_palete,
                                                            dt_ressuprimento,
                                                            is_pendente,
                                                            tp_ressuprimento,
                                                            cd_celula_destino
                                                     from wms.fn_get_ressuprir_palete_operador(" + cdDeposito.ToString() + ", " + cdOperador.ToString() + ") ", connection))
           {
               // Returns null both when the function yields no row and when cd_celula_origem reads
               // as 0. Either case means the operator has no task to return.
               if (DataTableHelper.Vazio(table) || (DataTableHelper.GetInt(table, "cd_celula_origem") == 0))
               {
                   return null;
               }
               // loadDB_DataTable fills the task's own columns. Each related object is then
               // created with only its Codigo and filled by Load(true), which makes three further
               // loads.
               RessuprirPalete ressuprir = new RessuprirPalete();
               
               //Informações da REssuprir
               BaseBusiness.loadDB_DataTable(table, ressuprir);
               
               //Carregar celula de origem
               ressuprir.CelulaOrigem = new Celula(); 
               ressuprir.CelulaOrigem.Codigo = DataTableHelper.GetInt64(table, "cd_celula_origem");
               ressuprir.CelulaOrigem.Load(true);
              
		       // Carregar Palete
               ressuprir.Palete = new Palete();
               ressuprir.Palete.Codigo = DataTableHelper.GetInt64(table, "cd_palete");
               ressuprir.Palete.Load(true);

               // The destination cell is created and loaded whatever the task type, using the
               // cd_celula_destino read from the row.
               ressuprir.CelulaDestino = new Celula();
               ressuprir.CelulaDestino.Codigo = DataTableHelper.GetInt64(table, "cd_celula_destino");
               ressuprir.CelulaDestino.Load(true);
               return ressuprir;
           }
       }

        #region baseBusiness overrides
        /// <summary>
        /// Skips base validation. It requires a non-zero operator code, and it requires a
        /// destination cell only when Tipo is TransferirPalete.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            RessuprirPalete   dadoEntity = (RessuprirPalete)dado;
            if (dadoEntity.CdUsuarioDepositoRessuprimento == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe o operador do depósito!",
                                 "Atributo CdusuarioDepositoRessupriment não pode estar vazio!");
            }
            if ((dadoEntity.Tipo == TipoRessuprimento.TransferirPalete ) && (dadoEntity.CelulaDestino == null))
            {
                throw new BusinessException("Dados insuficientes", "Deve existir a célula de destino para transferir o palete!",
                                 "Atributo ressuprirPalete.CelulaDestino não pode estar vazio!");
            }
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Validate must run before the SQL is built. The TransferirPalete branch below
            // dereferences CelulaDestino, and Validate guarantees it is present in that case.
            Validate(dado);
            int result;
            RessuprirPalete dadoEntity = (RessuprirPalete)dado;
            // For every type other than TransferirPalete, the third argument is the SQL null.
            // Palete.Codigo must be set.
            DataTable table = executeDataTable("select wms.fn_set_ressuprir_palete ("
                                                + dadoEntity.Palete.Codigo.Value.ToString() + ", "
                                                + dadoEntity.CdUsuarioDepositoRessuprimento.ToString() + ", "
                                                + ((dadoEntity.Tipo == TipoRessuprimento.TransferirPalete)
                                                       ? dadoEntity.CelulaDestino.Codigo.Value.ToString()
                                                       : " null ") + ") as nr_alterados", connection);
            // The finally block disposes the DataTable even when reading nr_alterados throws.
            try
            {
                result = DataTableHelper.GetInt(table, "nr_alterados");
            }
            finally
            {
                if (table != null)
                {
                    table.Dispose();
                }
            }
            return result;
        }
        
        #endregion
    }
}
