using System;
using System.IO;

namespace Market.Base.Forms.Model.Entity
{
    /// <summary>
    /// Configuração da base de dados gravada em XML na pasta de dados da Market do usuário.
    /// </summary>
    [Serializable]
    public class DBConfig
    {
        public static DBConfig Value { get; set; }

        public string Server { get; set; }
        public string Database { get; set; }
        public string Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        public DBConfig()
        {
            Server = string.Empty;
            Database = string.Empty;
            Port = "5432";
            User = "postgres";
            Password = string.Empty;
        }

        public static string GetFile()
        {
            return Path.Combine(GetPastaMarket(), "DBConfig.xml");
        }

        /// <summary>
        /// Pasta Market dentro dos dados locais do usuário, criada quando não existe.
        /// </summary>
        internal static string GetPastaMarket(params string[] subPastas)
        {
            string pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Market");
            foreach (string sub in subPastas)
            {
                pasta = Path.Combine(pasta, sub);
            }
            if (!Directory.Exists(pasta))
            {
                Directory.CreateDirectory(pasta);
            }
            return pasta;
        }
    }
}
