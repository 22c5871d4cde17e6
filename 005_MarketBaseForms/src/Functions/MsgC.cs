/*
 * Thin wrappers that fill a ParamsMsgColetor with a message type, title, text and button captions
 * and show it through FormUtils.Collector.ShowMsg. Choices use frmMsgOpcao2, and single-button
 * notices use frmMsgOpcao1. Each caption is passed with the button type the dialog receives for
 * it.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Business;

namespace Market.Base.Forms.Functions
{
    public static class MsgC
    {
        /// <summary>
        /// Returns true only when the dialog reports Opcao1; the second option or any other result
        /// gives false.
        /// </summary>
        public static bool Confirmar(string titulo, string mensagem, string dsOpcao1="SIM", string dsOpca2 = "NÃO", RepositoryMButton.TipoBtn tipoBtnOpcao1 = RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn tipoBtnOpcao2 = RepositoryMButton.TipoBtn.Voltar)
        {
            return FormUtils.Collector.ShowMsg<ViewCollector.MsgCollector.frmMsgOpcao2>(new ParamsMsgColetor { Tipo=TipoMsg.Confirmacao, Titulo=titulo, Mensagem=mensagem, Opcao1=dsOpcao1, TipoOpcao1=tipoBtnOpcao1, Opcao2=dsOpca2, TipoOpcao2=tipoBtnOpcao2}) == ViewCollector.RetornoMsgCollector.Opcao1;
        }
        /// <summary>
        /// Offers three captions, all with button type Nenhum, on the same frmMsgOpcao2 form. It
        /// returns the raw RetornoMsgCollector, so the caller can tell the three answers apart.
        /// </summary>
        public static ViewCollector.RetornoMsgCollector ConfirmarOpcao3(string titulo, string mensagem, string dsOpcao1 = "SIM", string dsOpcao2 = "NÃO", string dsOpcao3 = "CANCELAR")
        {
            return FormUtils.Collector.ShowMsg<ViewCollector.MsgCollector.frmMsgOpcao2>(new ParamsMsgColetor { Tipo = TipoMsg.Confirmacao, Titulo = titulo, Mensagem = mensagem, Opcao1 = dsOpcao1, TipoOpcao1 =  RepositoryMButton.TipoBtn.Nenhum, Opcao2 = dsOpcao2, TipoOpcao2 = RepositoryMButton.TipoBtn.Nenhum,Opcao3=dsOpcao3, TipoOpcao3=RepositoryMButton.TipoBtn.Nenhum });
        }
        public static ViewCollector.RetornoMsgCollector Erro(string titulo, string mensagem)
        {
            return FormUtils.Collector.ShowMsg<ViewCollector.MsgCollector.frmMsgOpcao1>(new ParamsMsgColetor { Tipo = TipoMsg.Erro, Titulo = titulo, Mensagem = mensagem, Opcao1="VOLTAR", TipoOpcao1=RepositoryMButton.TipoBtn.Voltar });
        }
        /// <summary>
        /// Shows a BusinessException under the fixed title ATENÇÃO, with the text produced by
        /// MensagemTratada and a single VOLTAR button.
        /// </summary>
        public static ViewCollector.RetornoMsgCollector Erro(BusinessException be)
        {
            return FormUtils.Collector.ShowMsg<ViewCollector.MsgCollector.frmMsgOpcao1>(new ParamsMsgColetor { Tipo = TipoMsg.Erro, Titulo = "ATENÇÃO", Mensagem = Lib.Functions.MExceptionHelper.MensagemTratada(be), Opcao1 = "VOLTAR", TipoOpcao1 = RepositoryMButton.TipoBtn.Voltar });
        }
        /// <summary>
        /// Informa pairs its OK caption with the Confirmar button type, while Erro and Alerta use
        /// VOLTAR with Voltar; the three differ otherwise only in TipoMsg.
        /// </summary>
        public static ViewCollector.RetornoMsgCollector Informa(string titulo, string mensagem)
        {
            return FormUtils.Collector.ShowMsg<ViewCollector.MsgCollector.frmMsgOpcao1>(new ParamsMsgColetor { Tipo = TipoMsg.Informar, Titulo = titulo, Mensagem = mensagem, Opcao1="OK", TipoOpcao1 = RepositoryMButton.TipoBtn.Confirmar });
        }
        public static ViewCollector.RetornoMsgCollector Alerta(string titulo, string mensagem)
        {
            return FormUtils.Collector.ShowMsg<ViewCollector.MsgCollector.frmMsgOpcao1>(new ParamsMsgColetor { Tipo = TipoMsg.Alerta, Titulo = titulo, Mensagem = mensagem, Opcao1 = "VOLTAR", TipoOpcao1 = RepositoryMButton.TipoBtn.Voltar });
        }
    }
}
