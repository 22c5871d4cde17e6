using System;
using System.IO;

namespace Market.Base.Forms.Model.Entity
{
    /// <summary>
    /// Posição e tamanho de uma janela por menu (ID) e usuário, e o estado das consultas (tipo
    /// de consulta, último padrão aplicado, aba de detalhe e altura dos detalhes); -1 indica
    /// valor não gravado.
    /// </summary>
    [Serializable]
    public class WindowState
    {
        public int ID { get; set; }
        public string User { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int TipoConsulta { get; set; }
        public int UltimoPadraoConsulta { get; set; }
        public int DetalheAtivo { get; set; }
        public int AlturaDetalhes { get; set; }

        public WindowState()
        {
            Width = -1;
            Height = -1;
            TipoConsulta = -1;
            UltimoPadraoConsulta = -1;
            DetalheAtivo = -1;
            AlturaDetalhes = -1;
        }

        public string GetFile()
        {
            return Path.Combine(DBConfig.GetPastaMarket("USUARIOS", User, "ESTADO_FRM"), ID + ".xml");
        }
    }
}
