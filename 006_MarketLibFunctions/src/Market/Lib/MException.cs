using System;

namespace Market.Lib
{
    /// <summary>
    /// Exceção base das bibliotecas Market
    /// </summary>
    public class MException : Exception
    {
        public MException(string message) : base(message) { }

        public MException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Exceção com solução e detalhe para o usuário
    /// </summary>
    public class MBaseException : MException
    {
        public string Solution { get; set; } = "";
        public string Detail { get; set; } = "";

        public MBaseException(string message) : base(message) { }

        public MBaseException(string message, Exception innerException) : base(message, innerException) { }
    }
}
