/*
 * Marks a result row as selectable through a Boolean Selecionado flag.
 */
using System;

namespace Market.Model.Search
{
    public interface IRetornoSelecionavel
    {
        Boolean Selecionado { get; set; }
    }
}
