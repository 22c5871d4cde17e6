using System.Windows.Forms;
using Market.Base.Forms.Functions;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    /// <summary>
    /// Base dos filtros da janela de consulta: um painel (panel1) onde cada filtro coloca seu
    /// título e seus campos.
    /// </summary>
    public class ucFiltroGeral : UserControl
    {
        protected Panel panel1;

        /// <summary>
        /// Filtro de preenchimento obrigatório; AtualizarUC repassa aos campos do filtro.
        /// </summary>
        public bool Obrigatorio { get; set; }

        public ucFiltroGeral()
        {
            panel1 = new Panel();
            panel1.Dock = DockStyle.Fill;
            panel1.Name = "panel1";
            Size = new System.Drawing.Size(390, 27);
            Controls.Add(panel1);
        }

        public virtual void AtualizarUC()
        {
            foreach (Control c in Controles.GetControles(panel1))
            {
                if (Controles.IsControlSELRANEX(c))
                {
                    Controles.ControlSELRANEX(c).Obrigatorio = Obrigatorio;
                }
            }
        }

        /// <summary>
        /// Verdadeiro quando nenhum campo do filtro pode ser editado.
        /// </summary>
        public bool FiltroSomenteLeitura()
        {
            foreach (Control c in Controles.GetControles(panel1))
            {
                if (Controles.IsControlSELRANEX(c) && !Controles.ControlSELRANEX(c).SomenteLeitura)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
