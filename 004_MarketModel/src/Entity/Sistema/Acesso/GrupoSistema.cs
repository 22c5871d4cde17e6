/*
 * Persists a user group of the system schema: an auto-increment integer key, a required name, and
 * two detail lists holding the group's menu permissions and its member users. A logged-in user's
 * permission set is built by concatenating the Permissoes lists of every group that user belongs
 * to.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.Sistema.Acesso;
using System.Collections.Generic;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("sistema", "tb_grupo", "Grupo", false)]
    public class GrupoSistema : BaseDadoUsuarioDataHora
    {
        private int? codigo;
        [Field("cd_grupo", "Código do grupo ", typeof(DmInt),IsPK=true, AutoIncrement = true)]
        [FieldView(DisplayText = "Grupo", TypeConsulta=typeof(ConsultaGrupoSistema))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Starts as string.Empty, so a new group does not hold null for its NotNull name column.
        /// </summary>
        private string nome = string.Empty;
        [Field("nm_grupo", "Nome do grupo", typeof(DmVarchar50), NotNull = true)]
        [FieldView(DisplayText = "Nm.Grupo")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// Detail list that is null until it is filled; UsuarioLogado.getPermissoes skips a group
        /// whose list is null or empty.
        /// </summary>
        private List<GrupoSistemaPermissao> permissoes;
        [FieldDetail]
        public List<GrupoSistemaPermissao> Permissoes
        {
            get { return permissoes; }
            set { SetPropertyValue<List<GrupoSistemaPermissao>>(ref permissoes, value, "Permissoes"); }
        }

        private List<GrupoSistemaUsuario> usuarios;
        [FieldDetail]
        [FieldView(DisplayText="Usuários")]
        public List<GrupoSistemaUsuario> Usuarios
        {
            get { return usuarios; }
            set { SetPropertyValue<List<GrupoSistemaUsuario>>(ref usuarios, value, "Usuarios"); }
        }
    }
}
