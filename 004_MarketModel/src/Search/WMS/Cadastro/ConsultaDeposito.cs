/*
 * Searches depots in wms.tb_deposito. When CdUsuario is positive, the result is exactly the depots
 * linked to that user in wms.tb_usuario_deposito, and the declared filters are not read. Otherwise
 * Pesquisa, Loja and Usuario are joined with " and " through SQLUtils.AddClause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.Sistema.Acesso;

namespace Market.Model.Search.WMS.Cadastro
{
    public class ConsultaDeposito : BaseConsultaObj<Deposito>
    {
        /// <summary>
        /// A positive value replaces all filter conditions in GetSQL.
        /// </summary>
        public Int32 CdUsuario { get; set; }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>() { 
                new BaseConsultaFields(){Field="cd_deposito",Type=TypeField.tfInt},
                new BaseConsultaFields(){Field="nm_deposito",Type=TypeField.tfString}
            }
        };

        public BaseConsultaFiltroLookup Loja = new BaseConsultaFiltroLookup()
        {
            Titulo = "Loja",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="nr_loja",Type=TypeField.tfInt}    
             },
            Lookup = new Market.Model.Lookup.Cadastro.Loja.LookupNrLoja()
        };

        public BaseConsultaFiltroLookup Usuario = new BaseConsultaFiltroLookup()
        {
            Titulo = "Usuário",
            Padrao = false,
            Fields = new List<IBaseConsultaFields>() {
                new BaseConsultaFields(){Field="cd_usuario",Type=TypeField.tfInt}    
             },
            Lookup = new LookupUsuario()
        };

        public override string GetSQL()
        {
            //Select
            String Sql = "SELECT * FROM wms.tb_deposito";

            string Where = "";
            if (CdUsuario > 0)
            {
                Where = " cd_deposito in (select x.cd_deposito from wms.tb_usuario_deposito  x where x.cd_usuario = " + CdUsuario + ") ";
            }
            else
            {

                // Pesquisa and Loja name tb_deposito columns, so their filter text is added as it
                // is.
                Where = Market.Lib.Functions.SQLUtils.AddClause(Where, " and ", Pesquisa.GetFiltro());
                Where = Market.Lib.Functions.SQLUtils.AddClause(Where, " and ", Loja.GetFiltro());

                // The user filter names cd_usuario, which is tested inside a subquery on
                // wms.tb_usuario_deposito under alias x. A depot is kept when any link row for
                // that user exists.
                if (Usuario.GetFiltro() != string.Empty)
                {
                    Where = Market.Lib.Functions.SQLUtils.AddClause(Where, " and ", " cd_deposito in ( select x.cd_deposito from wms.tb_usuario_deposito x where " + Usuario.GetFiltro() + ") ");
                }
            }
            // The where keyword is added only when some condition was built. With none, every
            // depot is listed.
            if (!Where.Equals(string.Empty))
            {
                Sql = Sql + " where " + Where;
            }
            return Sql;
        }
    }
}
