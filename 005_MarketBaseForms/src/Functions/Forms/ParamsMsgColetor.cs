/*
 * Describes a message dialog: its kind, title, text, and up to three options, each with a button
 * type.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.ViewCollector;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsMsgColetor : ParamsFrmColetor
    {
        public TipoMsg Tipo { get; set; }
        public string Titulo { get; set; }
        public string Mensagem { get; set; }
        public string Opcao1 { get; set; }
        public string Opcao2 { get; set; }
        public string Opcao3 { get; set; }
        public RepositoryMButton.TipoBtn TipoOpcao1 { get; set; }
        public RepositoryMButton.TipoBtn TipoOpcao2 { get; set; }
        public RepositoryMButton.TipoBtn TipoOpcao3 { get; set; }

        /// <summary>
        /// Defaults to an informational message with empty text and every option set to button type
        /// Nenhum.
        /// </summary>
        public ParamsMsgColetor()
        {
            Tipo = TipoMsg.Informar;
            Titulo = string.Empty;
            Mensagem = string.Empty;
            Opcao1 = string.Empty;
            Opcao2 = string.Empty;
            Opcao3 = string.Empty;
            TipoOpcao1 = RepositoryMButton.TipoBtn.Nenhum;
            TipoOpcao2 = RepositoryMButton.TipoBtn.Nenhum;
            TipoOpcao3 = RepositoryMButton.TipoBtn.Nenhum;
        }
    }
}
