/*
 * Business rules and database queries for warehouse cells (Celula). The static helpers build SQL
 * text against wms.tb_celula and related tables. When they find a cell code, they turn it into a
 * fully loaded Celula through Load(true) and then LoadDetails. The lookup setters fill an ILookup
 * only when the chosen setor, storage type or area belongs to the given depósito, and clear it
 * otherwise. Validate guards address uniqueness, changes to setor or storage type while the cell
 * holds stock, coordinate ranges and pallet limits. Insert and Persist save through the base class
 * first and then read back the check digit set by the database.
 */
using System;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using System.Data;
using Market.Model.Lookup;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.WMS.Cadastro
{

    public class BusinessCelula : BaseBusinessEntity
    {

        /// <summary>
        /// Calls the database function wms.fn_set_nr_rota_celula with the previous cell, the cell
        /// and the user-depósito code, and returns the integer it yields as column nr_alt. A null
        /// cdCelulaAnterior is sent as SQL null, not as 0.
        /// </summary>
        public static int SetRotaCelula(long? cdCelulaAnterior, long cdCelula, int cdUsuarioDeposito, IConnection connection = null)
        {
            using (DataTable dt = executeDataTable("select wms.fn_set_nr_rota_celula ( " + (cdCelulaAnterior == null ? " null " : cdCelulaAnterior.ToString()) + ", " + cdCelula.ToString() + ", " + cdUsuarioDeposito.ToString() + " ) as nr_alt", connection))
                return DataTableHelper.GetInt(dt, "nr_alt");
        }

        /// <summary>
        /// Picks the cell with the highest cd_posicao_deposito in the depósito through order by
        /// desc limit 1; for codes 10, 25 and 40 it loads cell 40. It returns null when Load(true)
        /// reports failure.
        /// </summary>
        public static Celula GetCelulaBase(int cdDeposito, IConnection connection = null)
        {
            using (DataTable dt = executeDataTable("select cd_posicao_deposito from wms.tb_celula where cd_deposito = " + cdDeposito + " order by cd_posicao_deposito desc limit 1 ", connection))
            {
                Celula celula = new Celula();
                celula.Codigo = DataTableHelper.GetInt64(dt, "cd_posicao_deposito");
                if (celula.Load(true))
                {
                    celula.LoadDetails();
                    return celula;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Finds the cell at an exact address: depósito, rua, coluna and nivel, each cast to
        /// public.dm_smallint, plus the side, where Direito maps to 'D' and every other value maps
        /// to 'E'.
        /// </summary>
        public static Celula GetCelulaEndereco(int cdDeposito, short rua, short coluna, short nivel, LadoRuaDeposito lado, IConnection connection = null)
        {
            using (DataTable dt = executeDataTable("select cd_posicao_deposito from wms.tb_celula " +
                                                    " where cd_deposito = " + cdDeposito + " and nr_rua =  cast( " + rua + " as public.dm_smallint) " +
                                                    " and nr_coluna =  cast( " + coluna + " as public.dm_smallint) " +
                                                    " and nr_nivel =  cast( " + nivel + " as public.dm_smallint) " +
                                                    " and tp_lado =  '" + (lado == LadoRuaDeposito.Direito ? "D" : "E") + "'", connection))
            {
                // With no matching row no Celula is built, and the method returns null, the same
                // result as a failed Load.
                if (!DataTableHelper.Vazio(dt))
                {
                    Celula celula = new Celula();
                    celula.Codigo = DataTableHelper.GetInt64(dt, "cd_posicao_deposito");
                    if (celula.Load(true))
                    {
                        celula.LoadDetails();
                        return celula;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
        }



        /// <summary>
        /// The value's text must parse as a long; for "abc" or "" the lookup is cleared and no
        /// query runs.
        /// </summary>
        public static void SetLookupSetor(ILookup lookup, object lookupValue, int cdDeposito)
        {
            long codigo;
            if (!long.TryParse(lookupValue.ToString(), out codigo))
            {
                ((IMappedLookup)lookup).Limpar();
                return;
            }

            // Verifica se setor pertence ao Depósito
            string sql = @"select * from wms.tb_setor 
                                           where cd_setor = " + codigo.ToString() + " and cd_deposito = " + cdDeposito;

            // loadDB_SQL returning false means the setor does not exist in this depósito, so the
            // lookup is cleared rather than left holding a stale value.
            if (!loadDB_SQL(lookup, sql))
                ((IMappedLookup)lookup).Limpar();
        }

        /// <summary>
        /// A storage type is accepted only when wms.tb_deposito_tipo_armazenamento links it to the
        /// depósito; a type that exists but is not linked clears the lookup.
        /// </summary>
        public static void SetLookupTipoArmazenamento(ILookup lookup, object lookupValue, int cdDeposito)
        {
            long codigo;
            if (!long.TryParse(lookupValue.ToString(), out codigo))
            {
                ((IMappedLookup)lookup).Limpar();
                return;
            }

            // Verifica se tipo de armazenamento pertence ao Depósito
            string sql = @"select * from wms.tb_tipo_armazenamento 
                                           where cd_tipo_armazenamento = " + codigo.ToString() + " and cd_tipo_armazenamento in ( SELECT x.cd_tipo_armazenamento" +
                                                     @"                                             FROM wms.tb_deposito_tipo_armazenamento x
                                                                             where x.cd_deposito = " + cdDeposito + @"  )";
            if (!loadDB_SQL(lookup, sql))
                ((IMappedLookup)lookup).Limpar();
        }


        /// <summary>
        /// An area must match both the depósito and the setor, so an area from another setor of the
        /// same depósito is rejected and the lookup is cleared.
        /// </summary>
        public static void SetLookupArea(ILookup lookup, object lookupValue, int cdDeposito, int cdSetor)
        {
            long codigo;
            if (!long.TryParse(lookupValue.ToString(), out codigo))
            {
                ((IMappedLookup)lookup).Limpar();
                return;
            }

            // Verifica se área de armazenamento pertence ao Depósito
            string sql = @"select * from wms.tb_area_armazenamento 
                                           where cd_area_armazenamento = " + codigo.ToString() + " and cd_deposito = " + cdDeposito + " and cd_setor = " + cdSetor;

            if (!loadDB_SQL(lookup, sql))
                ((IMappedLookup)lookup).Limpar();
        }

        /// <summary>
        /// Base validation runs first, then the rules for this entity. Update and Persist checks
        /// compare against the stored row, Insert checks address uniqueness, and every change
        /// except Delete checks ranges and pallet limits.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado, typeChange, connection);
            Celula celula = (Celula)dado;

            if (typeChange == TypeChange.Update || typeChange == TypeChange.Persist)
            {
                // Only cells that already have a code are compared with the database copy. If the
                // stored row cannot be loaded, the change checks are skipped.
                if (celula.Codigo > 0)
                {
                    Celula celulaBanco = new Celula();
                    celulaBanco.Codigo = celula.Codigo;
                    if (celulaBanco.Load(true))
                    {
                        // Valida endereço
                        if (!celulaBanco.DescricaoEndereco.Equals(celula.DescricaoEndereco))
                        {
                            // The address query runs only when DescricaoEndereco changed. It
                            // excludes the cell's own code, so saving a cell at its current
                            // address never conflicts with itself.
                            using (DataTable dt = executeDataTable(@"select cd_posicao_deposito as cd_celula from wms.tb_celula 
                                                                       where  cd_posicao_deposito <> " + celula.Codigo + @" and nr_rua = " + celula.Rua + " and tp_lado = '" + EnumHelper.GetPersistValue(celula.Lado) +
                                                                 "' and nr_nivel = " + celula.Nivel + " and nr_coluna = " + celula.Coluna + " and cd_deposito = " + celula.Deposito.Codigo, connection))
                            {
                                if (!DataTableHelper.Vazio(dt))
                                    throw new BusinessException("Endereço já utilizado na célula " + DataTableHelper.GetString(dt, "cd_celula") + ".",
                                                                "Escolha outro endereço e tente gravar novamente.");
                            }
                        }


                        // Valida alteração do setor da célula
                        if (celulaBanco.Setor.Codigo != celula.Setor.Codigo)
                        {
                            using (DataTable dt = executeDataTable("SELECT 1 FROM wms.vw_saldo_celula where cd_celula = " + celula.Codigo + " limit 1", connection))
                            {
                                if (!DataTableHelper.Vazio(dt))
                                {
                                    throw new BusinessException("Não é permitido alterar o setor da célula se ela não estivar vazia.",
                                                                "Retire os itens da célula e tente alterar o seu setor novamente.");
                                }
                            }

                            // Verifica se as áreas de armazenamento de armazenamento da célula são do mesmo setor
                            if (celula.AreasArmazenamento != null && celula.AreasArmazenamento.Count > 0)
                            {
                                // Every linked storage area must already belong to the new setor.
                                // An area still in the old setor makes the save fail until it is
                                // removed.
                                foreach (CelulaAreaArmazenamento caa in celula.AreasArmazenamento)
                                {
                                    if (caa.AreaArmazenamento.Value.Setor.Codigo != celula.Setor.Codigo)
                                        throw new BusinessException("A área de armazenamento " + caa.AreaArmazenamento.Codigo + " é do setor " + caa.AreaArmazenamento.Value.Setor.Codigo + ", diferente do atual " + celula.Setor.Codigo + " da célula.",
                                                                          "Remova a área de armazenamento e tente novamente.");
                                }
                            }
                        }

                        // Valida alteração do tipo de armazenamento da célula
                        if (celulaBanco.TipoArmazenamento.Codigo != celula.TipoArmazenamento.Codigo)
                        {
                            using (DataTable dt = executeDataTable("SELECT 1 FROM wms.vw_saldo_celula where cd_celula = " + celula.Codigo + " limit 1", connection))
                            {
                                if (!DataTableHelper.Vazio(dt))
                                {
                                    throw new BusinessException("Não é permitido alterar o tipo de armazenamento da célula se ela não estivar vazia.",
                                                                "Retire os itens da célula e tente alterar o seu tipo de armazenamento novamente.");
                                }
                            }
                        }
                    }
                }
            }

            // On insert there is no own code to exclude, so any cell already at this address
            // counts as a clash. A code greater than zero in the result is the test.
            if (typeChange == TypeChange.Insert)
            {
                using (DataTable dt = executeDataTable(@"select cd_posicao_deposito as cd_celula from wms.tb_celula 
                                                                   where nr_rua = " + celula.Rua + " and tp_lado = '" + EnumHelper.GetPersistValue(celula.Lado) +
                                                             "' and nr_nivel = " + celula.Nivel + " and nr_coluna = " + celula.Coluna + " and cd_deposito = " + celula.Deposito.Codigo, connection))
                {
                    if (DataTableHelper.GetInt64(dt, "cd_celula") > 0)
                        throw new BusinessException("Endereço já utilizado na célula " + DataTableHelper.GetString(dt, "cd_celula") + ".",
                                                          "Escolha outro endereço e tente gravar novamente.");
                }
            }

            if (typeChange != TypeChange.Delete)
            {
                // The accepted ranges are rua 0 to 99, nivel 0 to 9 and coluna 0 to 99, all
                // inclusive. Rua 0 passes, rua 100 or -1 fails.
                if (celula.Rua < 0 || celula.Rua > 99)
                    throw new BusinessException("Rua da célula deve ser maior que zero e menor que cem.",
                                             "Altere a rua da célula e tente novamente");

                if (celula.Nivel < 0 || celula.Nivel > 9)
                    throw new BusinessException("Nível da célula deve ser maior que zero e menor que dez.",
                                                  "Altere o nível da célula e tente novamente");

                if (celula.Coluna < 0 || celula.Coluna > 99)
                    throw new BusinessException("Coluna da célula deve ser maior que zero e menor que cem.",
                                                  "Altere a coluna da célula e tente novamente");


                // When the storage type allows several pallets, MaximoPaletes must be nonzero.
                // Otherwise it may only be 0 or 1, so a value of 2 fails.
                if (celula.TipoArmazenamento.Value.PermiteVariosPaletes)
                {
                    if (celula.MaximoPaletes == 0)
                        throw new BusinessException("O tipo de armazenamento da célula permite armazenar mais do que um palete, por isso é obrigatório informar o número máximo de páletes suportados.",
                                                          "Informe o número máximo de páletes suportados pela célula.");
                }
                else if (celula.MaximoPaletes > 1)
                    throw new BusinessException("Número máximo de paletes deve ser informado somente quando o tipo de armazenamento permitir mais do que um palete.",
                                                      "Informe zero no campo número máximo de paletes.");
            }
        }

        /// <summary>
        /// Fills Digito only when it is still unset, reading nr_digito_verificador by cell code. If
        /// no row is found, Digito stays null.
        /// </summary>
        private void carregarDigito(Celula celula, IConnection connection = null)
        {
            // O valor do digito é gerado por trigger no BD
            if (!celula.Digito.HasValue)
            {
                using (DataTable dt = executeDataTable("select nr_digito_verificador from wms.tb_celula where cd_posicao_deposito = " + celula.Codigo, connection))
                {
                    if (!DataTableHelper.Vazio(dt))
                        celula.Digito = DataTableHelper.GetInt16(dt, "nr_digito_verificador");
                }
            }
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // The base insert must run first so the row, and with it the generated digit, exists
            // before carregarDigito reads it back.
            int ret = base.Insert(dado, connection, useTransaction, pars);
            carregarDigito((Celula)dado, connection);
            return ret;
        }

        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            // Same order as Insert: save first, then read the digit only if the object does not
            // hold one yet.
            int ret = base.Persist(dado, connection, useTransaction, oldDado, pars);

            carregarDigito((Celula)dado, connection);

            return ret;
        }
    }

}
