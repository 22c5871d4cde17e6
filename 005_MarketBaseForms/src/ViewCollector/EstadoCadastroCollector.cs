/*
 * Editing states of a handheld-collector screen, starting at Nenhum.
 */
namespace Market.Base.Forms.ViewCollector
{
    public enum EstadoCadastroCollector
    {
        Nenhum,
        Inserindo,
        Alterando,
        Encerrando
    }
}
