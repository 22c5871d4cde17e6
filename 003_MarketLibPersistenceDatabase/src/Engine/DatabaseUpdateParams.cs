using System;

using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Modo de atualização da base
    /// </summary>
    public enum DatabaseUpdateMode
    {
        /// <summary>
        /// Recria todos os objetos, se houverem, utilizando o comando "[objeto type] if exists"
        /// </summary>
        Recreate,
        /// <summary>
        /// Recria apenas objetos que não existem no banco, alterando campos modificados e recriando objetos modificados, caso a flag suporte
        /// </summary>
        Update
    }

    /// <summary>
    /// Flags de atualização da base
    /// </summary>
    [Flags]
    public enum DatabaseUpdateFlags
    {
        /// <summary>
        /// Nenhuma opção especial
        /// </summary>
        Default = 0x0000,
        /// <summary>
        /// Verdica a existencia de campos no banco que eram alguma vez objetos de alguma tabela e que não existem mais a na mesma, se encontrado o campo será removido.
        /// </summary>
        CheckNonExistentObject = 0x0001,
        /// <summary>
        /// Verdica os mudanças nos tipos de dados dos campos do banco.
        /// </summary>
        CheckDataType = 0x0002
    }
    /// <summary>
    /// Parâmetros para atualização do Banco de dados
    /// </summary>
    public struct DatabaseUpdateParams
    {
        /// <summary>
        /// Modo de atualização
        /// </summary>
        public DatabaseUpdateMode Mode;
        /// <summary>
        /// Opções de operação
        /// </summary>
        public DatabaseUpdateFlags Flags;
    }
}
