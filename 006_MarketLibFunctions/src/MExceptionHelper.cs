/*
 * Turns MException and MBaseException into text for the user. MensagemTratada joins Message,
 * Solution and Detail. If ExtrairErroConhecido finds a known database error in the detail text,
 * its message replaces the joined one. The known error is either the text after the
 * CD_MSG_ERRO_DB_TRATADA marker or a fixed message for a duplicate-key error. StackGet formats an
 * exception's type, message and stack trace on separate lines.
 */
using System;

namespace Market.Lib.Functions
{
    /// <summary>
    /// Métodos auxiliares para tratamento das mensagens de exceção
    /// </summary>
    public static class MExceptionHelper
    {
        public static readonly string CD_MSG_ERRO_DB_TRATADA = "[#MSG]";
        public static readonly string DS_FIM_MSG_ORIGINAL = "( Fim da Msg.Original )";
        public static readonly string DS_MSG_PKEY_DUPLICADA = "duplicar valor da chave viola a restrição de unicidade";

        /// <summary>
        /// Monta a mensagem da exceção com solução e detalhe, priorizando erros conhecidos do banco de dados
        /// </summary>
        public static string MensagemTratada(this MBaseException bex)
        {
            string mensagem = bex.Message + (bex.Solution != string.Empty ? ". SOLUÇÃO: " + bex.Solution : "") + (bex.Detail != string.Empty ? ". DETALHE: " + bex.Detail : "");

            if (ExtrairErroConhecido(bex) != string.Empty)
                mensagem = ExtrairErroConhecido(bex);

            return mensagem;
        }

        /// <summary>
        /// Extrai a mensagem de um erro conhecido do banco de dados
        /// </summary>
        /// <returns>A mensagem tratada ou vazio se o erro não for conhecido</returns>
        public static string ExtrairErroConhecido(this MException bex)
        {
            string detalhe = string.Empty;
            // A plain MException has no Detail, so its Message is searched instead. A null Detail
            // becomes empty, so nothing is found.
            if (bex is MBaseException)
                detalhe = (bex as MBaseException).Detail ?? string.Empty;
            else
                detalhe = bex.Message;

            string mensagem = string.Empty;

            // The test is > 0, so a marker at the very start is ignored. The duplicate-key check
            // runs afterwards and wins when both texts are present.
            if (detalhe.IndexOf(CD_MSG_ERRO_DB_TRATADA) > 0)
                mensagem = extrairMensagemErro(detalhe, CD_MSG_ERRO_DB_TRATADA);

            if (detalhe.IndexOf(DS_MSG_PKEY_DUPLICADA) > 0)
                mensagem = "Este registro já foi cadastrado.";

            return mensagem;
        }

        private static string extrairMensagemErro(string detailError, string cdErroDB)
        {
            if (detailError.IndexOf(cdErroDB) == 0)
                return string.Empty;

            // Example: "erro [#MSG] Valor inválido ( Fim da Msg.Original ) resto" yields "Valor
            // inválido". Without the end marker, the text runs to the end of the string.
            int inicio = detailError.IndexOf(cdErroDB) + cdErroDB.Length;
            int fim = detailError.Length;

            if (detailError.IndexOf(DS_FIM_MSG_ORIGINAL) > 0)
                fim = detailError.IndexOf(DS_FIM_MSG_ORIGINAL);

            return detailError.Substring(inicio, fim - inicio).Trim();
        }

        public static string StackGet(Exception ao_exception)
        {
            // When the exception has no stack trace, the inner exception's trace is used, then the
            // literal fallback text.
            return "\r\nCaused by " + ao_exception.GetType() + (ao_exception.Message != null ? ": " + ao_exception.Message : "")
                + "\r\n" + (ao_exception.StackTrace != null
                    ? ao_exception.StackTrace
                    : ao_exception.InnerException != null && ao_exception.InnerException.StackTrace != null
                        ? ao_exception.InnerException.StackTrace
                        : "Without StackTrace");
        }
    }
}
