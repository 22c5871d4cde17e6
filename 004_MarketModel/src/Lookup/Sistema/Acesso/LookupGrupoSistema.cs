/*
 * Maps a user group row of sistema.tb_grupo, with its auto-increment code and required name, and
 * names ConsultaGrupoSistema as the search used to pick one.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Search.Sistema.Acesso;
using System;

namespace Market.Model.Lookup.Sistema.Acesso
{
    [Table("sistema", "tb_grupo", "Grupos de usuários")]
    public class LookupGrupoSistema : BaseLookupObj<GrupoSistema>
    {
        /// <summary>
        /// Starts as an empty string rather than null, so a new lookup already has a name value.
        /// </summary>
        private string nome = string.Empty;
        [Field(Name = "nm_grupo", Description = "Nome do grupo", Domain = typeof(DmVarchar50), NotNull = true)]
        [FieldView(DisplayText = "Nm.Grupo")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue(ref nome, value, "Nome"); }
        }

        private int? codigo;
        /// <summary>
        /// Key column flagged AutoIncrement, with an int domain instead of the DmCodigo used by
        /// most lookups here.
        /// </summary>
        [Field(Name = "cd_grupo", Description = "Código do grupo ", Domain = typeof(DmInt), IsPK = true, AutoIncrement = true)]
        [FieldView(DisplayText = "Grupo")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue(ref codigo, value, "Codigo"); }
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaGrupoSistema);
        }
    }
}
