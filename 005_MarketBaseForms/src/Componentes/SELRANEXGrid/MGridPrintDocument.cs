/*
 * Prints a DataGridView across as many pages as needed. proximaLinha carries the next row between
 * OnPrintPage calls and is reset in OnBeginPrint. Each page draws the header and filter only when
 * starting at row 0, then a bold title row and as many rows as fit. Column widths come from the
 * grid, scaled down only when ajustarLargura is set and they exceed the margin width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEXGrid
{
    /// <summary>
    /// Impressão de uma grade: cabeçalho e filtros (MGridPrintTextStructure) no topo da primeira
    /// página, títulos das colunas visíveis em cada página e as linhas, quebrando as páginas pela
    /// altura. As larguras das colunas são reduzidas na proporção para caber na página quando
    /// ajustarLargura é verdadeiro.
    /// </summary>
    public class MGridPrintDocument : PrintDocument
    {
        private readonly DataGridView grid;
        private readonly Font fonte;
        private readonly bool ajustarLargura;
        private MGridPrintTextStructure cabecalho;
        private MGridPrintTextStructure filtro;
        /// <summary>
        /// Index of the next grid row to print. Its value 0 also marks the first page.
        /// </summary>
        private int proximaLinha;

        public bool DrawCellBox { get; set; }
        /// <summary>
        /// Alterna o fundo das linhas (cinza claro/branco) para facilitar a leitura.
        /// </summary>
        public bool SortedColor { get; set; }
        public bool ShowMargin { get; set; }

        public MGridPrintDocument(DataGridView grid, Font fonte, bool ajustarLargura)
        {
            this.grid = grid;
            this.fonte = fonte;
            this.ajustarLargura = ajustarLargura;
            // Cell borders are on by default, while SortedColor and ShowMargin start false.
            DrawCellBox = true;
        }

        public void SetHeader(MGridPrintTextStructure cabecalho)
        {
            this.cabecalho = cabecalho;
        }

        public void SetFilter(MGridPrintTextStructure filtro)
        {
            this.filtro = filtro;
        }

        public void PrintPreview(bool maximizado)
        {
            using (PrintPreviewDialog dialogo = new PrintPreviewDialog())
            {
                dialogo.Document = this;
                if (maximizado)
                {
                    dialogo.WindowState = FormWindowState.Maximized;
                }
                dialogo.ShowDialog();
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Resetting lets a second print or preview of the same document start again at row 0,
            // with the header and filter.
            proximaLinha = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            float y = area.Top;

            if (ShowMargin)
            {
                g.DrawRectangle(Pens.Gray, area);
            }

            // Only the page that begins at row 0 gets the header and filter texts.
            if (proximaLinha == 0)
            {
                y = desenharTexto(g, cabecalho, area, y);
                y = desenharTexto(g, filtro, area, y);
            }

            List<DataGridViewColumn> colunas = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn coluna in grid.Columns)
            {
                if (coluna.Visible) colunas.Add(coluna);
            }
            // Only visible columns are printed, in their on-screen DisplayIndex order and not in
            // collection order.
            colunas.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            float larguraTotal = 0;
            foreach (DataGridViewColumn coluna in colunas) larguraTotal += coluna.Width;
            // Only ever shrinks. Columns totalling 1000 on an 800-wide area give a scale of 0.8,
            // so a 150 column prints 120. Otherwise the widths stay as they are.
            float escala = (ajustarLargura && larguraTotal > area.Width) ? area.Width / larguraTotal : 1F;
            // Row height is the font's line height plus 4, used for the titles and every data row.
            float alturaLinha = fonte.GetHeight(g) + 4;

            using (Font fonteTitulo = new Font(fonte, FontStyle.Bold))
            {
                // The title row repeats at the top of every page's grid.
                desenharLinha(g, colunas, escala, area.Left, y, alturaLinha, fonteTitulo, null, c => c.HeaderText);
            }
            y += alturaLinha;

            // Keeps adding rows while a whole row still fits above the bottom margin.
            while (proximaLinha < grid.Rows.Count && y + alturaLinha <= area.Bottom)
            {
                DataGridViewRow row = grid.Rows[proximaLinha];
                // Odd rows get a light gray brush when SortedColor is set. It is created per row
                // and disposed after drawing.
                Brush fundo = (SortedColor && proximaLinha % 2 == 1) ? new SolidBrush(Color.FromArgb(239, 239, 239)) : null;
                // FormattedValue is used, so the printed text follows the grid's own cell
                // formatting.
                desenharLinha(g, colunas, escala, area.Left, y, alturaLinha, fonte, fundo, c => Convert.ToString(row.Cells[c.Index].FormattedValue));
                if (fundo != null) fundo.Dispose();
                y += alturaLinha;
                proximaLinha++;
            }

            // Asks for another page while rows remain.
            e.HasMorePages = proximaLinha < grid.Rows.Count;
        }

        /// <summary>
        /// Returns y unchanged when the text is null or empty. Otherwise it draws wrapped from the
        /// structure's x offset and returns y advanced by the measured height plus the structure's
        /// y offset.
        /// </summary>
        private float desenharTexto(Graphics g, MGridPrintTextStructure texto, Rectangle area, float y)
        {
            if (texto == null || string.IsNullOrEmpty(texto.GetText()))
            {
                return y;
            }
            RectangleF ret = new RectangleF(area.Left + texto.GetXPos(), y, area.Width - texto.GetXPos(), area.Height);
            SizeF tamanho = g.MeasureString(texto.GetText(), texto.GetFont(), (int)ret.Width);
            g.DrawString(texto.GetText(), texto.GetFont(), texto.GetBrush(), ret);
            return y + tamanho.Height + texto.GetYPos();
        }

        private void desenharLinha(Graphics g, List<DataGridViewColumn> colunas, float escala, float x, float y, float altura, Font f, Brush fundo, Func<DataGridViewColumn, string> texto)
        {
            // NoWrap with ellipsis trimming cuts long cell text to one line, vertically centered.
            StringFormat formato = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center };
            foreach (DataGridViewColumn coluna in colunas)
            {
                RectangleF celula = new RectangleF(x, y, coluna.Width * escala, altura);
                if (fundo != null) g.FillRectangle(fundo, celula);
                if (DrawCellBox) g.DrawRectangle(Pens.Black, celula.X, celula.Y, celula.Width, celula.Height);
                g.DrawString(texto(coluna), f, Brushes.Black, celula, formato);
                // Advancing by the scaled width makes the cells sit edge to edge.
                x += celula.Width;
            }
        }
    }
}
