/*
 * Menu icon kinds numbered 0 to 21 with no gaps, plus Nenhum at -1. From Recebimento at 11 onward
 * they name warehouse stages and objects such as Deposito, Palete and Carga. None of the members
 * carries an EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Descreve os tipos de icones que pode existir no menu
    /// </summary>
    public enum IconeMenu
    {
        Nenhum = -1,

        Ponto = 0,

        Manutencao = 1,

        Consulta = 2,

        Relatorio = 3,

        Contabilidade = 4,

        Fiscal = 5,

        Patrimonio = 6,

        GraficoPizza = 7,

        GraficoTorre = 8,

        Configuracao = 9,

        Processar = 10,

        Recebimento = 11,

        Armazenamento = 12,

        Separacao = 13,

        Expedicao = 14,

        Deposito = 15,

        Celula = 16,

        Palete = 17,

        Caixa = 18,

        Carga = 19,

        CheckList = 20,

        CdBarra = 21,
    }
}
