namespace Market.Base.Forms.ViewCollector.MsgCollector
{
    /// <summary>
    /// Mensagem com uma opção (informação, alerta ou erro).
    /// </summary>
    public class frmMsgOpcao1 : frmBaseMsgCollector
    {
    }
}
