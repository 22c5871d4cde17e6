/*
 * Turns identifier-style names into readable Portuguese titles and provides a text box with a
 * built-in side button. DicionarioLabelTitulo restores accents on a fixed set of words, then
 * splits camel case into separate words. MButtonTextBox is a small flat button whose image depends
 * on a TypeButtonTextBox value. MTextBoxButton docks one at its right edge, reserves a matching
 * right text margin through the Win32 EM_SETMARGINS message, and routes the button's clicks to an
 * overridable hook.
 */
using Market.Lib.Persistence.Database.Map;
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEX
{
    public class DicionarioLabelTitulo
    {
        /// <summary>
        /// Static field initializers run before this body, so Dicionario already exists when these
        /// entries are added. Each entry pairs an unaccented lowercase word with its accented
        /// spelling.
        /// </summary>
        static DicionarioLabelTitulo()
        {
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("aquisicao", "aquisição", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("aliquota", "alíquota", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("alienacao", "alienação", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("codigo", "código", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("contabil", "contábil", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("classificacao", "classificação", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("calculo", "cálculo", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("credito", "crédito", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("descricao", "descrição", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("depreciacao", "depreciação", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("deposito", "depósito", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("especie", "espécie", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("emissao", "emissão", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("funcao", "função", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("historico", "histórico", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("nivel", "nível", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("padrao", "padrão", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("periodo", "período", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("serie", "série", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("saida", "saída", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("societaria", "societária", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("utilizacao", "utilização", "", DataType.Varchar));
            Dicionario.Add(new Lib.Persistence.Database.Engine.ColumnInfo("vinculo", "vínculo", "", DataType.Varchar));
     
        }

        /// <summary>
        /// Public and static, so any code can add more word pairs. The conversion below uses
        /// whatever the dictionary holds at call time.
        /// </summary>
        public static Lib.Persistence.Database.Engine.DataDictionary Dicionario = new Lib.Persistence.Database.Engine.DataDictionary();

        /// <summary>
        /// Builds a title in two passes: accents are restored by substring replacement, then camel
        /// case is split. For example, "DescricaoItem" becomes "DescriçãoItem" and then "Descrição
        /// item", and "ClienteCPF" becomes "Cliente CPF". The input must be non-empty, since an
        /// empty string makes Substring(0, 1) throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetTextTituloConferido(string texto)
        {

            string text = texto;

            foreach (Lib.Persistence.Database.Engine.ColumnInfo c in Dicionario)
            {
                // Each word is tried with a lowercase and with an uppercase first letter, because
                // Replace is case-sensitive and a word may begin the name or follow another word,
                // as in "codigoDeposito" → "códigoDepósito". Matches are plain substrings, so a
                // word inside a longer one is replaced too.
                string campoSemAcento = c.FieldName.Substring(0, 1).ToLower() + c.FieldName.Substring(1, c.FieldName.Length - 1);
                string campoAcento = c.DisplayText.Substring(0, 1).ToLower() + c.DisplayText.Substring(1, c.DisplayText.Length - 1);
                text = text.Replace(campoSemAcento, campoAcento);

                campoSemAcento = c.FieldName.Substring(0, 1).ToUpper() + c.FieldName.Substring(1, c.FieldName.Length - 1);
                campoAcento = c.DisplayText.Substring(0, 1).ToUpper() + c.DisplayText.Substring(1, c.DisplayText.Length - 1);
                text = text.Replace(campoSemAcento, campoAcento);


            }

            // The first character is copied unchanged. The loop starts at index 1 so it can always
            // look one character back.
            string textoSaida = text.Substring(0, 1);

            for (int x = 1; x < text.Length; x++)
            {

                // A character counts as uppercase when ToUpper leaves it unchanged, so digits,
                // spaces and punctuation are treated like capitals. Accented lowercase letters
                // such as ç and ã are not, because ToUpper changes them.
                if (text.Substring(x, 1) == text.Substring(x, 1).ToUpper())
                {
                    if (x + 1 < text.Length)
                    {
                        // An uppercase letter followed by a lowercase one starts a new word: a
                        // space is added and the letter is lowered, so the "I" in "DescriçãoItem"
                        // becomes " i".
                        if (text.Substring(x + 1, 1) != text.Substring(x + 1, 1).ToUpper())
                        {
                            textoSaida = textoSaida + " " + text.Substring(x, 1).ToLower();
                            continue;
                        }
                    }
                    // Otherwise the letter is kept as it is, with a space only when the previous
                    // character is lowercase, which keeps acronyms together. In "CPFCliente", P
                    // and F follow capitals and get no space, while the C before "liente" takes
                    // the branch above, giving "CPF cliente".
                    textoSaida = textoSaida + (text.Substring(x - 1, 1) == text.Substring(x - 1, 1).ToLower() ? " " : "") + text.Substring(x, 1);

                }
                else
                {
                    textoSaida = textoSaida + text.Substring(x, 1);
                }
            }
            return textoSaida;
        }

        
    }


    [System.ComponentModel.ToolboxItem(false)]
    public class MButtonTextBox : System.Windows.Forms.Button
    {
        public enum TypeButtonTextBox { Search, Date, Default, More }

        /// <summary>
        /// Builds a borderless flat button that docks to the right of its parent and is left out of
        /// the tab order. A type outside the four names leaves Image unset.
        /// </summary>
        public MButtonTextBox(TypeButtonTextBox type)
        {
            FlatAppearance.BorderSize = 0;
            FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Margin = new System.Windows.Forms.Padding(0);
            Dock = System.Windows.Forms.DockStyle.Right;
            TabStop = false;
            switch (type)
            {
                case TypeButtonTextBox.Search: Image = global::Market.Base.Forms.Properties.Resources._16_consultar; break;
                case TypeButtonTextBox.Date: Image = global::Market.Base.Forms.Properties.Resources._14_Calendario; break;
                case TypeButtonTextBox.Default: Image = global::Market.Base.Forms.Properties.Resources._16_processar; break;
                case TypeButtonTextBox.More: Image = global::Market.Base.Forms.Properties.Resources._14_more; break;

            }
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Cursor = System.Windows.Forms.Cursors.Hand;
            BackColor = System.Drawing.Color.FromArgb(210, 244, 251);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Cursor = System.Windows.Forms.Cursors.Default;
            BackColor = System.Drawing.SystemColors.Control;
        }

    }

    [System.ComponentModel.ToolboxItem(false)]
    public class MTextBoxButton : MTextBox
    {
        
        /// <summary>
        /// InitializeComponent calls the virtual CriaComponentesAuxiliares, GetTypeButtonTextBox
        /// and GetRightMarginDefault from this constructor. Overrides in a subclass therefore run
        /// before that subclass's constructor body, and must not depend on state set there.
        /// </summary>
        public MTextBoxButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {

            CriaComponentesAuxiliares();
            SetRightMargin(GetRightMarginDefault());
        }

        protected virtual void CriaComponentesAuxiliares()
        {
            mButtonTextBox = new MButtonTextBox(GetTypeButtonTextBox());
            mButtonTextBox.Size = new System.Drawing.Size(WIDTH_BUTTON, mButtonTextBox.Height);
            mButtonTextBox.BringToFront();
            mButtonTextBox.Click += new EventHandler(OnButtonSearchClick);

            Controls.Add(mButtonTextBox);
        }

        private void OnButtonSearchClick(object sender, EventArgs e)
        {
            ButtonTextBoxClick();
        }

        protected virtual void ButtonTextBoxClick()
        {
            
        }

        protected virtual MButtonTextBox.TypeButtonTextBox GetTypeButtonTextBox()
        {
            return MButtonTextBox.TypeButtonTextBox.Default;
        }

        public const int WIDTH_BUTTON = 20;

        /// <summary>
        /// Right text margin reserved for the button, equal to its width of 20 pixels, so typed
        /// text does not run under it.
        /// </summary>
        protected virtual int GetRightMarginDefault()
        {
            return WIDTH_BUTTON;
        }



        /// <summary>
        /// Right margin in pixels. It reaches the native edit control only once a handle exists.
        /// </summary>
        private int mRightMargin;

        protected MButtonTextBox mButtonTextBox;

        /// <summary>
        /// Rejects negative values. Before the handle exists the value is only stored, and
        /// OnHandleCreated sends it later.
        /// </summary>
        protected void SetRightMargin(int margin)
        {
            if (margin < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            mRightMargin = margin;
            if (IsHandleCreated)
            {
                updateMargin();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // A margin of 0 is not sent, leaving the edit control's own margin.
            if (mRightMargin > 0)
            {
                updateMargin();
            }
        }

        private void updateMargin()
        {
            // wParam 2 selects the right margin (EC_RIGHTMARGIN), and the high word of lParam
            // carries its width, e.g. 20 << 16 = 1310720. The low word, the left margin, is not
            // used with this flag.
            SendMessage(Handle, /*EM_SETMARGINS*/211, (IntPtr)2, (IntPtr)(mRightMargin << 16));
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        protected override void Dispose(bool disposing)
        {
            if (disposing && mButtonTextBox != null)
            {
                mButtonTextBox.Dispose();
            }

            base.Dispose(disposing);
        }

    }
}
