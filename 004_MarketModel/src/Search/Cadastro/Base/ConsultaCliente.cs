/*
 * Builds the client search: a query over cadastro.tb_cliente joined to its base record and that
 * record's city, returning code, name, CPF/CNPJ and city columns sorted by name. GetSQL places the
 * condition text from GetFiltroCompleto after a where. CarregarDicionario registers the metadata
 * for the result columns. The Pesquisa field offers a code-or-name filter written against the same
 * aliases f and b that the SQL uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.Cadastro.Loja;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using System.Data.Common;
using Market.Model.Entity.Patrimonial;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Cadastro.Endereco;

namespace Market.Model.Search.Cadastro.Base
{
    public class ConsultaCliente : BaseConsulta
    {
        #region Campos fundamentais

        public override string GetDescricaoConteudo()
        {
            return "Clientes";
        }

        public override string GetSQL()
        {
            string SQL = @" select f.cd_base_cliente, 
                                            b.nm_base as nm_base_cliente,   
                                            b.nr_cpf_cnpj,
                                            c.cd_cidade,
                                            c.nm_cidade,
                                            c.cd_uf
                                            from cadastro.tb_cliente f
                                           inner join cadastro.tb_base b on (b.cd_base = f.cd_base_cliente)
                                            inner join cadastro.tb_cidade c on (c.cd_cidade = b.cd_cidade)";
            string SQLComplemento = GetFiltroCompleto();
            // An empty filter text means the query has no where clause. A filter text X makes the
            // query end in where X order by b.nm_base.
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            SQL += " order by b.nm_base";
            return SQL;
        }

        public override void CarregarDicionario()
        {
            // The city columns are described by the Cidade mapping, so only the client code and
            // CPF/CNPJ need entries written by hand.
            this.Dicionario.Add(typeof(Cidade));
            this.Dicionario.Add(new ColumnInfo("cd_base_cliente", "Cliente", "", DataType.Varchar, "Código do cliente"));
            this.Dicionario.Add(new ColumnInfo("nr_cpf_cnpj", "CPF/CNPJ", "", DataType.Varchar, "CNPJ"));
        }

        /// <summary>
        /// The Field strings refer to query columns through the aliases f and b, so renaming an
        /// alias in GetSQL means changing it here too.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "f.cd_base_cliente", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "b.nm_base", Type = TypeField.tfString },
            }
        };

        #endregion

    }
}
