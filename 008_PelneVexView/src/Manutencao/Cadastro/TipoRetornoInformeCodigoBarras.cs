using System.Windows.Forms;
using PelneVex.Controller;
using MagicTools;
using MarketLibrary.Classes;

namespace PelneVex.View.Manutencao.Cadastro
{
    /// <summary>
    /// Nenhum is the default value, so an unanswered dialog reads as not confirmed.
    /// </summary>
    public enum TipoRetornoInformeCodigoBarras
    {
        Nenhum,
        Confirmado,
    }
}
