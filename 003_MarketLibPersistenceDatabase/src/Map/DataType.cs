using System;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Tipos de dados para o atributo Field
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Tipo CHAR
        /// </summary>
        Char = 0x0001,
        /// <summary>
        /// Tipo VARCHAR
        /// </summary>
        Varchar = Char << 1,
        /// <summary>
        /// Tipo INTEGER
        /// </summary>
        Integer = Char << 2,
        /// <summary>
        /// Tipo NUMERIC ou NUMBER
        /// </summary>
        Numeric = Char << 3,
        /// <summary>
        /// Tipo DOUBLE ou FLOAT
        /// </summary>
        Double = Char << 4,
        /// <summary>
        /// Tipo DECIMAL
        /// </summary>
        Decimal = Char << 5,
        /// <summary>
        /// Tipo DATE
        /// </summary>
        Date = Char << 6,
        /// <summary>
        /// Tipo TIME
        /// </summary>
        Time = Char << 7,
        /// <summary>
        /// Tipo DATETIME ou TIMESTAMP
        /// </summary>
        DateTime = Char << 8,
        /// <summary>
        /// Tipo BOOLEAN ou BIT
        /// </summary>
        Boolean = Char << 9,
        /// <summary>
        /// Tipo SMALLINT
        /// </summary>
        SmallInt = Char << 10,
        /// <summary>
        /// Tipo BIGINT
        /// </summary>
        BigInt = Char << 11,
        /// <summary>
        /// Tipo FLOAT (real)
        /// </summary>
        Float = Char << 12,
        /// <summary>
        /// Tipo identificador único (UNIQUEIDENTIFIER / UUID)
        /// </summary>
        UNIQUE_IDENTIFIER = Char << 13,
        /// <summary>
        /// Tipo Desconhecido
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// Qualquer tipo texto (CHAR ou VARCHAR), para teste de bits
        /// </summary>
        Text = Char | Varchar
    }
}
