/*
 * Declares a two-value result enum; an unset value reads as Nenhum (zero).
 */
using System.Windows.Forms;
using PelneVex.Controller;

namespace PelneVex.View.Expedicao
{
    public enum TipoRetornoAlterarOrdem
    {
        Nenhum,
        Confirmado,
    }
}
