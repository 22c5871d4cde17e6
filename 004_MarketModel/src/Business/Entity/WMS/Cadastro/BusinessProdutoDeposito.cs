/*
 * Keeps the rules for a product's setup in a WMS depot, for that product's barcodes and for depot
 * sectors, all over a relational database reached through hand-built SQL text. A ProdutoDeposito
 * is filled by the base loader and then given its barcodes. Before saving, it passes packaging and
 * shelf-life checks. Its scalar fields, storage areas and barcodes are then packed into one call
 * to a database function that returns a change count. Static helpers apply one template setup to
 * many products at once and fill sector, storage-type and area lookups limited to a depot, while
 * barcodes and sectors each check their own uniqueness before writing.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Lookup;
using Market.Model.Lookup.Estoque.Produto;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Business.Entity.WMS.Cadastro
{
    /// <summary>
    /// Helper used wherever a text value is spliced between single quotes in the SQL built below.
    /// </summary>
    internal static class SqlTexto
    {
        /// <summary>
        /// Converts any value to its string form, treats a null result as empty, and doubles each
        /// apostrophe so the text stays inside one quoted SQL literal; for example O'Brien becomes
        /// O''Brien.
        /// </summary>
        public static string Literal(object valor)
        {
            return (Convert.ToString(valor) ?? string.Empty).Replace("'", "''");
        }
    }

    /// <summary>
    /// Business rules for one product's setup in one depot: Load adds barcodes to the base load,
    /// Validate checks packaging and shelf-life fields, and every write is a single call to a
    /// database function.
    /// </summary>
    public class BusinessProdutoDeposito : BaseBusinessEntity
    {

        #region Metodos estáticos
        /// <summary>
        /// Turns the list of product numbers into comma-separated text and hands it to the string
        /// overload below.
        /// </summary>
        public static bool AlterarProdutosPorPacote(ProdutoDeposito produtoDepositoBase, List<int> listCdProdutoDeposito,
            List<AreaArmazenamento> listAreaArmazenamento, int cdUsuarioDeposito, IConnection connection = null)
        {
            string cdProdutoDeposito = string.Empty;

            // For [10, 20, 30] the loop builds "10,20,30," and the trailing comma is then cut,
            // giving "10,20,30".
            foreach (int item in listCdProdutoDeposito)
            {
                cdProdutoDeposito += item.ToString() + ",";
            }

            if (!cdProdutoDeposito.Equals(string.Empty))
            {
                cdProdutoDeposito = cdProdutoDeposito.Substring(0, cdProdutoDeposito.Length - 1);
            }
            else
            {
                // An empty list means there is no product to change, so it reports success without
                // touching the database.
                return true;
            }

            return AlterarProdutosPorPacote(produtoDepositoBase, cdProdutoDeposito, listAreaArmazenamento, cdUsuarioDeposito, connection);
        }
        /// <summary>
        /// Applies the depot, sector, handling, storage type, validity-control level and areas of a
        /// template ProdutoDeposito to many products at once; sqlNrProdutos is placed verbatim
        /// inside an IN list, so it must be comma-separated product numbers.
        /// </summary>
        public static bool AlterarProdutosPorPacote(ProdutoDeposito produtoDepositoBase, string sqlNrProdutos,
            List<AreaArmazenamento> listAreaArmazenamento, int cdUsuarioDeposito, IConnection connection = null)
        {
            // These three checks run before any SQL is built, because the depot, storage type and
            // sector codes are read further down without null checks.
            if (produtoDepositoBase.CdDeposito.GetValueOrDefault() == 0)
                throw new BusinessException("Depósito não informado");
            if ((produtoDepositoBase.TipoArmazenamento == null) || (produtoDepositoBase.TipoArmazenamento.Vazio))
                throw new BusinessException("Tipo de armazenamento não informado");
            if ((produtoDepositoBase.Setor == null) || (produtoDepositoBase.Setor.Vazio))
                throw new BusinessException("Setor não informado");

            string arrayAreaArmazenamento = string.Empty;

            // A null area list is treated like an empty one.
            if (listAreaArmazenamento != null)
            {
                foreach (AreaArmazenamento area in listAreaArmazenamento)
                {
                    arrayAreaArmazenamento += area.Codigo.ToString() + ",";
                }
            }

            // Area codes 3 and 7 give "ARRAY [ 3,7]"; with no areas, SQL null is passed as the
            // function argument.
            if (!arrayAreaArmazenamento.Equals(string.Empty))
            {
                arrayAreaArmazenamento = "ARRAY [ " + arrayAreaArmazenamento.Substring(0, arrayAreaArmazenamento.Length - 1) + "]";
            }
            else
            {
                arrayAreaArmazenamento = " null ";
            }


            // The select runs the function once per row of produto.tb_produto whose nr_produto is
            // in the list, so numbers with no product row are skipped; the enum values are cast to
            // the dm_smallint domain.
            executeNonQuery(@"select wms.fn_set_produto_deposito(" + produtoDepositoBase.CdDeposito.ToString() + @", nr_produto, " + produtoDepositoBase.Setor.Codigo.ToString() +
                @", cast( " + ((int)produtoDepositoBase.Manuseio).ToString() + @" as public.dm_smallint), " + produtoDepositoBase.TipoArmazenamento.Codigo.ToString() +
                @", cast( " + ((int)produtoDepositoBase.NivelControleValidade).ToString() + @" as public.dm_smallint)," + arrayAreaArmazenamento + ",  " +
                                                                   cdUsuarioDeposito.ToString() + @") 
                           from produto.tb_produto
                           where nr_produto in (" + sqlNrProdutos + ") ", connection);

            // The result is always true; failures surface only as exceptions from the checks above
            // or from the database call.
            return true;
        }
        /// <summary>
        /// Replaces the object's barcode list with the barcodes of the product whose nr_produto
        /// equals CdProdutoDeposito; when no rows match, the list ends up empty, not null.
        /// </summary>
        public static void LoadCdBarras(ProdutoDeposito produtoDeposito, IConnection connection = null)
        {

            using (DataTable dt = executeDataTable(@"SELECT 
                                cd_codbarra,
                                is_caixa
                              FROM produto.tb_produto_codbarra 
                              where  cd_produto = ( select cd_produto from produto.tb_produto where nr_produto = " + produtoDeposito.CdProdutoDeposito + @")", connection))
            {
                produtoDeposito.CodigosBarras = new List<ProdutoDepositoCodigoBarras>();
                foreach (DataRow row in dt.Rows)
                {
                    ProdutoDepositoCodigoBarras codigoBarras = new ProdutoDepositoCodigoBarras();
                    // Fills the new barcode object from the selected row before adding it to the
                    // list.
                    loadDB_DataRow(row, codigoBarras);
                    produtoDeposito.CodigosBarras.Add(codigoBarras);
                }
            }
        }
        /// <summary>
        /// Builds an unsaved ProdutoDeposito for a product in a depot. Fields come from the view
        /// row, then the depot and product codes are forced to the arguments, their lookups are
        /// set, and the barcodes are read.
        /// </summary>
        public static ProdutoDeposito CreateProdutoDeposito(int cdProdutoDeposito, int cdDeposito)
        {
            ProdutoDeposito produtoDeposito = new ProdutoDeposito();

            using (DataTable dtProduto = executeDataTable("select * from wms.vw_produto_wms where nr_produto = " + cdProdutoDeposito.ToString()))
            {
                // Loaded first so that the assignments below take precedence over whatever the
                // view row holds for the depot and product.
                loadDB_DataTable(dtProduto, produtoDeposito);
            }

            produtoDeposito.CdDeposito = cdDeposito;
            produtoDeposito.Deposito = new LookupDeposito();
            produtoDeposito.Deposito.SetLookup(produtoDeposito.CdDeposito);
            produtoDeposito.CdProdutoDeposito = cdProdutoDeposito;
            produtoDeposito.Produto = new LookupNrProduto();
            produtoDeposito.Produto.SetLookup(produtoDeposito.CdProdutoDeposito);

            // No connection is passed here, so the barcodes are read on the default connection.
            LoadCdBarras(produtoDeposito);
            // A product new to the depot has no areas yet; the screen adds them to this list.
            produtoDeposito.AreasArmazenamento = new System.Collections.Generic.List<ProdutoDepositoAreaArmazenamento>();

            return produtoDeposito;
        }
        /// <summary>
        /// Loads a sector lookup only if the sector belongs to the given depot; when no row
        /// matches, the lookup is cleared so a code from another depot is not kept.
        /// </summary>
        public static void SetLookupSetor(ILookup lookup, object lookupValue, int cdDeposito)
        {
            // Convert.ToInt64 turns a null lookupValue into 0 and throws on text that is not a
            // number.
            if (!loadDB_SQL(lookup, @"select * from wms.tb_setor 
                                           where cd_setor = " + Convert.ToInt64(lookupValue).ToString() + @" and cd_deposito = " + cdDeposito.ToString()))
                (lookup as IMappedLookup).Limpar();
        }
        /// <summary>
        /// Accepts a storage type only when wms.tb_deposito_tipo_armazenamento links the depot to
        /// it; otherwise the lookup is cleared.
        /// </summary>
        public static void SetLookupTipoArmazenamento(ILookup lookup, object lookupValue, int cdDeposito)
        {
            if (!loadDB_SQL(lookup, @"select * from wms.tb_tipo_armazenamento 
                                           where cd_tipo_armazenamento = " + Convert.ToInt64(lookupValue).ToString() + @" and cd_tipo_armazenamento in ( SELECT x.cd_tipo_armazenamento
                                                                             FROM wms.tb_deposito_tipo_armazenamento x
                                                                             where x.cd_deposito = " + cdDeposito + "  )"))
                (lookup as IMappedLookup).Limpar();
        }
        /// <summary>
        /// An area must match both the depot and the sector; failing either one clears the lookup.
        /// </summary>
        public static void SetLookupArea(ILookup lookup, object lookupValue, int cdDeposito, int cdSetor)
        {
            if (!loadDB_SQL(lookup, @"select * from wms.tb_area_armazenamento 
                                           where cd_area_armazenamento = " + Convert.ToInt64(lookupValue).ToString() + @" and cd_deposito = " + cdDeposito.ToString() + @" and cd_setor = " + cdSetor.ToString()))
                (lookup as IMappedLookup).Limpar();
        }
        #endregion

        /// <summary>
        /// Barcodes are loaded only after the base load has found the record, and on the same
        /// connection.
        /// </summary>
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, Market.Lib.Persistence.Database.Engine.LoaderParams pars = null)
        {
            bool result = base.Load(dado, connection, filterOnlyPK);

            if (result)
            {
                LoadCdBarras((ProdutoDeposito)dado, connection);
            }
            return result;
        }
        /// <summary>
        /// Rules checked before any save, in this order; the first failed rule throws, and later
        /// rules are not checked.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            ProdutoDeposito pd = (ProdutoDeposito)dado;

            // QE is the number of sale units in the supplier's package, so zero or a negative
            // value is rejected before TE is looked at.
            if (pd.QE <= 0)
            {
                throw new BusinessException(
                    "O campo 'QE', com a quantidade de unidades de venda dentro da embalagem do fornecedor, deve ser maior ou igual a '1'.",
                    "Preencha o campo 'QE' e tente novamente."
                    );
            }

            // With a package TE, QE must be at least 2; with any other TE, QE must be exactly 1,
            // since the check above already ruled out values below 1.
            if (pd.TE.Tipo == TipoUnidadeCompra.Embalagem)
            {
                if (pd.QE <= 1)
                {
                    throw new BusinessException(
                        "O campo 'TE' se refere a uma embalagem, sendo assim é obrigatório informar preencher o campo 'QE'.",
                        "Informe um valor superior a 1 no campo 'QE', quantidade de unidades de venda na embalagem do fornecedor."
                    );
                }
            }
            else
            {
                if (pd.QE > 1)
                { 
                    throw new BusinessException(
                        "O campo 'TE' NÃO se refere a uma embalagem, sendo assim é obrigatório informar '1' no campo 'QE'.",
                        "Informe 1 no campo 'QE' e tente novamente."
                    );
                }
            }

            // A QD of zero means no displays and skips both display checks.
            if (pd.QD > 0)
            {
                // Decimal division lets the remainder be checked exactly: QE 12 with QD 4 gives 3
                // and passes, while QD 5 gives 2.4 and fails.
                decimal qtdXDisplay = Convert.ToDecimal(pd.QE) / Convert.ToDecimal(pd.QD);

                if (qtdXDisplay != Math.Truncate(qtdXDisplay))
                {
                    throw new BusinessException(
                        "O valor do campo 'QD', quantidade de displays na embalagem do fornecedor, está inválida considerando o valor do campo 'QE'.",
                        "Confira o valor do campo 'QE' e do campo 'QD', não deve existir sobra ao dividir um valor pelo outro."
                    );
                }

                // Checked after divisibility: QE 12 with QD 12 divides evenly to 1 yet is rejected
                // here, because the package must hold more units than displays.
                if (pd.QD >= pd.QE)
                {
                    throw new BusinessException(
                        "O valor do campo 'QD', quantidade de displays na embalagem do fornecedor, deve ser menor que o campo 'QE'.",
                        "Informe quantos displays existem na embalagem ou informe zero para nenhum."
                    );
                }
            }

            // Both day counts must be positive only when validity is controlled; otherwise their
            // values are not checked.
            if (pd.ControlaValidade)
            {
                if (pd.NrDiasMinimoValidadeAceita <= 0)
                {
                    throw new BusinessException(
                        "Este produto controla a validade, é obrigatório informar o número de dias mínimo para a entrada ser aceita.",
                        "Informe o número de dias para a validade ser aceita na entrada de mercadoria ou altere o nível de controle do produto."
                    );
                }
                if (pd.NrDiasValidadeCritica <= 0)
                {
                    throw new BusinessException(
                        "Este produto controla a validade, é obrigatório informar o número de dias para a validade ser crítica.",
                        "Informe o número de dias para considerar a validade crítica ou altere o nível de controle do produto."
                    );
                }
            }

            // Base validation runs last, after the product-specific rules.
            base.Validate(dado, typeChange, connection);
        }

        /// <summary>
        /// Validates the object, serializes all of it, including areas and barcodes, into one call
        /// to wms.fn_set_produto_deposito, and returns the nr_alteracoes the function reports; the
        /// same call serves both insert and update.
        /// </summary>
        private int persistProdutoDeposito(ProdutoDeposito produtoDeposito, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            Validate(produtoDeposito);
            #region montar parast
            string CdAreas = string.Empty;

            // Each area code is cast to integer so the database receives an integer array; codes 3
            // and 7 become "array [ cast (3 as integer),cast (7 as integer) ]".
            if ((produtoDeposito.AreasArmazenamento != null) && (produtoDeposito.AreasArmazenamento.Count > 0))
            {
                foreach (ProdutoDepositoAreaArmazenamento area in produtoDeposito.AreasArmazenamento)
                {
                    CdAreas += "cast (" + area.AreaArmazenamento.Codigo.ToString() + " as integer),";
                }
                CdAreas = CdAreas.Substring(0, CdAreas.Length - 1);
            }


            // A null or empty area list is sent as SQL null.
            if (CdAreas == string.Empty)
            {
                CdAreas = "null";
            }
            else
            {
                CdAreas = "array [ " + CdAreas + " ]";
            }


            string CodigosBarras = string.Empty;


            if ((produtoDeposito.CodigosBarras != null) && (produtoDeposito.CodigosBarras.Count > 0))
            {
                foreach (ProdutoDepositoCodigoBarras codBarras in produtoDeposito.CodigosBarras)
                {
                    // Each barcode becomes a wms.tp_codigo_barras composite of text and boolean;
                    // code 789 flagged as a box yields "cast( ( '789',  true   )  as
                    // wms.tp_codigo_barras)".
                    CodigosBarras += "cast( ( '" + SqlTexto.Literal(codBarras.CodigoBarras) + "',  " + (codBarras.Caixa ? " true " : " false ") + "  )  as wms.tp_codigo_barras),";
                }
                CodigosBarras = CodigosBarras.Substring(0, CodigosBarras.Length - 1);
            }

            // As with the areas, having no barcodes means SQL null.
            if (CodigosBarras == string.Empty)
            {
                CodigosBarras = "null";
            }
            else
            {
                CodigosBarras = "array [ " + CodigosBarras + " ]";
            }
            #endregion
            // The argument order must match the database function's parameter list. Missing
            // dimensions and weights are sent as 0 through GetValueOrDefault, and the logged-in
            // user's code is passed last.
            using (DataTable dt = executeDataTable("select wms.fn_set_produto_deposito(" + produtoDeposito.CdDeposito + ", " + produtoDeposito.CdProdutoDeposito + ", '" + SqlTexto.Literal(produtoDeposito.TE.Sigla) + "', " +
                                                              produtoDeposito.QE + ", " + produtoDeposito.QP + ", " + produtoDeposito.QD + ", " + produtoDeposito.NrDiasMinimoValidadeAceita + ", " +
                                                              produtoDeposito.NrDiasValidadeCritica + ", " + produtoDeposito.Setor.Codigo.ToString() + ", cast (" + ((int)produtoDeposito.Manuseio).ToString() + " as public.dm_smallint),cast (" + ((int)produtoDeposito.NivelControleValidade).ToString() + " as public.dm_smallint), " +
                                                              produtoDeposito.TipoArmazenamento.Codigo.ToString() + ", " + (produtoDeposito.AlturaEmbalagem.GetValueOrDefault()).ToString() + ", " +
                                                              (produtoDeposito.LarguraEmbalagem.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.ProfundidadeEmbalagem.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.AlturaDisplay.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.LarguraDisplay.GetValueOrDefault()).ToString() + ", " +
                                                              (produtoDeposito.ProfundidadeDisplay.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.AlturaUnidade.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.LarguraUnidade.GetValueOrDefault()).ToString() + ", " +
                                                              (produtoDeposito.ProfundidadeUnidade.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.QtdEmbalagensLastro.GetValueOrDefault()).ToString() + ", " + (produtoDeposito.PesoLiquidoUnidade.GetValueOrDefault()) + ", " +
                                                              (produtoDeposito.PesoBrutoEmbalagem.GetValueOrDefault()) + ", " + CdAreas + " , " + CodigosBarras + ", " +
                                                              UsuarioLogado.Value.Codigo + "  ) as nr_alteracoes", connection))
                return DataTableHelper.GetInt(dt, "nr_alteracoes");
        }
        /// <summary>
        /// Insert, Update and Persist all go through persistProdutoDeposito, so the database
        /// function decides whether the row is new.
        /// </summary>
        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return persistProdutoDeposito(dado as ProdutoDeposito, connection, useTransaction, pars);
        }
        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return persistProdutoDeposito(dado as ProdutoDeposito, connection, useTransaction, pars);
        }
        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            return persistProdutoDeposito(dado as ProdutoDeposito, connection, useTransaction, pars);
        }
        /// <summary>
        /// Removal goes through wms.fn_del_produto_deposito with the depot, product and user codes,
        /// and the returned nr_alteracoes is the method's result.
        /// </summary>
        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            ProdutoDeposito produtoDeposito = (ProdutoDeposito)dado;

            using (DataTable dt = executeDataTable(@"select wms.fn_del_produto_deposito(" + produtoDeposito.CdDeposito + @", " + produtoDeposito.CdProdutoDeposito + @", " + UsuarioLogado.Value.Codigo.ToString() + @"  ) as nr_alteracoes", connection))
                return DataTableHelper.GetInt(dt, "nr_alteracoes");
        }
    }
    /// <summary>
    /// Barcodes of a product: a barcode may belong to only one product, writes are direct SQL on
    /// produto.tb_produto_codbarra, and deletion is refused.
    /// </summary>
    public class BusinessProdutoDepositoCodigoBarras : BaseBusinessEntity
    {

        /// <summary>
        /// Reads the box flag and the saving user of this barcode for the product, turning the
        /// product number into its cd_produto through produto.fn_get_cd_produto. Returns false when
        /// no row matches, leaving the object untouched.
        /// </summary>
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, Market.Lib.Persistence.Database.Engine.LoaderParams pars = null)
        {
            ProdutoDepositoCodigoBarras codBarras = (ProdutoDepositoCodigoBarras)dado;
            using (DataTable dt = executeDataTable(@"SELECT is_caixa, cd_usuario_gravacao
                                                            FROM produto.vw_produto_codbarra_sem_derivado
                                                            where  cd_produto = produto.fn_get_cd_produto( " + codBarras.ProdutoDeposito.CdProdutoDeposito.ToString() + @" ) 
                                                            and cd_codbarra = '" + SqlTexto.Literal(codBarras.CodigoBarras) + "'", connection))
            {
                if (!DataTableHelper.Vazio(dt))
                {
                    codBarras.Caixa = DataTableHelper.GetBool(dt, "is_caixa");
                    codBarras.CodigoUsuarioGravacao = DataTableHelper.GetInt(dt, "cd_usuario_gravacao");
                    return true;
                }
            }
            return false;
        }

        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            ProdutoDepositoCodigoBarras codBarras = (ProdutoDepositoCodigoBarras)dado;

            // Only inserts and updates are checked; for any other change type the method does
            // nothing.
            if (typeChange == TypeChange.Insert || typeChange == TypeChange.Update)
            {
                using (DataTable dtExisteCodBarras = executeDataTable("SELECT produto.fn_get_nr_produto_from_cd_codbarra_sem_derivados('" + SqlTexto.Literal(codBarras.CodigoBarras) + "') as nr_produto", connection))
                {
                    if (!DataTableHelper.Vazio(dtExisteCodBarras))
                    {
                        // A barcode already linked to this same product passes, so re-saving a
                        // product's own barcode is allowed; otherwise the message names the
                        // product that holds it.
                        if (DataTableHelper.GetInt(dtExisteCodBarras, "nr_produto") != codBarras.ProdutoDeposito.CdProdutoDeposito)
                        {
                            throw new BusinessException("O código de barras '" + codBarras.CodigoBarras + "' já está cadastrado no produto '" + DataTableHelper.GetInt(dtExisteCodBarras, "nr_produto") + @"'.");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Validate runs first, so an update that would tie the barcode to another product throws
        /// before any SQL. The boolean is stored as 'S' or 'N', and the row is found by the barcode
        /// alone.
        /// </summary>
        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            Validate(dado, TypeChange.Update);
            ProdutoDepositoCodigoBarras codBarras = (ProdutoDepositoCodigoBarras)dado;
            return executeNonQuery(@"update produto.tb_produto_codbarra  set is_caixa = '" + (codBarras.Caixa ? "S" : "N") + @"' , cd_usuario_gravacao = " + codBarras.CodigoUsuarioGravacao + @"
                                     where cd_codbarra = '" + SqlTexto.Literal(codBarras.CodigoBarras) + "'", connection);
        }
        /// <summary>
        /// Validated the same way as an update; the product is resolved through
        /// produto.fn_get_cd_produto inside the insert, and the box flag is again stored as 'S' or
        /// 'N'.
        /// </summary>
        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            Validate(dado, TypeChange.Insert);
            ProdutoDepositoCodigoBarras codBarras = (ProdutoDepositoCodigoBarras)dado;
            return executeNonQuery(@"INSERT INTO produto.tb_produto_codbarra(cd_codbarra, cd_produto, cd_usuario_gravacao, is_caixa)
                                     VALUES ('" + SqlTexto.Literal(codBarras.CodigoBarras) + "', produto.fn_get_cd_produto( " + codBarras.ProdutoDeposito.CdProdutoDeposito + ") , " + codBarras.CodigoUsuarioGravacao + ", '" + (codBarras.Caixa ? "S" : "N") + @"'   )", connection);
        }
        /// <summary>
        /// Chooses Insert when no row has this barcode and Update otherwise; both validate before
        /// writing.
        /// </summary>
        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            ProdutoDepositoCodigoBarras codBarras = (ProdutoDepositoCodigoBarras)dado;
            using (DataTable dt = executeDataTable(@"SELECT 1
                                                            FROM produto.tb_produto_codbarra 
                                                            where cd_codbarra = '" + SqlTexto.Literal(codBarras.CodigoBarras) + "'", connection))
            {
                if (DataTableHelper.Vazio(dt))
                {
                    return Insert(dado, connection, useTransaction, pars);
                }
                else
                {
                    return Update(dado, connection, useTransaction, pars);
                }
            }
        }
        /// <summary>
        /// Always throws, so no barcode can be removed through this class.
        /// </summary>
        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, Market.Lib.Persistence.Database.Engine.PersistParams pars = null)
        {
            throw new BusinessException("AÇÃO NÃO PERMITIDA", "Não é permitido excluir um código de barras.", "");
        }
    }
    /// <summary>
    /// Rejects a sector whose sigla or name already exists in the same depot.
    /// </summary>
    public class BusinessSetor : BaseBusinessEntity
    {
        /// <summary>
        /// Base validation runs first, and the two uniqueness queries follow.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            base.Validate(dado, typeChange, connection);
            Setor setor = (Setor)dado;

            // For a saved sector (code above 0), its own row is excluded, so saving it unchanged
            // does not clash with itself; a new sector is compared against every row of the depot.
            string where = (setor.Codigo > 0 ?
                            "and cd_setor <> " + setor.Codigo.ToString()
                         : "");

            // Validar sigla
            using (DataTable dt = executeDataTable(@"select cd_setor from wms.tb_setor where cd_deposito = " + setor.Deposito.Codigo.ToString() + @" and sg_setor = '" + SqlTexto.Literal(setor.Sigla) + @"' " + where, connection))
            {
                // The sigla is compared exactly, while the name below is compared through lower(),
                // so names that differ only in letter case count as duplicates.
                if (!DataTableHelper.Vazio(dt))
                {
                    throw new BusinessException("Já existe um setor com a sigla '" + setor.Sigla + "' no depósito '" + setor.Deposito.Codigo.ToString() + "'.",
                                            "Escolha outra sigla ou altere o setor '" + DataTableHelper.GetString(dt, "cd_setor") + "'.");
                }
            }

            // Validar Nome
            using (DataTable dt = executeDataTable(@"select cd_setor from wms.tb_setor where cd_deposito = " + setor.Deposito.Codigo.ToString() + @" and lower(nm_setor) =  lower('" + SqlTexto.Literal(setor.Nome) + @"') " + where, connection))
            {
                // The hint in the message gives the code of the sector that already uses this
                // name, so the user can edit that sector instead.
                if (!DataTableHelper.Vazio(dt))
                {
                    throw new BusinessException("Já existe um setor com o nome '" + setor.Nome + "' no depósito '" + setor.Deposito.Codigo.ToString() + "'.",
                                            "Escolha outro nome ou altere o setor '" + DataTableHelper.GetString(dt, "cd_setor") + "'.");
                }
            }
        }
    }
}
