/*
 * Two small holders whose values are set only in their constructors and read only through
 * accessors. GridSelectedArea records a rectangular block of cells by its start and end column and
 * row indexes. MGridPrintTextStructure keeps a piece of text together with the System.Drawing
 * font, the brush, and the x and y position to draw it at.
 */
using System;
using System.Drawing;

namespace Market.Base.Forms.Componentes.SELRANEXGrid {
    public class GridSelectedArea {

        private int m_StartCol;
        private int m_EndCol;
        private int m_StartRow;
        private int m_EndRow;

        public GridSelectedArea(int startCol, int startRow, int endCol, int endRow) {
            m_StartCol = startCol;
            m_StartRow = startRow;
            m_EndCol = endCol;
            m_EndRow = endRow;
        }

        public int StartCol { 
            get { 
                return m_StartCol; 
            } 
        }
        public int StartRow {
            get {
                return m_StartRow;
            }
        }
        public int EndCol {
            get {
                return m_EndCol;
            }
        }
        public int EndRow {
            get {
                return m_EndRow;
            }
        }
    }

    /// <summary>
    /// The five stored values match the arguments of Graphics.DrawString(string, Font, Brush,
    /// float, float).
    /// </summary>
    public class MGridPrintTextStructure {
        private String text;
        private Font font;
        private Brush brush;
        private float xPos;
        private float yPos;
     
        public MGridPrintTextStructure(String text, Font font, Brush brush, float xPos, float yPos) {
            this.text = text;
            this.font = font;
            this.brush = brush;
            this.xPos = xPos; 
            this.yPos = yPos;
        }

        public String GetText() {
            return this.text;
        }
        public Font GetFont() {
            return this.font;
        }
        public Brush GetBrush() {
            return this.brush;
        }
        public float GetXPos() {
            return this.xPos;
        }
        public float GetYPos() {
            return this.yPos;
        }
    }
}
