/*
 * Plain structs carry the data for each kind of label, and MPrinterWMS turns each one into a PPLA
 * label. It copies the three offsets from the given ParamsPrinter, adds text, barcode and rule
 * records in order, and sends the buffer to par.Printer. Barcode texts are first left-padded to 13
 * characters.
 */
using System;
using Market.Lib.Forms.Labels;

namespace Market.Lib.Forms.Functions.Printer
{
    public struct PrinterCaixaDeposito
    {
        public long Codigo { get; set; }
        public string CdBarras { get; set; }
    }

    public struct PrinterPalete
    {
        public long Codigo { get; set; }
        public string CdBarras { get; set; }
    }

    public struct PrinterCelula
    {
        public string DsEndereco { get; set; }
        public string CdBarras { get; set; }
    }

    public struct PrinterTransferencia
    {
        public long? CodigoPalete { get; set; }
        public string CdBarrasPalete { get; set; }
        public long CdTransferencia { get; set; }
        public string DsDestino { get; set; }
        public DateTime DtExpedicao { get; set; }
    }

    /// <summary>
    /// Imprimir etiquetas para o sistema WMS para clientes
    /// </summary>
    public class MPrinterWMS
    {
        private string getCdBarrasFormatado(string cdbarras)
        {
            string cd = cdbarras;
            // Pads with leading zeros to 13 characters, and longer values pass unchanged. Example:
            // "4512" becomes "0000000004512".
            while(cd.Length < 13)
            {
                cd = "0" + cd;
            }            
            return cd;
        }

        /// <summary>
        /// Imprime etiqueta de depósito das caixas a serem armazenadas. Utilizada da área de enchimento.
        /// </summary>
        /// <param name="caixa1"></param>
        /// <param name="caixa2"></param>
        /// <param name="par"></param>
        public void ImprimirEtiquetaCaixaDeposito(PrinterCaixaDeposito caixa1, PrinterCaixaDeposito caixa2, ParamsPrinter par)
        {
            // A new PPLA for each call keeps records from earlier labels out of this buffer.
            PPLA fmt = new PPLA()
            {
                Espacamento = par.Espacamento,
                Altura = par.Altura,
                Deslocamento = par.Deslocamento
            };

            //Caixa 1
            fmt.AddLine("CX:" + caixa1.Codigo.ToString(), "2", 5, 90, "2", "2");
            fmt.AddBarra(getCdBarrasFormatado(caixa1.CdBarras), "F", 0, 5, "3", "2", "060");

            //Caixa 2
            fmt.AddLine("CX:" + caixa2.Codigo.ToString(), "2", 5, 90, "2", "2", Rotacao.Grau0, 2);
            // Column 2 places the second box beside the first: PosLeft adds Espacamento once, so
            // with the box defaults the barcode at 0 moves to 0 + 20 + 210 = 230. Otherwise both
            // boxes use the same coordinates.
            fmt.AddBarra(getCdBarrasFormatado(caixa2.CdBarras), "F", 0, 5, "3", "2", "060", Rotacao.Grau0, 2);

            fmt.Imprimir(par.Printer);
        }

        /// <summary>
        /// Imprime etiqueta de depósito do palete a ser usado no armazenamento.
        /// </summary>
        /// <param name="palete"></param>
        public void ImprimirEtiquetaPaleteDeposito(PrinterPalete palete, ParamsPrinter par)
        {
            PPLA fmt = new PPLA()
            {
                Espacamento = par.Espacamento,
                Altura = par.Altura,
                Deslocamento = par.Deslocamento
            };

            // With the pallet defaults Altura 10 and Deslocamento 10, this text record lands at
            // row 150, column 20.
            fmt.AddLine("PL:" + palete.Codigo.ToString(), "3", 10, 140, "5", "4");
            fmt.AddBarra(getCdBarrasFormatado(palete.CdBarras), "F", 30, 5, "6", "6", "100");
            fmt.Imprimir(par.Printer);
        }

        /// <summary>
        /// Imprime etiqueta de depósito da celula.
        /// </summary>
        /// <param name="celula"></param>
        public void ImprimirEtiquetaCelulaDeposito(PrinterCelula celula, ParamsPrinter par)
        {
            PPLA fmt = new PPLA()
            {
                Espacamento = par.Espacamento,
                Altura = par.Altura,
                Deslocamento = par.Deslocamento
            };

            // Same layout as the pallet label, with the address as free text in place of a code
            // and a font width of 5 instead of 4.
            fmt.AddLine(celula.DsEndereco, "3", 10, 140, "5", "5");
            fmt.AddBarra(getCdBarrasFormatado(celula.CdBarras), "F", 30, 5, "6", "6", "100");
            fmt.Imprimir(par.Printer);
        }

        /// <summary>
        /// Imprime etiqueta de depósito de transferência entre depósitos.
        /// </summary>
        /// <param name="transferencia"></param>
        public void ImprimirEtiquetaTransferenciaDeposito(PrinterTransferencia transferencia, ParamsPrinter par)
        {
            PPLA fmt = new PPLA()
            {
                Espacamento = par.Espacamento,
                Altura = par.Altura,
                Deslocamento = par.Deslocamento
            };

            /*Com palete*/
            fmt.AddLine("PL: " + transferencia.CodigoPalete + "  Transf: " + transferencia.CdTransferencia, "2", 10, 160, "2", "2");
            // Rules of width 370 and height 002 are placed at rows 155 and 125, between the text
            // rows 160 and 135 and above the barcode at row 20.
            fmt.AddDesenhoLinha(5, 155, "370", "002");
            fmt.AddLine("Destino: " + transferencia.DsDestino, "2", 10, 135, "2", "2");
            fmt.AddDesenhoLinha(5, 125, "370", "002");
            fmt.AddBarra(getCdBarrasFormatado(transferencia.CdBarrasPalete), "F", 30, 20, "6", "6", "060");
            // The / in the format is the current culture's date separator; this small 1 x 1 text
            // starts at column 170.
            fmt.AddLine("Dt.exp: " + string.Format("{0:dd/MM/yyyy HH:mm:ss}", transferencia.DtExpedicao), "2", 170, 5, "1", "1");
            fmt.Imprimir(par.Printer);
        }
    }
}
