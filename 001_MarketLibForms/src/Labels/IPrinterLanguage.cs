/*
 * Defines what a printer language must provide so that PrinterLanguage can buffer and send labels.
 * Three builders each return one command record as a string, and Etiqueta wraps all buffered
 * records into the text that goes to the printer. Positions are passed raw, and the implementing
 * class applies any label offsets.
 */
namespace Market.Lib.Forms.Labels
{
    /// <summary>
    /// String size arguments go into the record verbatim, with no padding or checking, so each must
    /// already have the width its slot takes; PPLA, for instance, expects one character each for
    /// font width and height and three for bar height. The int positions are padded to four digits
    /// by the implementation. Nothing here keeps state between calls; the records live in
    /// PrinterLanguage.Dados.
    /// </summary>
    public interface IPrinterLanguage
    {
        /// <summary>
        /// Cria o comando a ser gravado no buffer para se imprimir uma linha de texto.
        /// </summary>
        /// <param name="texto">O texto a ser impresso.</param>
        /// <param name="fonte">A fonte a ser usada para impressão. E.g.: 1 - 9, A - Z, F</param>
        /// <param name="pos_left">Posição à direita. E.g.: 30 - 450</param>
        /// <param name="pos_top">Posição do topo. E.g.: 30 - 1200</param>
        /// <param name="altura_fonte">Altura da fonte do texto. E.g.: 0 - 9</param>
        /// <param name="largura_fonte">Largura da fonte do texto. E.g.: 0 - 9</param>
        /// <param name="rotacao">A rotação do texto na etiqueta.</param>
        /// <param name="coluna">A rotação do texto na etiqueta.</param>
        /// <returns></returns>
        string Line(string texto, string fonte, int pos_left, int pos_top, string altura_fonte, string largura_fonte, Rotacao rotacao = Rotacao.Grau0, int coluna = 1);

        /// <summary>
        /// Cria o comando a ser gravado no buffer para se imprimir uma barra de código.
        /// </summary>
        /// <param name="texto">O texto a ser impresso como código.</param>
        /// <param name="fonte">A fonte a ser usada para impressão. E.g.: 1 - 9, A - Z, F</param>
        /// <param name="pos_left">Posição à direita. E.g.: 30 - 450</param>
        /// <param name="pos_top">Posição do topo. E.g.: 30 - 1200</param>
        /// <param name="altura_fonte">Altura da fonte do texto. E.g.: 0 - 9</param>
        /// <param name="largura_fonte">Largura da fonte do texto. E.g.: 0 - 9</param>
        /// <param name="altura_barra">Altura da barra. E.g.: 000 - 999 pixels.</param>
        /// <param name="rotacao">A rotação do texto na etiqueta.</param>
        /// <param name="coluna">A rotação do texto na etiqueta.</param>
        /// <returns></returns>
        string Barra(string texto, string fonte, int pos_left, int pos_top, string altura_fonte, string largura_fonte, string altura_barra, Rotacao rotacao = Rotacao.Grau0, int coluna = 1);

        /// <summary>
        /// Cria o comando para gravar no buffer para desenho de uma linha no mapa de bits.
        /// </summary>
        /// <param name="pos_left">Posição X. E,g.: 0 - 900</param>
        /// <param name="pos_top">Posição Y. E,g.: 0 - 900</param>
        /// <param name="largura_linha">largura da linha.</param>
        /// <param name="altura_linha">Altura da linha.</param>
        /// <returns></returns>
        string DesenhoLinha(int pos_left, int pos_top, string largura_linha, string altura_linha);

        /// <summary>
        /// Envia os parametros para impressora.
        /// </summary>        
        /// <returns>Retorna o buffer a ser enviado para impressora</returns>
        string Etiqueta();
    }
}
