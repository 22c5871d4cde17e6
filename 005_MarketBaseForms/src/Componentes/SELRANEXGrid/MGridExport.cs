/*
 * Turns the current contents of a DataGridView into either a PDF report or a semicolon-separated
 * text file at Path. It then shows a message and opens the written file with its associated
 * program. The constructor takes the grid and counts its visible columns once. Both export methods
 * rely on that count and only show a warning when it is zero. For PDF, createPDF fills a PdfPTable
 * through setGridColumn and then setGridRow, in that order, before it writes the page headings and
 * the table into a new A4 document.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;

namespace Market.Base.Forms.Componentes.SELRANEXGrid
{
    public class MGridExport
    {
        /// <summary>
        /// Filled by createPDF. Cells flow left to right and wrap every columnVisibleCount cells,
        /// so the header and each grid row must add exactly that many cells.
        /// </summary>
        private PdfPTable pdfTable;
        private int columnCount;
        /// <summary>
        /// Set once by visibleColumnCount during construction, so later changes to column
        /// visibility do not change it.
        /// </summary>
        private int columnVisibleCount;
        private DataGridView gridView;
        private string path;
        private string fileName;
        private string filtros;
        /// <summary>
        /// Shading toggle for PDF body rows: true paints the next row white, false paints it light
        /// gray. The constructor sets it to true, so the first data row is white.
        /// </summary>
        private bool abSortedColor;
        private PageSetupDialog pageSetupDialog1;

        /// <summary>
        /// When true, createPDF uses a rotated (landscape) A4 page instead of portrait.
        /// </summary>
        public bool Landscap { get; set; }

        public bool Economico { get; set; }

        public string Cabecalho { get; set; }
        
        public string CabecalhoFontName { get; set; }

        public float CabecalhoFontSize { get; set; }

        public int CabecalhoFontColor { get; set; }

        /// <summary>
        /// Both exports open this value directly as the target file, so it must name a file rather
        /// than a folder.
        /// </summary>
        public string Path
        {
            get { return this.path; }
            set { this.path = value; }
        }

        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        /// <summary>
        /// Printed after "Filtros: " in the PDF heading. A null value prints as nothing, because
        /// string concatenation treats null as empty.
        /// </summary>
        public string Filtros
        {
            get { return this.filtros; }
            set { this.filtros = value; }
        }

        /// <summary>
        /// Uses a default file name in the fixed default folder as Path.
        /// </summary>
        public MGridExport(DataGridView gridView) : this(gridView, "C:\\market\\wms\\", "DataGridViewExport"){ }

        public MGridExport(DataGridView gridView, string fileName) : this(gridView, "C:\\market\\wms\\", fileName){ }

        /// <summary>
        /// The column count and the visible count are read here, so the grid's columns should be
        /// set up before the exporter is built.
        /// </summary>
        public MGridExport(DataGridView gridView, string folderPath, string fileName)
        {
            this.columnCount = gridView.ColumnCount;
            this.gridView = gridView;
            this.path = System.IO.Path.Combine(folderPath, fileName);
            this.fileName = fileName;
            this.abSortedColor = true;
            this.visibleColumnCount();
        }

        public void createPDF()
        {
            // With zero visible columns the table would have no columns, so the export shows a
            // message instead.
            if (this.columnVisibleCount > 0)
            {
                this.pdfTable = new PdfPTable(this.columnVisibleCount);
                this.pdfTable.LockedWidth = false;

                // Header cells must be added before body cells so that they fill the table's first
                // row.
                this.setGridColumn();
                this.setGridRow();

                // FileMode.Create replaces any existing file at Path.
                using (FileStream stream = new FileStream(this.path, FileMode.Create))
                {
                    this.pageSetupDialog1 = new PageSetupDialog();
                    Document selranexDoc = new Document(Landscap ? PageSize.A4.Rotate() : PageSize.A4);
                    PdfWriter pdfReport = PdfWriter.GetInstance(selranexDoc, stream);
                    selranexDoc.Open();


                    // Two blank lines move the title down from the top margin.
                    Paragraph header1 = new Paragraph();
                    header1.Add(new Chunk("\n\n"));
                    selranexDoc.Add(header1);

                    var header1Font = new Font(BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 26, Font.BOLD, BaseColor.Gray);
                    Paragraph header11 = new Paragraph();
                    header11.Alignment = Element.ALIGN_CENTER;
                    header11.Add(new Chunk("Market Export", header1Font));
                    selranexDoc.Add(header11);

                    var header12Font = new Font(BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 12, Font.ITALIC, BaseColor.Gray);
                    Paragraph header2 = new Paragraph();
                    header2.Alignment = Element.ALIGN_RIGHT;
                    header2.Add(new Chunk("Filtros: " + this.filtros, header12Font));
                    header2.Add(new Chunk("\nData: " + DateTime.Now.ToShortDateString(), header12Font));
                    selranexDoc.Add(header2);

                    Paragraph sublinhado = new Paragraph(new Chunk(new LineSeparator(0.0F, 100.0F, BaseColor.Black, Element.ALIGN_LEFT, 0.0F)));
                    sublinhado.Add(new Chunk("\n\n"));
                    selranexDoc.Add(sublinhado);

                    // This replaces the summed widths from setGridColumn. With the total locked to
                    // the width between the page margins, the relative widths are scaled to fit:
                    // on portrait A4 with default margins, widths 120 and 60 become about 349 and 174 points.
                    this.pdfTable.TotalWidth = selranexDoc.PageSize.Width - selranexDoc.LeftMargin - selranexDoc.RightMargin;
                    this.pdfTable.LockedWidth = true;
                    selranexDoc.Add(this.pdfTable);
                    selranexDoc.Close();
                    stream.Close();
                }

                MessageBox.Show("PDF exportado com sucesso!\n\nCaminho: " + this.path, "Sucesso",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Process.Start on a file path opens the file with the program associated with its
                // extension.
                this.openArchive(this.path);
            }
            else
                MessageBox.Show("Não há dados para exportação.", "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void createCSV()
        {
            if (this.columnVisibleCount > 0)
            {
                // StreamWriter overwrites any existing file at Path.
                using (TextWriter writer = new StreamWriter(this.path))
                {
                    // Header line: the HeaderText of every visible column, each followed by a
                    // semicolon, so the line ends with a trailing separator.
                    for (int i = 0; i < columnCount; i++)
                    {
                        DataGridViewColumn column = this.gridView.Columns[i];
                        if (column.Visible)
                        {
                            writer.Write(column.HeaderText + ";");
                        }
                    }
                    writer.WriteLine("");
                    // The grid's last row is not written. Each other row writes one field per
                    // visible cell, so values A and null give "A; ;".
                    for (int i = 0; i < this.gridView.Rows.Count - 1; i++)
                    {
                        for (int j = 0; j < gridView.Columns.Count; j++)
                        {
                            if (this.gridView.Rows[i].Cells[j].Value != null)
                            {
                                if (this.gridView.Rows[i].Cells[j].Visible)
                                {
                                    writer.Write(this.gridView.Rows[i].Cells[j].Value.ToString() + ";");
                                }
                            }
                            else if (this.gridView.Rows[i].Cells[j].Visible)
                                writer.Write(" ;");
                        }
                        writer.WriteLine("");
                    }
                    writer.Close();
                }

                MessageBox.Show("CSV exportado com sucesso!\n\nCaminho: " + this.path, "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.openArchive(this.path);
            }
            else
                MessageBox.Show("Não há dados para exportação.", "Informação",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void setGridColumn()
        {
            var columnFont = new Font(BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9, Font.BOLD, BaseColor.Black);
            float[] columnWidths;
            
            // One width per table column: the grid column width plus 20, so a 100-pixel column
            // gets 120. SetWidths treats these as proportions, and SetTotalWidth treats their sum
            // as the total width.
            columnWidths = new float[this.columnVisibleCount];
            int k = 0;
            for (int i = 0; i < this.columnCount; i++)
            {
                DataGridViewColumn column;
                column = this.gridView.Columns[i];
                if (column.Visible)
                    columnWidths[k++] = column.Width + 20;
            }

            this.pdfTable.SetWidths(columnWidths);
            this.pdfTable.SetTotalWidth(columnWidths);

            // Only visible columns add a header cell, which matches the count used to size the
            // table.
            for (int i = 0; i < this.columnCount; i++)
            {
                DataGridViewColumn column = this.gridView.Columns[i];
                if (column.Visible)
                {
                    PdfPCell cell = new PdfPCell();
                    cell.Border = 0;
                    cell.Padding = 3;
                    cell.AddElement(new Chunk(column.HeaderText, columnFont));
                    cell.BackgroundColor = new BaseColor(240, 240, 240);
                    this.pdfTable.AddCell(cell);
                }
            }
        }
        private void setGridRow()
        {
            var rowFont = new Font(BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 8, Font.NORMAL, BaseColor.Black);

            // Unlike the CSV export, this loop writes every grid row, including the last.
            foreach (DataGridViewRow row in this.gridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Visible)
                    {
                        PdfPCell pdf_cell = new PdfPCell();
                        pdf_cell.Border = 0;
                        // Null values become a single space, so every visible cell still adds one
                        // table cell and the rows stay aligned with the columns.
                        pdf_cell.AddElement(new Chunk((cell.Value != null ? cell.Value.ToString() : " "), rowFont));
                        pdf_cell.BackgroundColor = (this.abSortedColor) ? new BaseColor(255, 255, 255) : new BaseColor(239, 239, 239);
                        this.pdfTable.AddCell(pdf_cell);
                    }
                }

                // Flipping once per grid row alternates the shading: row 0 white, row 1 gray, row
                // 2 white.
                this.abSortedColor = !this.abSortedColor;
            }
        }

        private void existFolderPath(string folderPath)
        {
            //verifica se diretório de arquivos existe
            if (!(Directory.Exists(this.path)))
            {
                Directory.CreateDirectory(this.path);
            };
        }

        private void openArchive(string fileName)
        {
            Process.Start(fileName);
        }

        /// <summary>
        /// Adds to columnVisibleCount without resetting it. Called from the constructor, it starts
        /// from the field's default of zero.
        /// </summary>
        private void visibleColumnCount()
        {
            for (int i = 0; i < this.gridView.ColumnCount; i++)
            {
                if (this.gridView.Columns[i].Visible)
                    this.columnVisibleCount++;
            }
        }
    }
}
