/*
 * Builds and runs SQL for fixed assets. It creates, updates and soft-deletes the product row
 * behind an asset, checks an NCM figure, finds the last closed month, sums depreciation, ICMS and
 * PIS/COFINS credit, lists the assets still pending for a month, and deletes a month's generated
 * rows. Each statement is formed by concatenating the arguments into text and runs through
 * DatabaseUtils or DatabaseLoader on the caller's IConnection, so several calls can share one
 * connection. The depreciation and ICMS pending queries skip any asset that already has a row for
 * the requested month. RemoverDepreciacaoMes and RemoverCreditoICMSMes delete exactly those rows,
 * so those assets show up as pending again afterwards.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Data;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Patrimonial.Bem;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Model.DBFunctions.Patrimonial.Query
{
    public class QueryBem
    {
        /// <summary>
        /// INSERE O PRODUTO ATIVO IMOBILIZADO E retorna o NOVO CODIGO
        /// </summary>
        public int GetNovoCodigoBemAtivoImobilizado(Bem bem, IConnection connection)
        {
            // Creation is done by the database function
            // patrimonial.fn_set_produto_bem_ativo_imobilizado. The name is quoted with
            // StringHelper.QuotedStr, and the department, section, group, subgroup, NCM figure and
            // logged-in user are passed as integer codes. Depto, Secao, Grupo, SubGrupo and
            // FiguraNCM are all dereferenced, so a null one throws NullReferenceException before
            // any SQL runs.
            DataTable td = DatabaseUtils.ExecuteDataTable("select patrimonial.fn_set_produto_bem_ativo_imobilizado (" +
                                                          StringHelper.QuotedStr(bem.Nome) + "," +
                                                          bem.Depto.Codigo.ToString() + "," +
                                                          bem.Secao.Codigo.ToString() + "," +
                                                          bem.Grupo.Codigo.ToString() + "," +
                                                          bem.SubGrupo.Codigo.ToString() + "," +
                                                          bem.FiguraNCM.Codigo.ToString() + "," +
                                                          UsuarioLogado.Value.Codigo.ToString() + ") as cd_novo_bem ",
                                                          connection);
            // The try/finally disposes the table even when GetInt throws. The Depreciacao* sums
            // below use the same pattern.
            try
            {
                return DataTableHelper.GetInt(td, 0, "cd_novo_bem");
            }
            finally
            {
                if (td != null)
                {
                    td.Dispose();
                }
            }
        }

        /// <summary>
        /// Rewrites the product row whose nr_produto equals bem.Codigo. The abbreviated name keeps
        /// only the first 35 characters of Nome, so a 40-character name is stored cut to 35. The
        /// user code from UsuarioLogado is recorded as the one making the change, and the method
        /// returns the int reported by ExecuteNonQuery.
        /// </summary>
        public int AtualizaCadastroProdutoAtivoImobilizado(Bem bem, IConnection connection)
        {
            return DatabaseUtils.ExecuteNonQuery(" update produto.tb_produto set " +
                                                      "   nm_produto_reduzido =  substr( " + StringHelper.QuotedStr(bem.Nome) + " ,1 ,35) ," +
                                                      "   cd_depto = " + bem.Depto.Codigo.ToString() + "," +
                                                      "   cd_depto_secao = " + bem.Secao.Codigo.ToString() + "," +
                                                      "   cd_depto_grupo = " + bem.Grupo.Codigo.ToString() + "," +
                                                      "   cd_depto_subgrupo = " + bem.SubGrupo.Codigo.ToString() + "," +
                                                      "   cd_usuario_alteracao = " + UsuarioLogado.Value.Codigo.ToString()  + "," +
                                                      "   cd_ncm_figura_mva = " + bem.FiguraNCM.Codigo.ToString() +
                                                      " where nr_produto = " + bem.Codigo.ToString(), connection);
        }

        /// <summary>
        /// Removal only flags the product row, setting is_excluido and is_isolado to 'S'. The row
        /// itself stays in produto.tb_produto.
        /// </summary>
        public int RemoverProdutoAtivoImobilizado(Bem bem, IConnection connection)
        {
            string sql = @"update produto.tb_produto  set is_excluido = 'S', is_isolado = 'S'
                                                    where nr_produto = " + bem.Codigo.ToString();
            return DatabaseUtils.ExecuteNonQuery(sql, connection);
        }

        /// <summary>
        /// Returns true only when the database function returns exactly the text "S", and any other
        /// value gives false. The connection parameter is optional and defaults to null.
        /// </summary>
        public bool IsFiguraNCMValidaParaCadastro(int codigoFiguraNCM, IConnection connection = null)
        {
            using (DataTable dt = DatabaseUtils.ExecuteDataTable("select produto.fn_is_figura_ncm_valida_cad_produto (  " + codigoFiguraNCM.ToString() + " ) as is_figura_valida ", connection))              
            {
                return DataTableHelper.GetString(dt, 0, "is_figura_valida") == "S";
            }
        }

        /// <summary>
        /// Orders the store's closed months by the first day of each year/month so that the most
        /// recent closing comes first. Only the top row is kept.
        /// </summary>
        public EncerrarMvtoPatrimonial GetUltimoMvtoPatrimonialEncerrado(int loja, IConnection connection = null)
        {
            var bms =  new List<EncerrarMvtoPatrimonial>();
            bms = DatabaseLoader.LoadAll<EncerrarMvtoPatrimonial>(@"SELECT  * FROM  patrimonial.tb_mes_mvto_patrimonial_encerrado where nr_loja = " + loja.ToString() + @"
                                                                                                order by CAST( nr_ano ||'/' || nr_mes  || '/01' as public.dm_data) desc
                                                                                                limit 1", connection);    
            if (bms != null)
            {
                return bms[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sums vl_depreciacao for one store, month, year and depreciation type. The store comes
        /// from joining tb_bem_controle, and tipo is compared by its integer value.
        /// </summary>
        public decimal DepreciacaoTotalMes(int loja, int mes, int ano, BemDepreciacao.TipoDepreciacao tipo, IConnection connection = null)
        {
            DataTable td = DatabaseUtils.ExecuteDataTable("SELECT sum(b.vl_depreciacao) as vl_total FROM patrimonial.tb_bem_depreciacao b " +
                                                          " inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = b.cd_bem_controle) " +
                                                          " where b.nr_mes = " + mes.ToString() +  
                                                          " and b.nr_ano = " + ano.ToString()  +  
                                                          " and c.nr_loja = " + loja.ToString()  +  
                                                          " and b.tp_depreciacao = " + ((int)(tipo)).ToString(), connection);
            try
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_total");
            }
            finally
            {
                if (td != null)
                {
                    td.Dispose();
                }
            }
        }

        /// <summary>
        /// Sums every month of one controlled asset for the given type. There is no store or period
        /// filter, so the result is the asset's total depreciation to date.
        /// </summary>
        public decimal DepreciacaoTotalBem(int codigoBemControle, BemDepreciacao.TipoDepreciacao tipo, IConnection connection = null)
        {
            DataTable td = DatabaseUtils.ExecuteDataTable("SELECT sum(vl_depreciacao) as vl_total FROM patrimonial.tb_bem_depreciacao  " +  
                                                          " where cd_bem_controle = " + codigoBemControle.ToString() +
           
                                                          " and tp_depreciacao = " + ((int)(tipo)).ToString(), connection);
            try
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_total");
            }
            finally
            {
                if (td != null)
                {
                    td.Dispose();
                }
            }
        }

        /// <summary>
        /// Combines the filters of the two methods above, giving the depreciation of one asset in
        /// one month for one store and type. Every filter is applied at the same time.
        /// </summary>
        public decimal DepreciacaoTotalBemMes(int? loja, int? codigoBemControle, BemDepreciacao.TipoDepreciacao tipo, int? mes, int? ano, IConnection connection)
        {
            DataTable td = DatabaseUtils.ExecuteDataTable("SELECT sum(b.vl_depreciacao) as vl_total FROM patrimonial.tb_bem_depreciacao b " +
                                                          " inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = b.cd_bem_controle) " +
                                                          " where b.cd_bem_controle = " + codigoBemControle.ToString() +
                                                          " and b.nr_mes = " + mes.ToString() +
                                                          " and b.nr_ano = " + ano.ToString() +
                                                          " and c.nr_loja = " + loja.ToString() +
                                                          " and b.tp_depreciacao = " + ((int)(tipo)).ToString(), connection);
            try
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_total");
            }
            finally
            {
                if (td != null)
                {
                    td.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds the query that lists a store's assets still needing depreciation of type tipo for
        /// mes/ano. It excludes any asset with a row of that type showing vl_depreciacao_restante =
        /// 0, any asset with a row already in that month, and any asset that is not flagged to
        /// depreciate or has a start date after the month's last day. When tipo is Societaria, the
        /// _soc suffix switches the flag and start-date columns to their societária versions; any
        /// other type uses the plain columns.
        /// </summary>
        private string getSQLBemDepreciacao(int loja, int mes, int ano, BemDepreciacao.TipoDepreciacao tipo)
        {
            // With mes 3 and ano 2024, FinalMes moves dt to the last day of March.
            DateTime dt = new DateTime(ano, mes, 1);
            dt = DateTimeHelper.FinalMes(dt);
            // vl_depreciacao_acumulada sums only months strictly before the first day of mes/ano,
            // and is 0 when there are none. With mes 3 and ano 2024, a row for 2024/2 builds
            // '2024/2/01' and counts toward the total, while the 2024/3 row is not counted. An
            // asset whose depreciation starts on 15 March passes the start-date test against 31
            // March.
            return @"SELECT cd_bem_controle, cast(" + mes.ToString() + @" as dm_int) as nr_mes, cast(" + ano.ToString() + @" as dm_int) as nr_ano,   coalesce(
                                                    (
                                                            SELECT sum(vl_depreciacao)                   
                      FROM patrimonial.tb_bem_depreciacao w 
       where w.cd_bem_controle = b.cd_bem_controle 
 and                    
       cast( ( w.nr_ano ||'/'|| w.nr_mes || '/'|| '01') as public.dm_data)  
 <  
       cast( ('" + ano.ToString() + @"' ||'/'|| '" + mes.ToString() + @"' || '/'|| '01') as public.dm_data) 
 and         
       w.tp_depreciacao = " + ((int)tipo).ToString() + @"  
                                                    ) , 0) as vl_depreciacao_acumulada  
                                                    FROM patrimonial.tb_bem_controle b 
                           where not exists (
                                                              SELECT w.cd_bem_controle
                                              FROM patrimonial.tb_bem_depreciacao w 
                        where w.cd_bem_controle = b.cd_bem_controle and
                                      w.tp_depreciacao = " + ((int)tipo).ToString() + @" and 
                           w.vl_depreciacao_restante = 0 
                                                             )
                                                      and not exists (
                                                                SELECT w.cd_bem_controle
                                              FROM patrimonial.tb_bem_depreciacao w 
                        where w.cd_bem_controle = b.cd_bem_controle and
                                      w.tp_depreciacao =  " + ((int)tipo).ToString() + @" and 
                           w.nr_mes =  " + mes.ToString() + @" and 
                           w.nr_ano =  " + ano.ToString() + @"
       ) 
                                                      and b.is_deprecia" + ((tipo == BemDepreciacao.TipoDepreciacao.Societaria) ?  "_soc" : "") + @" = true and b.nr_loja = " + loja.ToString() +
                                                            " and b.dt_inicio_depreciacao" + ((tipo == BemDepreciacao.TipoDepreciacao.Societaria) ? "_soc" : "") + @" <= " + DateTimeHelper.FormatoDataDBQuoted(dt);    
        }

        /// <summary>
        /// Runs the shared pending-depreciation SQL with the type fixed to Fiscal and maps each row
        /// to BemDepreciacaoFiscal.
        /// </summary>
        public List<BemDepreciacaoFiscal> DepreciacoesPendentesFiscal(int loja, int mes, int ano, IConnection connection)
        {
            return DatabaseLoader.LoadAll<BemDepreciacaoFiscal>(getSQLBemDepreciacao(loja,mes,ano,BemDepreciacao.TipoDepreciacao.Fiscal), connection);
        }

        /// <summary>
        /// Runs the same SQL with the type fixed to Societaria, so the _soc columns are checked,
        /// and maps each row to BemDepreciacaoSocietaria.
        /// </summary>
        public List<BemDepreciacaoSocietaria> DepreciacoesPendentesSocietaria(int loja, int mes, int ano, IConnection connection)
        {
            return DatabaseLoader.LoadAll<BemDepreciacaoSocietaria>(getSQLBemDepreciacao(loja, mes, ano, BemDepreciacao.TipoDepreciacao.Societaria), connection);
        }

        public int GetFracaoMensal()
        {
            return 48;
        }

        /// <summary>
        /// Lists the store's assets with vl_st = 0 that were acquired by month end and still lack
        /// an ICMS credit row for mes/ano. Assets that have a row with vl_credito_icms_restante = 0
        /// in any month are left out. vl_credito_icms is the sum of the freight, own and
        /// rate-difference credits. vl_creditado and vl_nao_creditavel_acumulado add up only
        /// earlier months. nr_parcela is the latest earlier installment plus one: with rows for
        /// 2024/1 and 2024/2 holding installments 1 and 2, March 2024 gets 3, and an asset with no
        /// earlier rows gets 1.
        /// </summary>
        public List<BemCreditoICMS> CreditoICMSMesPendentes(int loja, int mes, int ano, IConnection connection)
        {
            // dt becomes the last day of the month, so any asset acquired during that month still
            // qualifies under the dt_aquisicao test.
            DateTime dt = new DateTime(ano, mes, 1);
            dt = DateTimeHelper.FinalMes(dt);
            return DatabaseLoader.LoadAll<BemCreditoICMS>(
                                                        @" SELECT cd_bem_controle,
                                                                  cast (" + mes.ToString() + @" as dm_int) as nr_mes,
                                                                  cast (" + ano.ToString() + @" as dm_int) as nr_ano,  
                                                                  cast((vl_cred_icms_frete + vl_cred_icms + vl_icms_diferencial_aliquota ) as public.dm_valor6) as  vl_credito_icms,
                                                                  
                                                                  coalesce((
                                                                     SELECT sum(vl_credito_icms_apropriar)
                                                                     FROM patrimonial.tb_bem_credito_icms w
                                                                     where w.cd_bem_controle = b.cd_bem_controle and
                                                                           cast ((w.nr_ano || '/' || w.nr_mes || '/' || '01') as  public.dm_data) < cast( ('" + ano.ToString() + @"' ||'/'|| '" + mes.ToString() + @"' || '/'|| '01') as public.dm_data) 
                                                                  ), 0) as vl_creditado,
                                                                  
                                                                  ( 
                                                                    coalesce(
                                                                            (select w.nr_parcela
								   FROM patrimonial.tb_bem_credito_icms w
								   where w.cd_bem_controle = b.cd_bem_controle
								   and cast ((w.nr_ano || '/' || w.nr_mes || '/' || '01') as   public.dm_data) < cast( ('" + ano.ToString() + @"' ||'/'|| '" + mes.ToString() + @"' || '/'|| '01') as public.dm_data) 
    							   order by cast( ( w.nr_ano ||'/'|| w.nr_mes || '/'|| '01') as public.dm_data) desc
  							 limit 1)
  							,0)	+ 1) as nr_parcela,
                                                                  
                                                                  coalesce((
                                                                     SELECT sum(vl_nao_creditavel)
                                                                     FROM patrimonial.tb_bem_credito_icms w
                                                                     where w.cd_bem_controle = b.cd_bem_controle and
                                                                           cast ((w.nr_ano || '/' || w.nr_mes || '/' || '01') as       public.dm_data) < cast( ('" + ano.ToString() + @"' ||'/'|| '" + mes.ToString() + @"' || '/'|| '01') as public.dm_data) 
                                                                  ), 0) as vl_nao_creditavel_acumulado
                                                                  
                                                           FROM patrimonial.tb_bem_controle b
                                                           where not exists (
                                                                    SELECT w.cd_bem_controle
                                                                    FROM patrimonial.tb_bem_credito_icms w
                                                                    where w.cd_bem_controle = b.cd_bem_controle and
                                                                          w.vl_credito_icms_restante = 0
                                                              ) and
                                                              not exists (
                                                                    SELECT w.cd_bem_controle
                                                                    FROM patrimonial.tb_bem_credito_icms w
                                                                    where w.cd_bem_controle = b.cd_bem_controle and
                                                                          w.nr_mes = " + mes.ToString() + @" and
                                                                          w.nr_ano = " + ano.ToString() + @"
                                                              ) and
                                                             b.nr_loja = " + loja.ToString() +
                                                             @" and vl_st = 0 " +
                                                        @" and b.dt_aquisicao <= " + DateTimeHelper.FormatoDataDBQuoted(dt)
                                                        , connection);   
        }
        
        /// <summary>
        /// Reads the month's ICMS credit total for the store from the view
        /// patrimonial.vw_bem_controle_credito_icms and casts it to public.dm_valor. The store
        /// number is concatenated through the implicit int-to-string conversion.
        /// </summary>
        public decimal TotalCreditoICMSMes(int loja, int mes, int ano, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(" select cast( sum(vl_total_credito_icms) as public.dm_valor) as vl_credito "
                                                                 + " from patrimonial.vw_bem_controle_credito_icms "
                                                                 + " where nr_loja = " + loja + " and "
                                                                 + "        nr_ano = " + ano.ToString() + @" and 
                                                                            nr_mes = " + mes.ToString(), connection))
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_credito");
            }
        }

        /// <summary>
        /// Sums vl_credito_icms_baixa over the store's ICMS credit rows for the month, using the
        /// store from the joined tb_bem_controle. The next two methods run the same join and
        /// filter, summing vl_credito_icms and vl_credito_icms_apropriar instead.
        /// </summary>
        public decimal TotalBaixaBensMes(int loja, int mes, int ano, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(@" SELECT  cast( sum(vl_credito_icms_baixa) as public.dm_valor) as vl_baixa 
                                              FROM patrimonial.tb_bem_credito_icms b
                                                                                inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = b.cd_bem_controle)
                                                    where b.nr_ano = " + ano.ToString() + @" and 
                                                          b.nr_mes = " + mes.ToString() + " and " +
                                                               "c.nr_loja = " + loja, connection))
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_baixa");
            }
        }
        public decimal TotalCreditoICMSAcumuladoMes(int loja, int mes, int ano, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(@" SELECT  cast( sum(vl_credito_icms) as public.dm_valor) as vl_credito_icms 
                                              FROM patrimonial.tb_bem_credito_icms b
                                                                                inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = b.cd_bem_controle)
                                                    where b.nr_ano = " + ano.ToString() + @" and 
                                                          b.nr_mes = " + mes.ToString() + " and " +
                                                               "c.nr_loja = " + loja, connection))
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_credito_icms");
            }
        }
        public decimal TotalCreditoICMSApropriarMes(int loja, int mes, int ano, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(@" SELECT  cast( sum(vl_credito_icms_apropriar) as public.dm_valor) as vl_apropriar 
                                              FROM patrimonial.tb_bem_credito_icms b
                                                                                inner join patrimonial.tb_bem_controle c on (c.cd_bem_controle = b.cd_bem_controle)
                                                    where b.nr_ano = " + ano.ToString() + @" and 
                                                          b.nr_mes = " + mes.ToString() + " and " +
                                                               "c.nr_loja = " + loja, connection))
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_apropriar");
            }
        }

        /// <summary>
        /// Unions two asset lists for the month, split by tp_calculo_base_credito. The
        /// BaseEncargosDepreciacao branch keeps assets acquired by month end that have no finished
        /// depreciation row outside this month, so an asset whose depreciation ended in this very
        /// month is still listed. Its tp_depreciacao filter uses that enum's integer value. The
        /// BaseValorAquisicao branch keeps assets whose nr_meses_periodo_calculo, with null read as
        /// 0, exceeds their count of PIS/COFINS rows. For example, 24 months with 23 rows is
        /// included, but 24 rows is not.
        /// </summary>
        public List<BemCreditoPISCOFINS> CreditoPISCOFINSMesPendentes(int loja, int mes, int ano, IConnection connection)
        {
            DateTime dt = new DateTime(ano, mes, 1);
            dt = DateTimeHelper.FinalMes(dt);
            return DatabaseLoader.LoadAll<BemCreditoPISCOFINS>(
                                                        @" select b.cd_bem_controle,
                                                                  cast (" + mes.ToString() + @" as dm_int) as nr_mes,
                                                                cast (" + ano.ToString() + @" as dm_int) as nr_ano,
                                                                b.tp_calculo_base_credito
                                                             from patrimonial.tb_bem_controle b
                                                                    where b.tp_calculo_base_credito = " + ((int)(CalculoBaseCredidoPISCOFINSBem.BaseEncargosDepreciacao)).ToString() + @" and
                                                            b.dt_aquisicao <= " + DateTimeHelper.FormatoDataDBQuoted(dt) + @"
                                                       and not exists (
                                                                              SELECT w.cd_bem_controle
                                              FROM patrimonial.tb_bem_depreciacao w 
                        where w.cd_bem_controle = b.cd_bem_controle and
                                      w.tp_depreciacao = " + ((int)(CalculoBaseCredidoPISCOFINSBem.BaseEncargosDepreciacao)).ToString() + @" and 
                           w.vl_depreciacao_restante = 0 and
								not (w.nr_mes = " + mes.ToString() + @" and 
                           w.nr_ano = " + ano.ToString() + @")
         )
                                                              and b.nr_loja = " + loja.ToString() +
                "     union " +
                @"  select b.cd_bem_controle,
                                                                  cast (" + mes.ToString() + @" as dm_int) as nr_mes,
                                                                cast (" + ano.ToString() + @" as dm_int) as nr_ano,
                                                                b.tp_calculo_base_credito
                                                             from patrimonial.tb_bem_controle b
                                                                    where b.tp_calculo_base_credito = " + ((int)(CalculoBaseCredidoPISCOFINSBem.BaseValorAquisicao)).ToString() + @" and
                                                            b.dt_aquisicao <= " + DateTimeHelper.FormatoDataDBQuoted(dt) + @"
                                                       and coalesce(b.nr_meses_periodo_calculo, 0) > 
                           (
                              SELECT count(*)
                              FROM patrimonial.tb_bem_credito_pis_cofins c
                                                 where c.cd_bem_controle = b.cd_bem_controle 
                          )
                                                              and b.nr_loja = " + loja.ToString() , connection);
        }

        /// <summary>
        /// Counts every PIS/COFINS credit row of one asset in any month. This is the same count the
        /// BaseValorAquisicao branch above compares against nr_meses_periodo_calculo.
        /// </summary>
        public int NumeroMesesComDepreciacaoPISCOFINS(int codigoBemControle, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(
                                                                @"SELECT count(*) as nr_meses 
                                                               FROM patrimonial.tb_bem_credito_pis_cofins
                                                                   where cd_bem_controle = " + codigoBemControle.ToString(), connection))
            {
                return DataTableHelper.GetInt(td, 0, "nr_meses");
            }
        }
        /// <summary>
        /// Sums vl_pis for the month. The store is resolved row by row through
        /// patrimonial.fn_get_loja_bem_controle rather than by a join.
        /// </summary>
        public decimal TotalCreditoPISMes(int loja, int mes, int ano, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(
                                                            " SELECT sum ( vl_pis ) as vl_total" +

                                            " FROM patrimonial.tb_bem_credito_pis_cofins " +
                                           @" where nr_mes = " + mes.ToString() + @" and 
                                                 nr_ano = " + ano.ToString() + @" and
                                                 patrimonial.fn_get_loja_bem_controle(cd_bem_controle ) = " + loja.ToString(), connection))
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_total");
            }
        }
        /// <summary>
        /// Same filter as the PIS total, summing vl_cofins instead.
        /// </summary>
        public decimal TotalCreditoCOFINSMes(int loja, int mes, int ano, IConnection connection)
        {
            using (DataTable td = DatabaseUtils.ExecuteDataTable(
                                                            " SELECT sum ( vl_cofins ) as vl_total " +
                                           @" FROM patrimonial.tb_bem_credito_pis_cofins " +
                                           @" where nr_mes = " + mes.ToString() + @" and 
                                                 nr_ano = " + ano.ToString() + @" and
                                                 patrimonial.fn_get_loja_bem_controle(cd_bem_controle ) = " + loja.ToString(), connection))
            {
                return DataTableHelper.GetDecimal(td, 0, "vl_total");
            }
        }

        /// <summary>
        /// Deletes all of the store's PIS/COFINS rows for the month, finding the store through
        /// patrimonial.fn_get_loja_bem_controle. This lowers the per-asset counts used by the
        /// BaseValorAquisicao branch.
        /// </summary>
        public int RemoverCreditoPISCOFINSMes(int loja, int mes, int ano,  IConnection connection)
        {
            return DatabaseUtils.ExecuteNonQuery(" DELETE FROM patrimonial.tb_bem_credito_pis_cofins " +
                                           @" where nr_mes = " + mes.ToString() + @" and 
                                                 nr_ano = " + ano.ToString() + @" and
                                                 patrimonial.fn_get_loja_bem_controle(cd_bem_controle) = " + loja.ToString(), connection);
                                        
        }

        /// <summary>
        /// Deletes the store's ICMS credit rows for the month. This clears the per-month check in
        /// CreditoICMSMesPendentes, so those assets are listed for the month again.
        /// </summary>
        public int RemoverCreditoICMSMes(int loja, int mes, int ano,  IConnection connection)
        {
            return DatabaseUtils.ExecuteNonQuery(" DELETE FROM patrimonial.tb_bem_credito_icms " +
                                           @" where nr_mes = " + mes.ToString() + @" and 
                                                 nr_ano = " + ano.ToString() + @" and
                                                 patrimonial.fn_get_loja_bem_controle(cd_bem_controle) = " + loja.ToString(), connection);

        }

        /// <summary>
        /// Deletes the month's depreciation rows for both types at once, since tp_depreciacao is
        /// not filtered. Both the Fiscal and Societaria pending lists therefore include those
        /// assets again.
        /// </summary>
        public int RemoverDepreciacaoMes(int loja, int mes, int ano, IConnection connection)
        {
            return DatabaseUtils.ExecuteNonQuery(" DELETE FROM patrimonial.tb_bem_depreciacao " +
                                           @" where nr_mes = " + mes.ToString() + @" and 
                                                 nr_ano = " + ano.ToString() + @" and
                                                 patrimonial.fn_get_loja_bem_controle(cd_bem_controle) = " + loja.ToString(), connection);
        }


    }
}
