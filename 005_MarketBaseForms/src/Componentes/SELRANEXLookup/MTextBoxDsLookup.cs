using System;
using System.Windows.Forms;
using System.ComponentModel;
using Market.Base.Forms.Componentes.SELRANEXSearch;
using System.Drawing;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEX;

namespace Market.Base.Forms.Componentes.SELRANEXLookup
{
    /// <summary>
    /// Cria um TextBox de descrição do lookup com as propriedades padrões
    /// de acordo com as propriedades do lookup.
    /// </summary>
    [ToolboxItem(false)] //(false) Para não mostrar o Componente na ToolBox
    public class MTextBoxDsLookup : TextBox
    {
        /// <summary>
        /// Estilo da borda desenhada no controle.
        /// </summary>
        private ButtonBorderStyle borderStyleFocused = ButtonBorderStyle.Solid;

        /// <summary>
        /// Construtor da classe MTextBoxDsLookup.
        /// </summary>
        public MTextBoxDsLookup()
        {
            // Read-only, no tab stop and docked right: the description is only ever written by the
            // lookup, never by the user.
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Margin = new Padding(0); //Elimina a margem da descri[çao do lookup, pois eh desnecessaria.
            this.ReadOnly = true;      //A descrição do lookup nunca deve ser editada, somente pela consulta.
            this.TabStop = false;      //Nunca deve receber foco do tab do teclado
            this.BackColor = MRepository.getBackColorReadOnly(); //Cor padrão do edit

            //o MTextBoxLookup é formado pela combinação do MTextBoxDsLookup e do MTextBoxSearch.
            //a descrição fica do lado direito do campo de pesquisa.
            this.Dock = DockStyle.Right; 

        }

        //Desativa o cursor de carregamento que o formulario emite.
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Forces the default cursor while hovering, so the form's loading cursor does not
            // remain over the description.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sobrescreve o método onpaint adicionado uma bordar no controle
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The border is drawn after the base paint, otherwise the default painting would cover
            // it.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                //Cria o graphics para desenhar a borda do controle de acordo com as cores setadas pelo programador
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    //Cria o retangulo referente as bordas do component.
                    Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

                    //Altera a cor da borda de acordo com o estado do componente.
                    ControlPaint.DrawBorder(g, rect, MRepository.getBackColorReadOnly(), this.borderStyleFocused);
                }
            }
        }
        /// <summary>
        /// Windows message number for a paint request.
        /// </summary>
        private static int WM_PAINT = 0x0F;
    }
}
