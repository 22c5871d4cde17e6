/*
 * Grants a user one storage area inside one deposit and is stored in schema wms. User, deposit and
 * area together form the primary key, so one user can hold the same area code once per deposit. It
 * derives from BaseDado, while the other link classes here derive from BaseDadoUsuarioDataHora. It
 * is reached through Usuario.AreasArmazenamento.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Contabilidade.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("wms", "tb_usuario_area_armazenamento", "Áreas de armazenamento do usuário", false)]
    public class UsuarioAreaArmazenamento : BaseDado
    {
        /// <summary>
        /// Back-reference to the owning user; it declares no FieldView, so only the deposit and
        /// area carry display texts.
        /// </summary>
        private Usuario usuario;

        [Field("cd_usuario", "Usuário", IsPK = true, Domain = typeof(DmCodigo))]
        public Usuario Usuario
        {
            get { return usuario; }
            set { SetPropertyValue<Usuario>(ref usuario, value, "Usuario"); }
        }

        private LookupDeposito deposito;
        [Field("cd_deposito", "Depósitos", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depósito")]
        public LookupDeposito Deposito
        {
            get { return deposito; }
            set { SetPropertyValue<LookupDeposito>(ref deposito, value, "Deposito"); }
        }

        private LookupAreaArmazenamento areaArmazenamento;
        [Field("cd_area_armazenamento", "Áreas de armazenamento que o usuário atua", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Área")]
        public LookupAreaArmazenamento AreaArmazenamento
        {
            get { return areaArmazenamento; }
            set { SetPropertyValue<LookupAreaArmazenamento>(ref areaArmazenamento, value, "AreaArmazenamento"); }
        }

    }
}
