using System;
using Market.Base.Forms.Model.Entity;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.SGDB.Postgre;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Base.Forms.Controller
{
    /// <summary>
    /// Guarda os dados de conexão da aplicação (servidor, base e porta, com usuário e senha do
    /// DBConfig) e a conexão padrão usada pelos formulários e pelo motor de persistência.
    /// </summary>
    public class DBConnection
    {
        public static DBConnection Value { get; set; }

        public static string DBServer { get; set; }
        public static string DBDataBase { get; set; }
        public static string DBPort { get; set; }

        private IConnection defaultConnection;

        /// <summary>
        /// String de conexão da base central, onde menus e padrões podem ser alterados.
        /// </summary>
        public string StrConnectionCenter { get; set; }

        /// <summary>
        /// Verdadeiro quando o servidor, a base e a porta atuais são os da base central.
        /// </summary>
        public bool ConnectionCenter
        {
            get
            {
                if (StringHelper.IsEmpty(StrConnectionCenter, true))
                {
                    return false;
                }

                string server = null, database = null, port = "5432";
                foreach (string parte in StrConnectionCenter.Split(';'))
                {
                    int i = parte.IndexOf('=');
                    if (i < 0) continue;
                    string chave = parte.Substring(0, i).Trim().ToLower();
                    string valor = parte.Substring(i + 1).Trim();
                    if (chave == "server" || chave == "host") server = valor;
                    else if (chave == "database") database = valor;
                    else if (chave == "port") port = valor;
                }

                return string.Equals(server, (DBServer ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                    && string.Equals(database, (DBDataBase ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                    && string.Equals(port, (DBPort ?? "").Trim());
            }
        }

        /// <summary>
        /// Conexão padrão; criada na primeira leitura quando ResetDefaultConnection ainda não
        /// foi chamado.
        /// </summary>
        public IConnection DefaultConnection
        {
            get
            {
                if (defaultConnection == null)
                {
                    ResetDefaultConnection();
                }
                return defaultConnection;
            }
        }

        /// <summary>
        /// Fecha a conexão padrão atual e cria outra com os dados atuais, que passa a ser também
        /// a conexão padrão do motor de persistência.
        /// </summary>
        public void ResetDefaultConnection()
        {
            if (defaultConnection != null)
            {
                defaultConnection.Disconnect();
            }

            defaultConnection = GetNewConnection();
            DatabaseUtils.DefaultConnection = defaultConnection;
        }

        public IConnection GetNewConnection()
        {
            DBConfig config = DBConfig.Value ?? new DBConfig();
            return new PostgreConnection(ConnectionStrings.GetPostgre(DBServer, DBDataBase, config.User, config.Password, Convert.ToInt32(DBPort)));
        }

        /// <summary>
        /// Identifica na sessão do banco o módulo e o usuário logado (application_name).
        /// </summary>
        public void NotificaUsuarioLogado()
        {
            PostgreConnection conn = DefaultConnection as PostgreConnection;
            if (conn != null && UsuarioLogado.Value != null)
            {
                conn.SetApplicationName(UsuarioLogado.Value.NomeModuloSistema + " - " + UsuarioLogado.Value.Login);
            }
        }
    }
}
