using System.Linq;
using System.Runtime.CompilerServices;

namespace Market.Lib.Persistence.Database.Map
{
    /// <summary>
    /// Interface para indentificar META objetos mapeados de seleção de lookup
    /// </summary>
    public interface IMappedLookup : IMappedObject
    {
        /// <summary>
        /// Limpa o valor do objeto caso esteja preenchido com um valor válido
        /// </summary>
        void Limpar();

        /// <summary>
        /// Retorna verdadeiro caso o objeto não contenha um valor dedo Lookup válido
        /// </summary>
        bool Vazio { get; }

        /// <summary>
        /// Permite forçar a alteração de um valor do objeto smart lookup para o valor passado
        /// </summary>
        /// <param name="lookup">Tipo depende do tipo do objeto Smart Lookup</param>
        void SetLookup(object lookup);

        /// <summary>
        /// Retorna o valor do lookup, provenientes da tela ou outra forma de preenchimento de um objeto do tipo deste objeto, por exemplo, se este objeto for um Smart Lookup de Pessoa, o valor deste objeto pode ser o objeto pessoa, se for um objeto genérico porém de pessoa, pode ser o ID ou outro campo que identifica unicamente a pessoa para este caso o método retornaria o valor ID ou o valor identificador unico deste objeto.
        /// </summary>
        /// <returns>Tipo depende do Smart Lookup</returns>
        object GetValueID();

        /// <summary>
        /// Notifica que o Lookup foi alterado
        /// </summary>
        /// <param name="lookupOld">Objeto antigo</param>
        /// <param name="dsLookupOld">Descrição antiga</param>
        /// <param name="lookupInicial">Está notificando uma carga de dados do lookup</param>
        void NotifyLookupChanged(object lookupOld, string dsLookupOld, bool lookupInicial = false);

        /// <summary>
        /// Notifica que o Lookup esta prestes a ser alterado
        /// </summary>
        /// <param name="lookupNew">Novo objeto</param>
        /// <param name="lookupInicial">Está notificando uma carga de dados do lookup</param>
        void NotifyBeforeLookupChanged(object lookupNew, bool lookupInicial = false);
    }
}
