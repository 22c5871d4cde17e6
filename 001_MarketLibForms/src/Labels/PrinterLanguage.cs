/*
 * Holds the shared settings and the record buffer for label languages: Calor, Quantidade, the
 * three position offsets, and Dados, the list of command records. AddLine, AddBarra and
 * AddDesenhoLinha each ask the subclass, through IPrinterLanguage, to build one record and append
 * it. Imprimir then asks for the whole buffer and sends it to the named printer. A subclass must
 * implement IPrinterLanguage, because the cast with as yields null otherwise and every Add or
 * Imprimir call then fails.
 */
using System;
using System.Collections.Generic;

namespace Market.Lib.Forms.Labels
{
    public abstract class PrinterLanguage
    {
        public const string STX = "\u0002";
        public const string CR = "\r";

        public int Calor { get; set; }
        public int Quantidade { get; set; }
        public int Altura { get; set; } //Utilizado para etiqueta usadas em pre-impressas.
        public int Deslocamento { get; set; }
        public int Espacamento { get; set; }
        public List<string> Dados { get; set; }

        public PrinterLanguage()
        {
            // These defaults give one copy, Calor 10 and no offsets until a caller sets them, as
            // MPrinterWMS does from ParamsPrinter.
            this.Calor = 10;
            this.Quantidade = 1;
            Altura = 0;
            Espacamento = 0;
            Deslocamento = 0;
            Dados = new List<string>();
        }

        protected int PosTop(int pos_top)
        {
            int pt = pos_top;
            // Only a positive Altura shifts the row; zero or negative leaves pos_top as given.
            // Example: row 140 with Altura 10 becomes 150.
            if(Altura > 0)
            {
                pt += Altura;
            }
            return pt;
        }

        protected int PosLeft(int pos_left, int coluna = 1)
        {
            int pl = pos_left;
            //Deveria escrever ao direita devido etiqueta colada no rolo encontra-se virada indevidimente.
            if(Deslocamento > 0)
            {
                pl += Deslocamento;
            }

            // Column 1 adds nothing, and column 0 or a zero Espacamento skips the term, so only
            // columns from 2 add (coluna - 1) * Espacamento. Example: pos_left 5, Deslocamento 20,
            // Espacamento 210 and coluna 2 give 5 + 20 + 210 = 235.
            if(coluna > 0 && Espacamento > 0)
            {
                pl += ((coluna - 1) * Espacamento);
            }
            return pl;
        }

        /// <summary>
        /// Envia para Buffer uma nova linha na etiqueta.
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="fonte"></param>
        /// <param name="pos_left"></param>
        /// <param name="pos_top"></param>
        /// <param name="altura_fonte"></param>
        /// <param name="largura_fonte"></param>
        /// <param name="rotacao"></param>
        /// <param name="coluna"></param>
        public void AddLine(string texto, string fonte, int pos_left, int pos_top, string altura_fonte, string largura_fonte, Rotacao rotacao = Rotacao.Grau0, int coluna = 1)
        {
            Dados.Add((this as IPrinterLanguage).Line(texto, fonte, pos_left, pos_top, altura_fonte, largura_fonte, rotacao, coluna));
        }

        /// <summary>
        /// Envia para Buffer uma nova barra na etiqueta.
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="fonte"></param>
        /// <param name="pos_left"></param>
        /// <param name="pos_top"></param>
        /// <param name="altura_fonte"></param>
        /// <param name="largura_fonte"></param>
        /// <param name="altura_barra"></param>
        /// <param name="rotacao"></param>
        /// <param name="coluna"></param>
        public void AddBarra(string texto, string fonte, int pos_left, int pos_top, string altura_fonte, string largura_fonte, string altura_barra, Rotacao rotacao = Rotacao.Grau0, int coluna = 1)
        {
            Dados.Add((this as IPrinterLanguage).Barra(texto, fonte, pos_left, pos_top, altura_fonte, largura_fonte, altura_barra, rotacao, coluna));
        }

        /// <summary>
        /// Adiciona no buffer a instrução para desenhar no mapa de bits.
        /// </summary>
        /// <param name="pos_left">A posição X.</param>
        /// <param name="pos_top">A posição Y.</param>
        /// <param name="altura_linha">A largura do traço.</param>
        /// <param name="largura_linha">A altura da linha.</param>
        public void AddDesenhoLinha(int pos_left, int pos_top, string largura_linha, string altura_linha)
        {            
            // Arguments pass by position, so the record ends with largura then altura:
            // AddDesenhoLinha(5, 155, "370", "002") ends in L370002.
            Dados.Add((this as IPrinterLanguage).DesenhoLinha(pos_left, pos_top, altura_linha, largura_linha));
        }

        /// <summary>
        /// Enviar comandos de impressão para impressora.
        /// </summary>
        /// <param name="impressora">O caminho da impressora.</param>
        public void Imprimir(string impressora)
        {
            // Dados is not cleared, so a second Imprimir on the same object sends every record
            // again.
            string buffer = (this as IPrinterLanguage).Etiqueta();
            Devices.RawPrinterStandIn.SendStringToPrinter(impressora, buffer);
        }
    }
}
