namespace Market.Base.Forms.Functions.Forms
{
    /// <summary>
    /// Settings for a collector detail grid; the constructor gives an empty control and member, no
    /// permissions and all columns visible.
    /// </summary>
    public class DetalheBaseColetorCadastro
    {
        public DetalheBaseColetorCadastro()
        {
            UserControlDetalhe = null;
            DataMember = string.Empty;

            Insere = false;
            Altera = false;
            Exclui = false;

            AtributoColunasAtivas = null;
        }

        /// <summary>
        /// UserControl onde sera criado uma grid dos elementos de detalhe
        /// </summary>
        public Market.Base.Forms.ViewCollector.UserControls.ucCollectorDetalheCadastro UserControlDetalhe { get; set; }

        /// <summary>
        /// DataMemeber da lista de detalhes (nome do atributo da lista existente na model)
        /// </summary>
        public string DataMember { get; set; }

        /// <summary>
        /// Detalhe pode ser incluido 
        /// </summary>
        public bool Insere { get; set; }

        /// <summary>
        /// Detalhe pode ser alterado
        /// </summary>
        public bool Altera { get; set; }

        /// <summary>
        /// Detalhe pode ser excluido
        /// </summary>
        public bool Exclui { get; set; }

        /// <summary>
        /// Atributos que devem ser visiveis no grid de detalhes (caso não seja passado null todos colocados estarão visiveis)
        /// </summary>
        public string[] AtributoColunasAtivas { get; set; }
    }
}
