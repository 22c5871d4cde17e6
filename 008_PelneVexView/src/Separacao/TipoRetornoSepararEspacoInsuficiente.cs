/*
 * Declares a two-value result enum; an unset value reads as Nenhum (zero).
 */
using System.Windows.Forms;

namespace PelneVex.View.Separacao
{
    public enum TipoRetornoSepararEspacoInsuficiente
    {
        Nenhum,
        Confirmado,
    }
}
