using Market.Lib.Persistence.Database.Map;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Tipos de exceção de persistencia
    /// </summary>
    public enum PersistExceptionType
    {
        /// <summary>
        /// Objeto nulo
        /// </summary>
        NullReference,
        /// <summary>
        /// Classe não possui propriedade Table
        /// </summary>
        TableAttributeNotFound,
        /// <summary>
        /// Valor nulo não permitido
        /// </summary>
        NotNull,
        /// <summary>
        /// Tamanho maximo do valor maior que o permitido
        /// </summary>
        MaxSize
    }

    /// <summary>
    /// Representa uma exceção gerada durante o processo de persistencia
    /// </summary>
    public class PersistException : MException
    {
        /// <summary>
        /// The object being persisted when the failure happened; may be null for NullReference.
        /// </summary>
        private object objectError;
        private PersistExceptionType exceptionType;
        /// <summary>
        /// The field that broke the rule, for NotNull and MaxSize; may be null for other kinds.
        /// </summary>
        private FieldView fieldView;

        public object ObjectError { get { return objectError; } }
        public PersistExceptionType ExceptionType { get { return exceptionType; } }
        public FieldView FieldView { get { return fieldView; } }

        public PersistException(string message, object objectError, PersistExceptionType exceptionType, FieldView fieldView)
            : base(message)
        {
            this.objectError = objectError;
            this.exceptionType = exceptionType;
            this.fieldView = fieldView;
        }
    }
}
