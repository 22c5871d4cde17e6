/*
 * Persists a system user in tb_sys_usuario. It holds login data, a hashed password, validity,
 * suspension and deactivation dates, the user's store and a system-user flag. Three detail lists
 * link the user to groups, deposits and storage areas. SenhaIgual checks a typed password by
 * hashing it together with the login and comparing the result with Senha. UsuarioLogado derives
 * from this class and builds its permissions and default deposit from Grupos and Depositos.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Search.Sistema.Acesso;
using PrimitiveLibrary.Function;
using System;
using System.Collections.Generic;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("sistema", "tb_sys_usuario", "Usuário", false)]
    public class Usuario : BaseDadoUsuarioDataHora
    {
        private int? codigo;
        [Field("cd_usuario", "Código do usuário", typeof(DmCodigo),IsPK=true, AutoIncrement = true)]
        [FieldView(DisplayText = "Usuário", TypeConsulta=typeof(ConsultaUsuario))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Unlike the group's name, nome and login start as null, so both must be assigned before a
        /// new user can satisfy their NotNull columns.
        /// </summary>
        private string nome;
        [Field("nm_usuario", "Nome do usuário", typeof(DmVarchar50),NotNull=true)]
        [FieldView(DisplayText = "Nome", ReadOnly = true)]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        private string login;
        /// <summary>
        /// The column is flagged CharCase Upper. SenhaIgual upper-cases Login itself before
        /// hashing, so the check gives the same result whether or not the in-memory login is
        /// already upper case.
        /// </summary>
        [Field("ds_login", "Login do usuário", typeof(DmVarchar15), NotNull = true, CharCase=FieldCharCase.Upper)]
        [FieldView(DisplayText = "Login", ReadOnly=true)]
        public string Login
        {
            get { return login; }
            set { SetPropertyValue<string>(ref login, value, "Login"); }
        }

        private string senha;
        /// <summary>
        /// Holds the upper-cased digest that SenhaIgual compares against, not the typed password.
        /// The comparison is case-sensitive, so the stored value must be upper case to ever match.
        /// </summary>
        [Field("ds_senha", "Descrição senha", typeof(DmVarchar35), NotNull = true, CharCase = FieldCharCase.Upper)]
        public string Senha
        {
            get { return senha; }
            set { SetPropertyValue<string>(ref senha, value, "Senha"); }
        }

        /// <summary>
        /// Password expiry date, null when unset; no code in this class reads it.
        /// </summary>
        private DateTime? dataValidade;
        [Field("dt_validade_senha", "Data de validade da senha", typeof(DmData))]
        [FieldView(DisplayText="Validade senha")]
        public DateTime? DataValidade
        {
            get { return dataValidade; }
            set { SetPropertyValue<DateTime?>(ref dataValidade, value, "DataValidade"); }
        }

        private DateTime? dataSuspensao;
        [Field("dt_suspensao", "Data de suspensão da senha", typeof(DmData))]
        [FieldView(DisplayText = "Dt.Suspensão", ReadOnly=true)]
        public DateTime? DataSuspensao
        {
            get { return dataSuspensao; }
            set { SetPropertyValue<DateTime?>(ref dataSuspensao, value, "DataSuspensao"); }
        }

        private DateTime? dataDesativacao;
        [Field("dt_desativacao", "Data de desativação", typeof(DmData))]
        [FieldView(DisplayText = "Dt.Desativação", ReadOnly = true)]
        public DateTime? DataDesativacao
        {
            get { return dataDesativacao; }
            set { SetPropertyValue<DateTime?>(ref dataDesativacao, value, "DataDesativacao"); }
        }

        /// <summary>
        /// Required store, kept as its code in cd_loja; here the domain goes through the Domain
        /// named argument instead of the third positional one.
        /// </summary>
        private LookupCdLoja loja;
        [Field("cd_loja", "Loja", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Loja")]
        public LookupCdLoja Loja
        {
            get { return loja; }
            set { SetPropertyValue<LookupCdLoja>(ref loja, value, "Loja"); }
        }

        /// <summary>
        /// The backing field is named usuarioSistema, but the property and the name passed to
        /// SetPropertyValue are both Sistema.
        /// </summary>
        private bool usuarioSistema;
        [Field("is_sistema", "Indica se é um usuário do sistema", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Sistema")]
        public bool Sistema
        {
            get { return usuarioSistema; }
            set { SetPropertyValue<bool>(ref usuarioSistema, value, "Sistema"); }
        }

        /// <summary>
        /// Detail list of group links, null until loaded; UsuarioLogado.RecarregarPermissoes
        /// reloads it by member name before rebuilding permissions.
        /// </summary>
        private List<UsuarioGrupoSistema> grupo;
        [FieldDetail]
        [FieldView(DisplayText = "Grupos")]
        public List<UsuarioGrupoSistema> Grupos
        {
            get { return grupo; }
            set { SetPropertyValue<List<UsuarioGrupoSistema>>(ref grupo, value, "Grupos"); }
        }

        private List<UsuarioDeposito> depositos;
        [FieldDetail]
        [FieldView(DisplayText = "Depósitos")]
        public List<UsuarioDeposito> Depositos
        {
            get { return depositos; }
            set { SetPropertyValue<List<UsuarioDeposito>>(ref depositos, value, "Depositos"); }
        }

        private List<UsuarioAreaArmazenamento> areasArmazenamento;
        [FieldDetail]
        [FieldView(DisplayText = "Áreas de armazenamento")]
        public List<UsuarioAreaArmazenamento> AreasArmazenamento
        {
            get { return areasArmazenamento; }
            set { SetPropertyValue<List<UsuarioAreaArmazenamento>>(ref areasArmazenamento, value, "AreasArmazenamento"); }
        }

        /// <summary>
        /// Builds LOGIN#PASSWORD#MD5 with both parts upper-cased, upper-cases the digest and
        /// compares it ordinally with Senha. For login op1 and typed password abc, the hashed text
        /// is OP1#ABC#MD5, so abc, ABC and Abc all give the same result. A null Login or a null
        /// argument throws NullReferenceException before any hashing.
        /// </summary>
        public bool SenhaIgual(string senha)
        {
            return MD5Utils.GerarMD5(Login.ToUpper() + "#" + senha.ToUpper() + "#MD5").ToUpper() == Senha;            
        }
    }
}
