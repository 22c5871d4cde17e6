/*
 * Display styles for search grid rows or cells: default, link, disabled, colored text, colors and
 * two attention styles.
 */
using System.Windows.Forms.VisualStyles;

namespace Market.Base.Forms.Functions.Grid
{
    public enum TipoEstiloConsulta
    {
        Padrao, Link, LetraVermelha, Desabilitado, LetraVerde,
        AzulPadrao1, AzulPadrao2, AzulPadrao3,
        Verde, Amarelo1, Amarelo2, Vermelho, Roxo, Cinza, Marrom,
        Laranja, AtencaoVermelho, AtencaoAzul
    }
}
