/*
 * Builds PPLA records for text, barcodes and rules, and wraps the records in Dados into one label
 * buffer; positions pass through the inherited PosTop and PosLeft, so label offsets are applied
 * here.
 */
namespace Market.Lib.Forms.Labels
{
    public class PPLA : PrinterLanguage, IPrinterLanguage
    {
        public string Line(string texto, string fonte, int pos_left, int pos_top, string altura_fonte, string largura_fonte, Rotacao rotacao = Rotacao.Grau0, int coluna = 1)
        {
            // Record order is rotation, font, width, height, 000, four-digit row, four-digit
            // column, then text. With Deslocamento 20, Line("CX:7", "2", 5, 90, "2", "2") gives
            // 122200000900025CX:7.
            return CmdRotacao(rotacao) + fonte + largura_fonte + altura_fonte + "000" + PosTop(pos_top).ToString("0000") + PosLeft(pos_left, coluna).ToString("0000") + texto; 
        }

        public string Barra(string texto, string fonte, int pos_left, int pos_top, string altura_fonte, string largura_fonte, string altura_barra, Rotacao rotacao = Rotacao.Grau0, int coluna = 1)
        {
            return CmdRotacao(rotacao) + fonte + largura_fonte + altura_fonte + altura_barra + PosTop(pos_top).ToString("0000") + PosLeft(pos_left, coluna).ToString("0000") + texto;
        }

        public string DesenhoLinha(int pos_left, int pos_top, string altura_linha, string largura_linha)
        {
            // Rules take no column term, only Deslocamento and Altura.
            return "1X11000" + PosTop(pos_top).ToString("0000") + PosLeft(pos_left).ToString("0000") + "L" + largura_linha + altura_linha;
        }

        public string Etiqueta()
        {
            string cmd = "";
            cmd += $"{STX}L{CR}";
            // The Calor field ends with its own CR, before D11; Quantidade 1 yields
            // Q0001.
            cmd += "H" + Calor.ToString("00") + CR;
            cmd += "D11" + CR;
            foreach (var d in Dados)
            {
                cmd += d + CR;
            }
            cmd += "Q" + Quantidade.ToString("0000") + CR;
            cmd += "E" + CR;
            cmd += $"{STX}f320{CR}";

            return cmd;
        }

        public string CmdRotacao(Rotacao rotacao)
        {
            switch (rotacao)
            {
                case Rotacao.Grau90:
                    return "2";
                case Rotacao.Grau180:
                    return "3";
                case Rotacao.Grau270:
                    return "4";
                default:
                    // Grau0 and undefined values give 1.
                    return "1";
            }
        }
    }
}
