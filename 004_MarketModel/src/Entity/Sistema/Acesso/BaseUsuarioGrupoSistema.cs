/*
 * Maps the users who belong to a system group. GrupoSistemaUsuario is mapped to the
 * sistema.tb_usuario_grupo table, keyed by user code and linked to its owning GrupoSistema as the
 * master record. The abstract base declares no members of its own beyond what
 * BaseDadoUsuarioDataHora provides.
 */
using System.Data.SqlClient;

using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;


using Market.Model.Lookup.Sistema.Acesso;
using Market.Lib.Forms.Search;
using Market.Lib.Functions;
using Market.Lib.Persistence;

namespace Market.Model.Entity.Sistema.Acesso
{
    /// <summary>
    /// Encapsula as classes de usuário e grupo.
    /// </summary>
    public abstract class BaseUsuarioGrupoSistema : BaseDadoUsuarioDataHora {
    }


    /// <summary>
    /// Usuários  do grupo.
    /// </summary>
    [TableAttribute("sistema", "tb_usuario_grupo", "Usuários do grupo")]
    public class GrupoSistemaUsuario : BaseUsuarioGrupoSistema
    {

        #region Variáveis locais.
        private GrupoSistema grupo;
        private int? cdUsuario;
        /// <summary>
        /// Usuario has only a view attribute, whose ReferenceLookup names CdUsuario. The same user
        /// is therefore held both as a code and as a lookup, and only CdUsuario carries a column
        /// mapping.
        /// </summary>
        private LookupUsuario usuario;
        #endregion

        #region Propriedades.

        /// <summary>
        /// O grupo o qual o usuário pertence.
        /// </summary>
        [FieldMaster]
        public GrupoSistema Grupo
        {
            get { return this.grupo; }
            set { SetPropertyValue<GrupoSistema>( ref this.grupo, value, "Grupo" ); }
        }

        /// <summary>
        /// Código do usuário.
        /// </summary>
        [Field(Name = "cd_usuario", IsPK = true, Domain = typeof(DmCodigo))]
        public int? CdUsuario {
            get { return this.cdUsuario; }
            // Each setter passes the property's own name as a string to SetPropertyValue, so a
            // rename must change that string as well.
            set { base.SetPropertyValue<int?>(ref this.cdUsuario, value, "CdUsuario"); }
        }

        /// <summary>
        /// Usuário do sistema.
        /// </summary>
        [FieldView(ReferenceLookup = "CdUsuario", DisplayText="Usuário", Description = "Usuário do grupo", Domain = typeof(DmCodigo))]
        public LookupUsuario Usuario {
            get { return this.usuario; }
            set { base.SetPropertyValue<LookupUsuario>(ref this.usuario, value, "Usuario"); }
        }

        #endregion
    }
}
