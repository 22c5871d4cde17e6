/*
 * Message kinds: information, confirmation, alert or error.
 */
namespace Market.Base.Forms.Functions.Forms
{
    public enum TipoMsg { Informar, Confirmacao, Alerta, Erro }
}
