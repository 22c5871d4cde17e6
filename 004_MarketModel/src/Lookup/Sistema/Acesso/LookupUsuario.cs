/*
 * Maps a user row of sistema.tb_sys_usuario by code and name and points to ConsultaUsuario for
 * searching. Its fields carry no FieldView display text, and only the search type is overridden,
 * so every other lookup step is inherited from BaseLookupObj.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Search.Sistema.Acesso;

namespace Market.Model.Lookup.Sistema.Acesso
{
    [Table("sistema", "tb_sys_usuario", "Usuário")]
    public class LookupUsuario : BaseLookupObj<Usuario>
    {
        private int? codigo;
        [Field(Name = "cd_usuario", IsPK = true, Domain = typeof(DmInt), DataType = DataType.UNIQUE_IDENTIFIER)]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Left null until loaded, unlike the empty-string defaults in the other Sistema lookups.
        /// </summary>
        private string nome;
        [Field(Name = "nm_usuario", Domain = typeof(DmVarchar50))]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue(ref nome, value, "Nome"); }
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaUsuario);
        }
    }
}
