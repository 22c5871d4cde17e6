/*
 * Names the table, field and TypeField of a query column; tfIntStr sits between integer and
 * string.
 */
using System;

namespace Market.Model.Search
{
    public interface IBaseConsultaFields
    {
        string Table { get; set; }
        string Field{ get; set; }
        TypeField Type { get; set; }
    }

    public enum TypeField
    {
        tfInt,
        tfString,
        tfIntStr,
        tfDate
    }
}
