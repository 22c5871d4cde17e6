/*
 * Marks a user as an operator of one deposit in schema wms, keyed by user and deposit together.
 * When no default deposit code is returned for the user, UsuarioLogado.CarregarDepositoPadrao
 * falls back to the deposit of the first of these rows.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("wms", "tb_usuario_deposito", "Depósitos que o usuário é um operador", false)]
    public class UsuarioDeposito : BaseDadoUsuarioDataHora
    {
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

    }
}
