/*
 * States of a record editing screen, including waiting, none and closing.
 */
namespace Market.Base.Forms.View
{
    public enum EstadoCadastro
    {
        Inserindo,
        Alterando,
        Excluindo,
        EmEspera,
        Nenhum,
        Encerrando
    }
}
