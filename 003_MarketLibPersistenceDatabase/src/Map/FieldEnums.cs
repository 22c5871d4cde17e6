using System;

using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Tipos de caixa alta e baixa, do valor do atributo quando persistido
    /// </summary>
    public enum FieldCharCase
    {
        /// <summary>
        /// não aplica nenhuma alteração no caso do valor do atributo
        /// </summary>
        Normal,
        /// <summary>
        /// Torna todo atributo em caixa alta
        /// </summary>
        Upper,
        /// <summary>
        /// Torna todo atributo em caixa baixa
        /// </summary>
        Lower,

    }

    /// <summary>
    /// Flags de ação do campo
    /// </summary>
    [Flags]
    public enum FieldFlags
    {
        /// <summary>
        /// Nenhuma flag
        /// </summary>
        None = 0,
        /// <summary>
        /// Esconde o campo ao executar o comando SQL de insert
        /// </summary>
        HideInInsert = 0x0001,
        /// <summary>
        /// Esconde o campo ao executar o comando SQL de update
        /// </summary>
        HideInUpdate = HideInInsert << 1,
        /// <summary>
        /// O valor da propriedade será persistido com o valor SQL da propriedade
        /// </summary>
        ValueIsSQL = HideInInsert << 2,
        /// <summary>
        /// Ignora a regra de NotNull do campo para o comando SQL ao qual a flag se aplica, ignorar a regra de um campo não é um significado de permissão para que um valor nulo seja armazenado no mesmo, apenas uma dica para o Engine de persistencia, a propriedade pode mesmo assim ser nula devido a outras flags no outro comando
        /// </summary>
        IgnoreNotNullConstraint = HideInInsert << 3,
        /// <summary>
        /// Ignora a regra de tamanho máximo do campo, para o comando SQL ao qual a flag se aplica.
        /// </summary>
        IgnoreMaxSizeConstraint = HideInInsert << 4
    }

    #region Metadados

    /// <summary>
    /// Tipo de opração para interceptação de valores do banco para objeto ou ao contrário
    /// </summary>
    public enum DomainInterceptValueType
    { 
        /// <summary>
        /// Permite alterar o valor do objeto antes de ser persistido no banco de dados
        /// </summary>
        GetObjectValue,
        /// <summary>
        /// Permite alterar o valor do banco de dados antes de ser atribuido ao objeto
        /// </summary>
        GetPersistValue
    }
   
    #endregion

    
}
