/*
 * Store search over the Loja entity through BaseConsultaObj<Loja>. Unlike the other searches here,
 * it writes no SQL. It supplies only nr_loja as the default sort column and a Pesquisa filter on
 * store number and name.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity.Cadastro.Loja;

namespace Market.Model.Search.Cadastro
{
    public class ConsultaLoja : BaseConsultaObj<Loja>
    {
        #region Campos fundamentais

        protected override string[] getOrderByDefault()
        {
            return new string[] { "nr_loja" };
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields{Field = "nr_loja", Type = TypeField.tfInt},
                new BaseConsultaFields { Field = "nm_loja", Type = TypeField.tfString },
            }
        };


        #endregion

    }
}
