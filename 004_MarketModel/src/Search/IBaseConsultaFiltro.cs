using System.Collections.Generic;
using System.ComponentModel;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search
{
    /// <summary>
    /// One search condition; GetFiltro yields its text for the full filter and
    /// GetDescricaoCompletaValor its readable description.
    /// </summary>
    public interface IBaseConsultaFiltro
    {

        string GetFiltro();

        string GetDescricaoCompletaValor();

        string Titulo { get; set; }

        string TituloCompleto { get; set; }

        string Descricao { get; set; }

        string Nome { get; set; }

        // Campos relacionados a este filtro
        List<IBaseConsultaFields> Fields { get; set; }

        // Verifica se este filtro irá aparecer de padrão
        bool Padrao { get; set; }

        // Verifica se este filtro deve ser aplicado na consulta
        bool Ativo { get; set; }

        // Verifica se este filtro irã utilizar somente os registros ativos
        bool UtilizaSomenteAtivos { get; set; }

        // Verifica se este filtro é obrigatorio na consulta
        bool Obrigatorio{ get; set; }

        /// <summary>
        /// Checks whether the filter holds a usable value, which matters most when Obrigatorio is
        /// set.
        /// </summary>
        bool IsFiltroOK();

        // Valor padrão do filtro
        object ValorPadrao { get; set; }
        // Valor do filtro
        object ValorFiltro { get; }
        // Verifica se o filtro é somente leitura
        bool SomenteLeitura { get; set; }
        /// <summary>
        /// UI frame holding the filter's editor, typed as object so this contract has no UI
        /// dependency.
        /// </summary>
        object Frame { get; set; }

        event EventFilterChanged OnFilterChange;

        event PropertyChangedEventHandler PropertyChanged;

    }

    /// <summary>
    /// Comparison operator for a filter, each labeled through EnumAttribute.
    /// </summary>
    public enum TypeOperator
    {
        [Lib.Persistence.Database.Map.EnumAttribute("Igual", null)]
        toIgual,

        [Lib.Persistence.Database.Map.EnumAttribute("Maior", null)]
        toMaior,

        [Lib.Persistence.Database.Map.EnumAttribute("Maior ou igual", null)]
        toMaiorIgual,

        [Lib.Persistence.Database.Map.EnumAttribute("Menor", null)]
        toMenor,

        [Lib.Persistence.Database.Map.EnumAttribute("Menor ou igual", null)]
        toMenorIgual,

        [Lib.Persistence.Database.Map.EnumAttribute("Diferente", null)]
        toDiferente
    }
}
