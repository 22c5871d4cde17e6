/*
 * Adds an integer code selecting the query kind to the base query contract.
 */
using System;

namespace Market.Model.Search
{
    public interface IBaseConsultaTipo : IBaseConsulta
    {
        Int32 CodigoTipoConsulta { get; set; }
    }
}
