/*
 * Stores pallets into warehouse cells by calling database functions in the wms schema. Load fills
 * the pallet from CdPalete. For a closed pallet, Load also asks the database for the pallet's
 * destination cell and loads it into CelulaPaleteFechado. Update then stores a closed pallet into
 * that cell, so Load must run before Update. Two static helpers find the next reserved cell along
 * the route and move a pallet's product storage address from one cell to another. Insert, Delete
 * and Persist throw BusinessException instead of writing.
 */
using System.Data;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento;

namespace Market.Model.Business.Entity.WMS.Armazenamento
{
    public class BusinessPaleteArmazenar : BaseBusinessEntity
    {
        /// <summary>
        /// Returns the cell that comes first in route order among the cells reserved by the
        /// pallet's balance rows with a positive unit quantity, or null when none qualifies.
        /// paleteArmazenar.Palete.Codigo must hold a value because it is concatenated into the SQL.
        /// </summary>
        public static Celula GetProximaCelulaRota(Model.Entity.WMS.Armazenamento.PaleteArmazenar paleteArmazenar
                                   ,IConnection connection = null)
        {

            Celula vCelulaRota = new Celula();

            // ORDER BY nr_ordem_rota with limit 1 keeps only the lowest route position. For
            // example, reserved cells with route orders 5 and 3 yield the cell with 3.
            BaseBusiness.loadDB_SQL(vCelulaRota  
                      ,@"select * from wms.tb_celula
                                           where cd_posicao_deposito in (
                                                                          SELECT distinct p.cd_celula_reservada
                                                                          FROM wms.vw_saldo_palete p
                                                                          where cd_celula_reservada is not null and
                                                                                cd_palete = " + paleteArmazenar.Palete.Codigo.Value + @"
                                                                                and p.qt_unitario > 0
                                                 )
                                           order by nr_ordem_rota limit 1 "

                      ,connection);
            
            // A Celula with no code, or with code 0, counts as no cell found, so callers get null
            // rather than an empty object.
            if( vCelulaRota == null || vCelulaRota.Codigo == null || vCelulaRota.Codigo.Value == 0)
                return null;


            return vCelulaRota;

        }
        
        /// <summary>
        /// Moves the storage address of the pallet's products from celulaAtual to celulaNova
        /// through the database function and returns the is_alterado flag it reports. All three
        /// codes are read with .Value, so each must be set.
        /// </summary>
        public static bool AlterarEnderecoArmazenamentoProdutos( Model.Entity.WMS.Armazenamento.PaleteArmazenar paleteArmazenar
                                                               , Model.Entity.WMS.Cadastro.Celula celulaAtual
                                                               , Model.Entity.WMS.Cadastro.Celula celulaNova
                                                               , IConnection connection = null)
        {
            using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_set_novo_endereco_armazenamento_produto (" + paleteArmazenar.Palete.Codigo.Value.ToString() +
                                               ", " + celulaAtual.Codigo.Value + ", " + celulaNova.Codigo.Value +
                                               @") as is_alterado", connection))
            {
                return DataTableHelper.GetBool(vTable, "is_alterado");
            }
        }

        /// <summary>
        /// Returns true only when the pallet loads and, for a closed pallet, its destination cell
        /// also loads.
        /// </summary>
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            Model.Entity.WMS.Armazenamento.PaleteArmazenar armazenarDado = (Model.Entity.WMS.Armazenamento.PaleteArmazenar)dado;

            bool vRetorno = false;
            
            // A pallet code of 0 means there is nothing to load, so the method returns false
            // without querying.
            if (armazenarDado.CdPalete == 0)
                return vRetorno;
            
            // Any previously attached Palete is replaced by a fresh object keyed by CdPalete. The
            // pallet and cell loads below do not receive this method's connection argument.
            armazenarDado.Palete = new Palete();
            armazenarDado.Palete.Codigo = armazenarDado.CdPalete;
            vRetorno = armazenarDado.Palete.Load();

            if(!vRetorno)
                return vRetorno;
            
            // Only a closed pallet gets a destination cell. For an open pallet the result is just
            // whether the pallet loaded, and CelulaPaleteFechado is left as it was.
            if(armazenarDado.Palete.PaleteFechado)
                using(DataTable vTable = BaseBusiness.executeDataTable(@"SELECT wms.fn_get_celula_destino_palete(" + armazenarDado.Palete.Codigo.Value + @") as cd_celula", connection))
                {
                    // If the destination function returns no row, Load reports false even though
                    // the pallet itself loaded.
                    if( DataTableHelper.Vazio(vTable))
                        return false;    
                        
                    armazenarDado.CelulaPaleteFechado = new Celula();
                    armazenarDado.CelulaPaleteFechado.Codigo = DataTableHelper.GetInt64(vTable, "cd_celula");
                    vRetorno =  armazenarDado.CelulaPaleteFechado.Load();
                }
            return vRetorno;
        }

        /// <summary>
        /// For a closed pallet, sends the pallet, CelulaPaleteFechado and CdUsuarioDeposito to the
        /// database with a final argument of 0, and returns the change count it reports. An open
        /// pallet is not sent, and the method returns 0.
        /// </summary>
        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            Model.Entity.WMS.Armazenamento.PaleteArmazenar armazenarDado = (Model.Entity.WMS.Armazenamento.PaleteArmazenar)dado;
            if (armazenarDado.Palete.PaleteFechado)
                using (DataTable vTable = BaseBusiness.executeDataTable(@"select wms.fn_set_armazenar_palete (" + 
                                                armazenarDado.Palete.Codigo.Value + @", " + 
                                                armazenarDado.CelulaPaleteFechado.Codigo.Value + @", " +
                                                armazenarDado.CdUsuarioDeposito + @", 0"
                                     +") as nr_alterados", connection))
                {
                    return DataTableHelper.GetInt(vTable, "nr_alterados");
                }

            return 0;
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("Insert não é um comando válido para um objeto PaleteArmazenar");
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("Delete não é um comando válido para um objeto PaleteArmazenar");
        }

        public override int Persist(IBaseDado dado
                                   , IConnection connection = null
                                   , bool useTransaction = true
                                   , IBaseDado oldDado = null
                                   , Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("Delete não é um comando válido para um objeto PaleteArmazenar");
        }
    }
}
