/*
 * Wraps MessageBox for information, warning and error notices and for yes/no questions. Each
 * notice joins the message with optional SOLUÇÃO and DETALHES sections, each added only when its
 * text is not empty. The Erro overloads for exceptions first look for a known message, then take
 * the message, solution and detail from the exception type before calling the string Erro.
 */
using Market.Lib.Functions;
using System;
using System.Windows.Forms;

namespace Market.Lib.Forms.Functions
{
    public static class Msg
    {
        public static void Informa(string msg, string solucao = "", string detalhes = "")
        {
            // Example: Informa("Saved", "Retry") shows "Saved", a blank line, then "SOLUÇÃO:
            // Retry", with no DETALHES section.
            MessageBox.Show(msg + (solucao != "" ? "\n\nSOLUÇÃO: " + solucao : "") + (detalhes != "" ? "\n\nDETALHES: " + detalhes : ""), "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static void Alerta(string msg, string solucao = "", string detalhes = "")
        {
            MessageBox.Show(msg + (solucao != "" ? "\n\nSOLUÇÃO: " + solucao : "") + (detalhes != "" ? "\n\nDETALHES: " + detalhes : ""), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        public static void Erro(string msg, string solucao = "", string detalhes = "")
        {
            MessageBox.Show(msg + (solucao != "" ? "\n\nSOLUÇÃO: " + solucao : "") + (detalhes != "" ? "\n\nDETALHES: " + detalhes : ""), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static void Erro(Exception ex)
        {
            string msgConhecida = string.Empty;

            //Caso exception seja MExceptions verifica combos
            if (ex is MException)
            {
                // An empty result means no known message was found; ExtrairErroConhecido is
                // consulted only for MException.
                msgConhecida = MExceptionHelper.ExtrairErroConhecido(ex as MException);
            }

            // For MBaseException, a known message replaces ex.Message when one was found, and
            // Solution and Detail fill the other two sections.
            if (ex is MBaseException)
            {
                if (msgConhecida == string.Empty)
                {
                    Erro(ex.Message, (ex as MBaseException).Solution, (ex as MBaseException).Detail);
                }
                else
                {
                    Erro(msgConhecida, (ex as MBaseException).Solution, (ex as MBaseException).Detail);
                }
            }
            else
            {
                // Other exceptions never supply a solution; a known message moves ex.Message down
                // into DETALHES, so the raw text is still shown.
                if (msgConhecida != string.Empty)
                {
                    Erro(msgConhecida, "", ex.Message);
                }
                else
                {
                    Erro(ex.Message, "", "");
                }
            }
        }

        public static void Erro(string msg, Exception ex)
        {
            string msgConhecida = string.Empty;

            //Caso exception seja MExceptions verifica combos
            if (ex is MException)
            {
                msgConhecida = MExceptionHelper.ExtrairErroConhecido(ex as MException);
            }

            if (ex is MBaseException)
            {
                if (msgConhecida == string.Empty)
                {
                    // Same choice as Erro(Exception), but the caller's msg always comes first,
                    // joined by a space.
                    Erro(msg + " " + ex.Message, (ex as MBaseException).Solution, (ex as MBaseException).Detail);
                }
                else
                {
                    Erro(msg + " " + msgConhecida, (ex as MBaseException).Solution, (ex as MBaseException).Detail);
                }
            }
            else
            {
                if (msgConhecida != string.Empty)
                {
                    Erro(msg + " " + msgConhecida, "", ex.Message);
                }
                else
                {
                    // With no known message, the raw message follows the Msg.Original: marker in
                    // the main text rather than in a section.
                    Erro(msg + " Msg.Original:" + ex.Message, "", "");
                }
            }
        }

        public static bool Confirmar(string msg, bool focarNao = true)
        {
            if (focarNao)
            {
                // focarNao makes No the default button, so pressing Enter answers No; only Yes
                // returns true.
                return MessageBox.Show(msg, "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }
            else
            {
                return MessageBox.Show(msg, "Confirmação", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
            }
        }

        public static DialogResult ConfirmarComCancelar(string msg, bool focarNao = true)
        {
            if (focarNao)
            {
                // Returns the DialogResult itself so callers can tell No from Cancel; closing with
                // Esc gives Cancel.
                return MessageBox.Show(msg, "Confirmação", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                return MessageBox.Show(msg, "Confirmação", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
