/*
 * Builds the supplier search, with the same shape as the client search but over
 * cadastro.tb_fornecedor. It joins each supplier to its base record for name and CPF/CNPJ, and to
 * the city of that record. GetSQL adds the active filter text as a where clause and always sorts
 * by b.nm_base. CarregarDicionario describes the result columns. The Pesquisa field filters by
 * supplier code or name through the aliases f and b.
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
    public class ConsultaFornecedor : BaseConsulta
    {
        #region Campos fundamentais

        public override string GetDescricaoConteudo()
        {
            return "Fornecedores";
        }

        public override string GetSQL()
        {
            string SQL = @" select f.cd_base_fornecedor, 
                                            b.nm_base as nm_base_fornecedor,   
                                            b.nr_cpf_cnpj,
                                            c.cd_cidade,
                                            c.nm_cidade,
                                            c.cd_uf
                                            from cadastro.tb_fornecedor f
                                            inner join cadastro.tb_base b on (b.cd_base = f.cd_base_fornecedor)
                                            inner join cadastro.tb_cidade c on (c.cd_cidade = b.cd_cidade)";
            string SQLComplemento = GetFiltroCompleto();
            // If the filter text is empty, no where is written; otherwise the text X gives where X
            // before the fixed order by.
            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " where " + SQLComplemento;
            SQL += " order by b.nm_base";
            return SQL;
        }

        public override void CarregarDicionario()
        {
            this.Dicionario.Add(typeof(Cidade));
            // The supplier code and CPF/CNPJ columns are declared by hand, while the Cidade type
            // added just above covers the city columns.
            this.Dicionario.Add(new ColumnInfo("cd_base_fornecedor", "Fornecedor", "", DataType.BigInt, "Forn."));
            this.Dicionario.Add(new ColumnInfo("nr_cpf_cnpj", "CPF/CNPJ", "", DataType.Varchar, "CNPJ"));
        }

        /// <summary>
        /// The aliases f and b in these Field strings must match those in GetSQL.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "f.cd_base_fornecedor", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "b.nm_base", Type = TypeField.tfString },
            }
        };

        #endregion

    }
}
