/*
 * Answers a collector message can return: none, or one of three options.
 */
namespace Market.Base.Forms.ViewCollector
{
    public enum RetornoMsgCollector
    {
        Nenhuma,
        Opcao1,
        Opcao2,
        Opcao3,
    }
}
