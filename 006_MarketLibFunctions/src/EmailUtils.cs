/*
 * Sends one HTML email over SMTP from the property values set on an EmailUtils instance. Callers
 * fill the properties, call EnviarEmail and read its boolean result. On failure the caught
 * exception is kept in Erro instead of being thrown. EmailAnexoTexto pairs a stream with the file
 * name it is attached under.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Market.Lib.Functions
{
    public class EmailAnexoTexto
    {
        public EmailAnexoTexto(string nome, Stream conteudo)
        {
            this.Nome = nome;
            this.Conteudo = conteudo;
        }
        public string Nome { get; set; }
        public Stream Conteudo { get; set; }
    }
    public class EmailUtils
    {
        /// <summary>
        /// Servidor and Porta start as an empty string and 0, so both must be set before sending.
        /// Assunto and Remetente stay null until set.
        /// </summary>
        public EmailUtils()
        {
            Servidor = "";
            Porta = 0;
            Usuario = "";
            Senha = "";
            Anexos = new List<string>();
            AnexoTexto = new List<EmailAnexoTexto>();
            Mensagem = new List<string>();
            Destinatarios = new List<string>();
            SSL = false;
            Erro = null;
        }

        public string Servidor { get; set; }
        public int Porta { get; set; }
        public bool SSL { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string Assunto { get; set; }
        public string Remetente { get; set; }
        public List<string> Mensagem { get; set; }
        public List<string> Destinatarios { get; set; }
        public List<string> Anexos { get; set; }
        public List<EmailAnexoTexto> AnexoTexto { get; set; }
        public System.Exception Erro { get; set; }

        public bool EnviarEmail()
        {
            // Clearing Erro first means it only describes the most recent call.
            Erro = null;
            MailMessage msg = new MailMessage();

            try
            {
                foreach (string email in Destinatarios)
                    msg.To.Add(email);

                // Usuario is used both as the sender address and, further down, as the SMTP login.
                // Remetente is only the display name.
                msg.From = new MailAddress(
                    Usuario,
                    Remetente,
                    Encoding.UTF8);
                msg.Subject = Assunto;
                msg.SubjectEncoding = Encoding.UTF8;
                // Each Mensagem entry becomes one line of the HTML body, joined with <br />. The
                // text is not HTML-encoded, so any markup in it is rendered.
                msg.Body = string.Join("<br />", Mensagem.ToArray());
                msg.BodyEncoding = Encoding.UTF8;
                msg.IsBodyHtml = true;

                // Stream attachments are added before file attachments. A failure on any of them,
                // such as a missing file path, reaches the outer catch.
                foreach (var anexoTexto in AnexoTexto)
                {
                    try
                    {
                        msg.Attachments.Add(new System.Net.Mail.Attachment(anexoTexto.Conteudo, anexoTexto.Nome));
                    }
                    catch
                    {
                        throw;
                    }
                }

                foreach (var anexo in Anexos)
                {
                    try
                    {
                        msg.Attachments.Add(new System.Net.Mail.Attachment(anexo));
                    }
                    catch
                    {
                        throw;
                    }
                }

                // Credentials are always sent explicitly, never the default ones. The send waits
                // up to 60 seconds (60000 ms).
                using (SmtpClient client = new SmtpClient(Servidor, Porta)
                {
                    EnableSsl = this.SSL,
                    UseDefaultCredentials = false,
                    Timeout = 60000,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    Credentials = new NetworkCredential(
                        Usuario,
                        Senha)
                })
                {
                    client.Send(msg);
                }

                return true;
            }
            catch (System.Exception e)
            {
                this.Erro = e;
                return false;
            }
            finally
            {
                // Disposing the message also releases the attachments it opened, on both success
                // and failure.
                msg.Dispose();
                msg = null;
            }
        }
    }
}
