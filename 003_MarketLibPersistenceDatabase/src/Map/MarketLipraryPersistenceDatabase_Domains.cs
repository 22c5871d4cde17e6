using System;

namespace Market.Lib.Persistence.Database.Map
{

    /// <summary>
    /// Representa o domÃ­nio de um campo codigo.
    /// </summary>
    [Domain(DataType = DataType.Integer, Size = 9)]
    public class DmCodigo
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo inteiro.
    /// </summary>
    [Domain(DataType = DataType.Integer, Size = 9)]
    public class DmInt
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo inteiro.
    /// </summary>
    [Domain(DataType = DataType.SmallInt, Size = 9)]
    public class DmSmallInt
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo inteiro.
    /// </summary>
    [Domain(DataType = DataType.BigInt, Size = 16)]
    public class DmBigInt
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo valor.
    /// </summary>
    [Domain(DataType = DataType.Decimal, Size = 50)]
    public class DmValor
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo valor.
    /// </summary>
    [Domain(DataType = DataType.Decimal, Size = 50)]
    public class DmFloat
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo percentual.
    /// </summary>
    [Domain(DataType = DataType.Decimal, Size = 50)]
    public class DmPercentual
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo quantidade.
    /// </summary>
    [Domain(DataType = DataType.Decimal, Size = 50)]
    public class DmQtd
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo fator.
    /// </summary>
    [Domain(DataType = DataType.Decimal, Size = 50)]
    public class DmFator
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo percentual.
    /// </summary>
    [Domain(DataType = DataType.Decimal, Size = 60)]
    public class DmPercentualLongo
    {
    }

   

    /// <summary>
    /// Representa o domínio de um campo booleano.
    /// </summary>
    [Domain(DataType = DataType.Boolean)]
    public class DmBooleano
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo booleano.
    /// </summary>
    [Domain(DataType = DataType.Char, Size = 1)]
    public class DmBoolean
    {
        /// <summary>
        /// Converter o valor S ou N em <c>true/false</c>.
        /// </summary>
        /// <param name="value">Valor "salvo/persistido" no banco, que será convertido para o domínio da classe.</param>
        /// <returns>Valor true ou false</returns>
        [DomainInterceptValue(DomainInterceptValueType.GetObjectValue)]
        public static object GetObjectValue(object value)
        {
            return value.ToString().Equals("S") ? true : false;
        }


        /// <summary>
        /// Converter o valor true/false em S ou N.
        /// </summary>
        /// <param name="mappedValue">Valor mapeado, que será convertido para um valor gravado no banco</param>
        /// <returns>Valor no formato do banco de dados</returns>
        [DomainInterceptValue(DomainInterceptValueType.GetPersistValue)]
        public static object GetPersistValue(object mappedValue)
        {
            return Convert.ToBoolean(mappedValue) ? "S" : "N";
        }
    }

    


    /// <summary>
    /// Representa o domÃ­nio de um campo nome.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 50)]
    public class DmNome
    {
    }
    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 2)]
    public class DmVarchar2
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 44)]
    public class DmVarchar44
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 3)]
    public class DmVarchar3
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 4)]
    public class DmVarchar4
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 10)]
    public class DmVarchar10
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 18)]
    public class DmVarchar18
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 15)]
    public class DmVarchar15
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 20)]
    public class DmVarchar20
    {
    }

    /// <summary>
    /// Representa o domÃ­nio de um campo varchar.
    /// </summary>
    [Domain(DataType = DataType.Varchar, Size = 25)]
    public class DmVarchar25
    {
    }
}
