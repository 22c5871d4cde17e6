/*
 * Groups the separation operations of the warehouse module as static calls that build SQL text and
 * pass it to BaseBusiness, mostly invoking functions in the wms schema. GetListSeparar reads
 * pending separation items and turns each row into a SepararCaixa, SepararPalete or
 * SepararProduto, the entities that the subclasses of this class write back. The palete checks ask
 * which palete an operator already holds in situation Separacao for a separation and reject a
 * different one. Removing a separation first checks whether any palete references it. The
 * inherited Load, Insert, Persist, Delete and Update all throw here, and the subclasses override
 * only the ones they support.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Lookup.Estoque.Produto;
using Market.Model.Lookup.WMS.Cadastro;
using System.Collections.Generic;
using System.Data;

namespace Market.Model.Business.Entity.WMS.Separacao
{
    public class BusinessSeparar : BaseBusinessEntity
    {
        public const string CD_ERRO_REQUISICAO_INVALIDA = "[CD#345SEQ001]";
        public const string CD_ERRO_PRODUTO_INVALIDA = "[CD#345SEQ002]";
        public const string CD_ERRO_PROCESSO = "[CD#345SEQ003]";

        /// <summary>
        /// Only a closed palete may be marked as not found; an open one throws before any database
        /// call. The separation, palete and operator codes are then passed in that order.
        /// </summary>
        public static void SeparacaoNaoEncontradaPalete(SepararPalete separarPalete, Usuario usuarioDeposito)
        {
            if (!separarPalete.Palete.PaleteFechado)
            {
                throw new BusinessException("Situação inválida", "Deve ser um palete fechado para utilizar esta função", "");
            }

            BaseBusiness.executeNonQuery("select wms.fn_set_separacao_nao_encontrada_palete (" + separarPalete.Separacao.Codigo.Value + "," + separarPalete.Palete.Codigo.Value + ", " + usuarioDeposito.Codigo.Value + "  )");
            return;
        }

        /// <summary>
        /// Unlike the palete variant, no precondition is checked here; the database function
        /// receives the separation, box and operator codes.
        /// </summary>
        public static void SeparacaoNaoEncontradaCaixa(SepararCaixa separarCaixa, Usuario usuarioDeposito)
        {
            BaseBusiness.executeNonQuery("select wms.fn_set_separacao_nao_encontrada_caixa (" + separarCaixa.Separacao.Codigo.Value + "," + separarCaixa.Caixa.Codigo.Value + ", " + usuarioDeposito.Codigo.Value + "  )");
            return;
        }

        /// <summary>
        /// The lot argument is a nested call to wms.fn_get_cd_lote_deposito_add built from the
        /// quoted validity date and the supplier lot, so the lot code is resolved inside the same
        /// statement. The position code comes from PosicaoDeposito.Codigo.
        /// </summary>
        public static void SeparacaoNaoEncontradaProduto(SepararProduto separarProduto, Usuario usuarioDeposito)
        {
            BaseBusiness.executeNonQuery("select wms.fn_set_separacao_nao_encontrada_produto (" + separarProduto.Separacao.Codigo.Value + "," + separarProduto.Produto.Numero + "," + separarProduto.PosicaoDeposito.Codigo +
                ", wms.fn_get_cd_lote_deposito_add (" + separarProduto.DtValidade.FormatoDataDBQuoted() + ", " + separarProduto.LoteFornecedor.QuotedStr() + ") , " + usuarioDeposito.Codigo.Value + "  )");
        }

        /// <summary>
        /// Creates separations from a list of request codes and returns the cd_separacao of each
        /// row the database function returns, in row order. For input 5 and 7 the argument becomes
        /// array [ cast (5 as integer),cast (7 as integer) ].
        /// </summary>
        public static List<int> GerarSeparacao(List<int> solicitacoes, int cdUsuario)
        {
            var separacoes = new List<int>();
            string ids = "";
            foreach (int i in solicitacoes)
            {
                ids += "cast (" + i + @" as integer),";
            }
            // Drops the trailing comma left by the loop. An empty list leaves ids empty, which
            // leads to the exception below instead of a call with an empty array.
            if (ids.Length > 0)
                ids = ids.Substring(0, ids.Length - 1);
            if (ids == string.Empty)
            {
                throw new BusinessException("Nenhum registro de origem informado.");
            }
            ids = "array [ " + ids + " ]";

            using (var dt = BaseBusiness.executeDataTable("select wms.fn_get_nova_separacao_atendida(" + ids + @", " + cdUsuario + ") as cd_separacao", null))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    separacoes.Add(DataRowHelper.GetInt(dr, "cd_separacao"));
                }
            }

            return separacoes;
        }

        /// <summary>
        /// The enum is sent as its integer value, and the result is the is_removido flag returned
        /// by the database function.
        /// </summary>
        public static bool RemoverSolicitacaoSeparacao(TipoOrigemSeparacao tipoSolicitacao, int codigo)
        {
            using (var dt = BaseBusiness.executeDataTable("select wms.fn_del_separacao_solicitacao(" + (int)tipoSolicitacao + ", " + codigo + ") as is_removido", null))
            {
                return DataTableHelper.GetBool(dt, "is_removido");
            }
        }

        /// <summary>
        /// Removal is refused with an exception while SeparacaoUtilizada reports a palete linked to
        /// the separation; only after that check is the delete function called.
        /// </summary>
        public static bool RemoverSeparacao(int separacao)
        {
            if (SeparacaoUtilizada(separacao))
            {
                throw new BusinessException("A separação " + separacao + " já está sendo utilizada. Não pode existir nenhum palete vinculado a separação para ser possível excluir ela.");
            }

            using (var dt = BaseBusiness.executeDataTable("select wms.fn_del_separacao(" + separacao + @") as is_removido", null))
            {
                return DataTableHelper.GetBool(dt, "is_removido");
            }
        }

        public static bool SeparacaoUtilizada(int separacao)
        {
            // EXISTS is true as soon as one palete carries this separation code. It is cast to
            // public.dm_booleano so that GetBool can read is_exist.
            using (var dt = BaseBusiness.executeDataTable(@"select cast( EXISTS( SELECT cd_separacao FROM wms.tb_palete where cd_separacao = " + separacao + " limit 1) as public.dm_booleano) as is_exist", null))
            {
                return DataTableHelper.GetBool(dt, "is_exist");
            }
        }

        /// <summary>
        /// Returns the position code of the palete that the operator holds in situation Separacao
        /// for the given separation, or null when the value read is zero or less.
        /// PaleteValidoParaSeparacao and PaleteValidoParaSeparacaoMista use it to detect a palete
        /// already in use.
        /// </summary>
        public static long? GetCdPaleteSeparacaoOperador(int cdSeparacao, int cdUsuarioDeposito)
        {
            using (var dt = BaseBusiness.executeDataTable(@"select cd_posicao_deposito 
                                                        from wms.tb_palete 
                                                        where cd_usuario_deposito = " + cdUsuarioDeposito + @"
                                                        and cd_separacao = " + cdSeparacao + @"
                                                        and tp_situacao = " + ((int)SituacaoPosicaoDeposito.Separacao)))
            {
                if (DataTableHelper.GetInt64(dt, "cd_posicao_deposito") > 0)
                    return DataTableHelper.GetInt64(dt, "cd_posicao_deposito");
            }

            return null;
        }

        /// <summary>
        /// Works like GetCdPaleteSeparacaoOperador but across all separations. Ordering by
        /// dh_alteracao descending with limit 1 picks the operator's most recently changed palete
        /// in situation Separacao.
        /// </summary>
        public static long? GetUltimoCdPaleteSeparacao(int cdUsuarioDeposito)
        {
            using (var dt = BaseBusiness.executeDataTable(@"select cd_posicao_deposito 
                                                        from wms.tb_palete 
                                                        where cd_usuario_deposito = " + cdUsuarioDeposito + @"                                                        
                                                        and tp_situacao = " + ((int)SituacaoPosicaoDeposito.Separacao) + " order by dh_alteracao desc limit 1"))
            {
                if (DataTableHelper.GetInt64(dt, "cd_posicao_deposito") > 0)
                    return DataTableHelper.GetInt64(dt, "cd_posicao_deposito");
            }

            return null;
        }

        /// <summary>
        /// Throws if the operator already holds a different palete in this separation. It then also
        /// requires the given palete to be in situation Separacao or to have situation value 0.
        /// Example: the operator holds palete 10 and palete 12 is offered, so the message names 10
        /// as the one to close.
        /// </summary>
        public static void PaleteValidoParaSeparacaoMista(Model.Entity.WMS.Separacao.Separacao separacao, Palete palete, Usuario usuarioDeposito)
        {
            long? cdPaleteSeparacao = GetCdPaleteSeparacaoOperador(separacao.Codigo.Value, usuarioDeposito.Codigo.Value);
            if (cdPaleteSeparacao != null)
            {
                if (cdPaleteSeparacao != palete.Codigo.Value)
                {
                    throw new BusinessException("Seu operador está utilizando o palete " + cdPaleteSeparacao + " na separação " + separacao.Codigo + ". Encerre o palete " + cdPaleteSeparacao + " para utilizar o " + palete.Codigo.Value + " nessa separação.");
                }
            }

            if(palete.Situacao != SituacaoPosicaoDeposito.Separacao && (int)palete.Situacao != 0)
            {
                throw new BusinessException("Situação do palete inválida para ser utilizada durante o processo de separação.");
            }
        }
        /// <summary>
        /// Runs the same operator check as the mixed variant but without the palete situation test.
        /// It passes when the operator holds no palete in this separation or holds this same one.
        /// </summary>
        public static void PaleteValidoParaSeparacao(Model.Entity.WMS.Separacao.Separacao separacao, Palete palete, Usuario usuarioDeposito)
        {
            long? cdPaleteSeparacao = GetCdPaleteSeparacaoOperador(separacao.Codigo.Value, usuarioDeposito.Codigo.Value);
            if (cdPaleteSeparacao != null)
            {
                if (cdPaleteSeparacao != palete.Codigo.Value)
                {
                    throw new BusinessException("Seu operador está utilizando o palete " + cdPaleteSeparacao + " na separação " + separacao.Codigo + ". Encerre o palete " + cdPaleteSeparacao + " para prosseguir separando outros paletes.");
                }
            }
        }

        /// <summary>
        /// Calls Load before the checks, so the closed flag and the situation are tested on the
        /// loaded state. The palete must be open and in situation Separacao, and the count returned
        /// by fn_set_encerrar_separacao_palete_misto is passed back.
        /// </summary>
        public static int EncerrarSeparacaoPaleteMisto (Palete paleteSeparacao, Usuario usuarioDeposito)
        {
            paleteSeparacao.Load();

            if (paleteSeparacao.PaleteFechado)
            {
                throw new BusinessException("Situação inválida", "Não pode ser um palete fechado para executar esse processo", "");
            }
            if(paleteSeparacao.Situacao != SituacaoPosicaoDeposito.Separacao)
            {
                throw new BusinessException("Situação inválida", "Situação do palete deve ser de 'Separação' para executar esse processo", "");
            }
            using (DataTable dt = BaseBusiness.executeDataTable(

                "select wms.fn_set_encerrar_separacao_palete_misto ("+ paleteSeparacao.Codigo.Value + ","+ usuarioDeposito.Codigo.Value + ") as nr_alterados"
                )) 
            {
                return DataTableHelper.GetInt(dt, "nr_alterados");
            }

        }

        public static bool SeparacaoPaleteMistoPendente(int cdSeparacao, int cdUsuarioDeposito, IConnection connection = null)
        {
            // Asks fn_get_separacao_item for the operator's items with sector 0, a limit of 1 row
            // and type 2, the same type code GetListSeparar sends for PaleteMisto. Any returned
            // row means a mixed-palete item is still pending.
            using (DataTable dt = BaseBusiness.executeDataTable("select cd_separacao from wms.fn_get_separacao_item(" + cdSeparacao + ", 0 , " + cdUsuarioDeposito + ", 1 , 2  ) ", connection))
            {
                return !DataTableHelper.Vazio(dt);
            }
        }

        /// <summary>
        /// Loads up to limiteLinhas pending items of a separation for a sector and an operator, and
        /// returns them as typed Separar entities, or null when there are none.
        /// </summary>
        public static List<Separar> GetListSeparar(Model.Entity.WMS.Separacao.Separacao separacao, int cdSetor, int cdUsuarioDeposito, TipoItemSeparacao tipo = TipoItemSeparacao.Todos, int limiteLinhas = 1,IConnection connection = null, LoaderParams pars = null)
        {
            string tipoSeparacao;
            switch (tipo)
            {
                case TipoItemSeparacao.PaleteFechado:
                    tipoSeparacao = "1";
                    break;
                case TipoItemSeparacao.PaleteMisto:
                    tipoSeparacao = "2";
                    break;
                default:
                    tipoSeparacao = "0";
                    break;
            }

            using (DataTable dt = BaseBusiness.executeDataTable(@"select 
                                                           nr_ordem_rota,
                                                           cd_celula,
                                                           cd_palete, 
                                                           cd_setor,
                                                           nr_rua,
                                                           tp_lado,
                                                           nr_nivel,
                                                           nr_coluna,
                                                           cd_posicao_deposito,
                                                           tp_posicao_deposito,
                                                           is_posicao_fechada,
                                                           nr_produto,
                                                           dt_validade,
                                                           nr_lote_fornecedor,
                                                           qt_separar,
                                                           cd_usuario_deposito_separacao as cd_usuario_deposito
                                                    from wms.fn_get_separacao_item(" + separacao.Codigo.Value + ", " + cdSetor + ", " + cdUsuarioDeposito + "," +limiteLinhas+ " , " + tipoSeparacao + " ) ", connection))
            {
                // A result whose position code reads as 0 is treated like an empty result, so null
                // is returned instead of a list.
                if (DataTableHelper.Vazio(dt) || DataTableHelper.GetInt(dt, "cd_posicao_deposito") == 0)
                    return null;

                List<Separar> resultado = new List<Separar>();
                foreach (DataRow row in dt.Rows)
                {
                    Separar current = null;
                    // A closed position of type 2 becomes a SepararCaixa, and a closed position of
                    // type 1 becomes a SepararPalete, each with its Caixa or Palete loaded from
                    // the position code. Every other row becomes a SepararProduto.
                    if (DataRowHelper.GetBool(row, "is_posicao_fechada") && DataRowHelper.GetInt(row, "tp_posicao_deposito") == 2)
                    {
                        current = new SepararCaixa();
                        BaseBusiness.loadDB_DataRow(row, current, connection, pars);
                        (current as SepararCaixa).Caixa = new Caixa();
                        (current as SepararCaixa).Caixa.Codigo = DataRowHelper.GetInt64(row, "cd_posicao_deposito");
                        (current as SepararCaixa).Caixa.Load();
                    }
                    else if (DataRowHelper.GetBool(row, "is_posicao_fechada") && DataRowHelper.GetInt(row, "tp_posicao_deposito") == 1)
                    {
                        current = new SepararPalete();
                        BaseBusiness.loadDB_DataRow(row, current, connection, pars);
                        (current as SepararPalete).Palete = new Palete();
                        (current as SepararPalete).Palete.Codigo = DataRowHelper.GetInt64(row, "cd_posicao_deposito");
                        (current as SepararPalete).Palete.Load();
                    }
                    else
                    {
                        // Product rows get lookups for the position and the product number, plus
                        // the validity date, supplier lot and quantity read from the same row.
                        current = new SepararProduto();
                        BaseBusiness.loadDB_DataRow(row, current, connection, pars);
                        (current as SepararProduto).PosicaoDeposito = new LookupPosicaoDeposito();
                        (current as SepararProduto).PosicaoDeposito.SetLookup(DataRowHelper.GetInt64(row, "cd_posicao_deposito"));
                        (current as SepararProduto).Produto = new LookupNrProduto();
                        (current as SepararProduto).Produto.SetLookup(DataRowHelper.GetInt(row, "nr_produto"));
                        (current as SepararProduto).DtValidade = DataRowHelper.GetDateTime(row, "dt_validade").Value;
                        (current as SepararProduto).LoteFornecedor = DataRowHelper.GetString(row, "nr_lote_fornecedor");
                        (current as SepararProduto).Quantidade = DataRowHelper.GetDecimal(row, "qt_separar");
                    }

                    // Every item shares the caller's Separacao instance; the subclass writes read
                    // the separation code from it.
                    current.Separacao = separacao;

                    resultado.Add(current);
                }

                // An empty list is returned as null, so callers test for null rather than for a
                // Count of zero.
                if (resultado.Count == 0)
                    resultado = null;

                return resultado;
            }
        }

        #region Overrides

        /// <summary>
        /// Generic data access is disabled here: each of these overrides throws BusinessException,
        /// and the subclasses replace only the operation they support.
        /// </summary>
        public override bool Load(IBaseDado dado, IConnection connection = null, bool filterOnlyPK = true, LoaderParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        public override int Insert(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        public override int Persist(IBaseDado dado, IConnection connection = null, bool useTransaction = true, IBaseDado oldDado = null, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        public override int Delete(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            throw new BusinessException("Comando não disponível nesse tipo de objeto", "", "");
        }
        #endregion

    }
}
