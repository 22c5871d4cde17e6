namespace Market.Base.Forms.ViewCollector.MsgCollector
{
    /// <summary>
    /// Mensagem de confirmação com duas opções, ou três quando Opcao3 é informada.
    /// </summary>
    public class frmMsgOpcao2 : frmBaseMsgCollector
    {
    }
}
