/*
 * Static checks made around a user's session: the client module's version and script number are
 * compared with the database, and warehouse management is started, checked or enabled per store.
 * Most methods run one select over a database function, read a single column from the first row,
 * and fall back to Nenhum or false when nothing comes back. LojasDepositoPendenteIniciarWMS
 * instead loads Loja entities: stores whose tp_loja is not 'L' and that have no row in
 * wms.tb_deposito.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.Cadastro.Loja;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Functions;

namespace Market.Model.Business.Entity.Sistema.Acesso
{
    public class BusinessUsuarioLogado : BaseBusinessEntity
    {
        /// <summary>
        /// Sends the module number, script number and version text to
        /// sistema.fn_validar_modulo_sistema. A null version becomes an empty string, and single
        /// quotes are doubled so the text stays inside the SQL literal. Return codes 0, 1 and 2 map
        /// to Valido, ModuloDesatualizado and ModuloMaisAtualizadoQueBase; any other code, or no
        /// row, leaves Nenhum. Example: WMS, script 40 and version 1.2 send (4, 40, '1.2').
        /// </summary>
        public static SituacaoModuloSistema GetSituacaoModuloSistema( ModuloSistema modeloSistema, String versaoModuloSistema, int numeroScriptModuloSistema, IConnection connection = null )
        {
            SituacaoModuloSistema res = SituacaoModuloSistema.Nenhum;

            using ( var dt = BaseBusiness.executeDataTable(
                "select sistema.fn_validar_modulo_sistema ( " + ( ( int )modeloSistema ).ToString() + ", " + numeroScriptModuloSistema.ToString() + ", '" + ( versaoModuloSistema ?? "" ).Replace( "'", "''" ) + "' ) as nr_retorno" ,
                connection ) )
            {
                if (!DataTableHelper.Vazio(dt))
                {
                    switch ( DataTableHelper.GetInt16( dt, "nr_retorno" ) )
                    {
                        case 0:
                            res = SituacaoModuloSistema.Valido;
                            break;

                        case 1:
                            res = SituacaoModuloSistema.ModuloDesatualizado;
                            break;

                        case 2:
                            res = SituacaoModuloSistema.ModuloMaisAtualizadoQueBase;
                            break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Calls wms.fn_ini_sistema_wms with the store number and the user's code. usuario.Codigo
        /// must have a value, or .Value throws before any query runs. Returns is_retorno, or false
        /// when no row comes back.
        /// </summary>
        public static bool IniciarSistemaWMS( Usuario usuario, int numeroLoja )
        {
            using (System.Data.DataTable dt = BaseBusiness.executeDataTable("select wms.fn_ini_sistema_wms ( " + numeroLoja + ", " + usuario.Codigo.Value + " ) as is_retorno"))
            {
                if (!DataTableHelper.Vazio(dt))
                {
                    return DataTableHelper.GetBool( dt, "is_retorno");
                }
            }

            return false;
        }

        /// <summary>
        /// An empty result also gives false, so a missing row reads as "not pending".
        /// </summary>
        public static bool PendenteIniciarSistemaWMS( int numeroLoja )
        {
            using (System.Data.DataTable dt = BaseBusiness.executeDataTable("select wms.fn_is_pendente_iniciar_sistema_wms ( " + numeroLoja + " ) as is_retorno"))
            {
                if (!DataTableHelper.Vazio(dt))
                {
                    return DataTableHelper.GetBool(dt, "is_retorno");
                }
            }

            return false;
        }

        /// <summary>
        /// The subquery matches on nr_loja, so a store with any depot row at all is left out.
        /// </summary>
        public static List<Loja> LojasDepositoPendenteIniciarWMS()
        {            
            return BaseBusiness.LoadAllDB<Loja>( "select * from cadastro.tb_loja \r\n" +
                                                 "                                     where tp_loja <> 'L'\r\n" + 
                                                 "                                     and nr_loja not in (select nr_loja from wms.tb_deposito)",
                                                 null,
                                                 null );
        }

        /// <summary>
        /// Enables WMS for the store through wms.fn_set_wms_ativo_loja and returns its boolean; an
        /// empty result is treated as failure.
        /// </summary>
        public static bool AtivarWMSLoja( int numeroLoja )
        {
            using (System.Data.DataTable dt = BaseBusiness.executeDataTable("select wms.fn_set_wms_ativo_loja ( " + numeroLoja + " ) as is_retorno"))
            {
                if (!DataTableHelper.Vazio(dt))
                {
                    return DataTableHelper.GetBool(dt, "is_retorno");
                }
            }

            return false;
        }

        /// <summary>
        /// False covers both an inactive store and an empty result, so callers cannot tell the two
        /// apart.
        /// </summary>
        public static bool WMSLojaAtivo( int numeroLoja )
        {
            using (System.Data.DataTable dt = BaseBusiness.executeDataTable("select wms.fn_is_wms_ativo_loja ( " + numeroLoja + " ) as is_retorno"))
            {
                if (!DataTableHelper.Vazio(dt))
                {
                    return DataTableHelper.GetBool(dt, "is_retorno");
                }
            }

            return false;
        }
    }
}
