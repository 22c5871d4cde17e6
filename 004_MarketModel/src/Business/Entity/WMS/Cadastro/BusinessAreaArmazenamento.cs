/*
 * Holds the business rules for storage areas. A lookup loader fills a sector lookup from
 * wms.tb_setor and limits it to one depot. A validation stops an existing area from moving to
 * another sector while products are still linked to it. To do this, it reloads the stored area and
 * compares its sector with the incoming one before it queries the product links.
 */
using System.Data;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup;
using Market.Model.Entity.WMS.Processo;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Cadastro
{
    public class BusinessAreaArmazenamento : BaseBusinessEntity
    {

        public static void SetLookupSetor(ILookup lookup, object lookupValue, int cdDeposito)
        {
            long cdSetor;
            // A lookup value that does not parse as a long, such as empty text, clears the lookup
            // and no query is run.
            if (!long.TryParse(lookupValue.ToString(), out cdSetor))
            {
                ((Market.Lib.Persistence.Database.Map.IMappedLookup)lookup).Limpar();
                return;
            }

            // The row must match both the parsed sector code and the given depot. When nothing
            // loads, the lookup is cleared so it does not keep a previous sector.
            if (!loadDB_SQL(lookup, @"select * from wms.tb_setor 
                                           where cd_setor = " + cdSetor.ToString() + " and cd_deposito = " + cdDeposito, null))
                ((Market.Lib.Persistence.Database.Map.IMappedLookup)lookup).Limpar();
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado, typeChange, connection);

            AreaArmazenamento areaArmazenamento = (AreaArmazenamento)dado;
            
            if(typeChange == TypeChange.Update || typeChange == TypeChange.Persist)
            {
                AreaArmazenamento temp = new AreaArmazenamento();
                temp.Codigo = areaArmazenamento.Codigo;
                // Only an area that already exists in the database is checked, because a new area
                // has no stored sector to compare with.
                if (temp.Load())
                {
                    if (temp.Setor.Codigo != areaArmazenamento.Setor.Codigo)
                    {
                        // The query uses limit 1 because a single linked product is enough to
                        // reject the sector change.
                        using (DataTable dataTable = executeDataTable("select 1 from wms.tb_produto_area_armazenamento x where x.cd_area_armazenamento = " + areaArmazenamento.Codigo + " limit 1", connection))
                        {
                            if (!dataTable.Vazio())
                                throw new BusinessException("Não é permitido alterar o setor da área de armazenamento com produtos cadastrados.", "Retire o vínculo dos produtos com esta área de armazenamento e tente alterar ela novamente.");
                        }
                    }
                }
            }
        }

    }
}
