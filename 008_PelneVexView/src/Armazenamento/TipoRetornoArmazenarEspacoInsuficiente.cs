/*
 * Declares a three-value result enum whose default value, Nenhum, equals zero.
 */
using System.Windows.Forms;
using PelneVex.Controller;

namespace PelneVex.View.Armazenamento
{
    public enum TipoRetornoArmazenarEspacoInsuficiente
    {
        Nenhum,
        Confirmado,
        Cancelado,
    }
}
