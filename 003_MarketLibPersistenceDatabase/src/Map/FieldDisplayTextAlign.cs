using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Representa o alinhamento possivel da visualização de texto de um campo na interface do usuário
    /// </summary>
    public enum FieldDisplayTextAlign
    {
        /// <summary>
        /// Nenhum alinhamento, o framework usará o modo padrão de visualização do controle
        /// </summary>
        Default,
        /// <summary>
        /// Alinhamento a direita
        /// </summary>
        Right,
        /// <summary>
        /// Alinhamento centralizado
        /// </summary>
        Center,
        /// <summary>
        /// Alinhamento a Esquerda
        /// </summary>
        Left,

    }
}
