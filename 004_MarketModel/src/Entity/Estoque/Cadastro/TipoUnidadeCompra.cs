/*
 * Seven purchase units numbered 0 to 6 in fixed order, from Unitario through Palete to Converter.
 * Each carries a Portuguese label in its EnumAttribute with a null second argument.
 */
using System;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Estoque.Cadastro
{
    /// <summary>
    /// Descreve a unidade de compra do produto
    /// </summary>
    public enum TipoUnidadeCompra
    {
        [EnumAttribute("Unitário", null)]
        Unitario = 0,

        [EnumAttribute("Embalagem", null)]
        Embalagem = 1,

        [EnumAttribute("Peso", null)]
        Peso = 2,

        [EnumAttribute("Comprimento", null)]
        Comprimento = 3,

        [EnumAttribute("Volume", null)]
        Volume = 4,

        [EnumAttribute("Palete", null)]
        Palete = 5,

        [EnumAttribute("Converter", null)]
        Converter = 6,
    }
}
