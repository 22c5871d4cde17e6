using System;
using System.IO;

namespace Market.Base.Forms.Model.Entity
{
    /// <summary>
    /// Dados de login gravados antes de reiniciar a aplicação, um arquivo por módulo.
    /// </summary>
    [Serializable]
    public class AppRestart
    {
        public string Login { get; set; }
        public string Senha { get; set; }
        public DateTime DataHora { get; set; }

        public static string GetFile(int modulo)
        {
            return Path.Combine(DBConfig.GetPastaMarket(), "AppRestart_" + modulo + ".xml");
        }
    }
}
