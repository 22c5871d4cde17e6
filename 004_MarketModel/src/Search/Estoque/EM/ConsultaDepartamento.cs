/*
 * Builds the department search: number and name from produto.tb_depto, filtered by the condition
 * text that GetFiltroCompleto returns and sorted by name. The Departamento mapping describes the
 * columns. Pesquisa filters on nr_depto or nm_depto, which are written without an alias because
 * the query reads a single table.
 */
using System;
using System.Collections.Generic;
using Market.Model.Entity.Cadastro.Loja;
using Market.Lib.Persistence.Database.Engine;
using System.Data.Common;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Cadastro.Endereco;
using Market.Model.Entity.Estoque.EM;

namespace Market.Model.Search.Estoque.EM
{
    public class ConsultaDepartamento : BaseConsulta
    {
        #region Campos fundamentais

        public override string GetDescricaoConteudo()
        {
            return "Departamentos";
        }

        public override string GetSQL()
        {
            string SQL = @" SELECT  nr_depto, nm_depto FROM produto.tb_depto ";
            string SQLComplemento = GetFiltroCompleto();
            // With filter text X the query reads from produto.tb_depto where X order by nm_depto;
            // with empty text, the where is omitted.
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            // The sort is appended after the optional where because SQL requires order by to come
            // last.
            SQL += " order by nm_depto";
            return SQL;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(Departamento));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "nr_depto", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "nm_depto", Type = TypeField.tfString },
            }
        };

        #endregion

    }
}
