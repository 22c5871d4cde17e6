/*
 * Builds the SQL that lists closed months of asset movements, with each user code also turned into
 * a name by a database function. GetSQL appends the inherited filter only when it is non-empty,
 * then sorts by a date built from year and month. The Periodo filter works on that same date
 * expression, and its bounds start from DateTimeHelper.InicioAno and FinalAno of the current
 * moment.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Patrimonial;
using Market.Model.Lookup;
using Market.Model.Entity.Sistema;
using Market.Model.Search.Sistema;
using Market.Lib.Functions;

namespace Market.Model.Search.Patrimonial
{
    public class ConsultaEncerrarMvtoPatrimonial : BaseConsulta
    {
        public override string GetDescricaoConteudo()
        {
            return "Meses com suas movimentações encerradas";
        }

        public override string GetSQL()
        {
            string sql = @" SELECT nr_loja, 
        nr_mes,
        nr_ano,
        ds_obs,
        dh_inc,
        cd_usuario_gravacao, 
        (sistema.fn_get_nm_usuario(cd_usuario_gravacao)) as nm_usuario_gravacao, 
        dh_alt,
        cd_usuario_alteracao,
        (sistema.fn_get_nm_usuario(cd_usuario_alteracao)) as nm_usuario_alteracao 
      FROM patrimonial.tb_mes_mvto_patrimonial_encerrado ";

            string filtroCompleto = GetFiltroCompleto();
            // An empty filter adds nothing, because a bare where keyword would leave invalid SQL.
            if (!filtroCompleto.Equals(string.Empty))
            {
                sql += @" where " + filtroCompleto;
            }

            // Sorting on the built date keeps months in calendar order across years, for example
            // December 2023 before January 2024, which sorting on nr_mes alone would not do.
            sql += @" order by CAST ((nr_ano || '-' || nr_mes || '-01') as date)";

            return sql;
        }

        public override void CarregarDicionario()
        {
            Dicionario.Add(typeof(EncerrarMvtoPatrimonial));
        }

        public BaseConsultaFiltroPeriodo Periodo = new BaseConsultaFiltroPeriodo()
        {
            Titulo = "Período",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>()
            { 
                new BaseConsultaFields(){Field = "CAST( (nr_ano ||'-' || nr_mes || '-01')  as date )"}                                                
            },
            DtInicial = DateTimeHelper.InicioAno(DateTime.Now),
            DtFinal = DateTimeHelper.FinalAno(DateTime.Now)
        };
    }
}
