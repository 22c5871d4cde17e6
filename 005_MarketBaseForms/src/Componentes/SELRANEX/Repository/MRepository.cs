/*
 * Base component for the field repositories. It holds the data-type enum, the shared read-only
 * colour and the focus moves that the arrow and Enter keys use.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Functions;

namespace Market.Base.Forms.Componentes.SELRANEX.Repository
{
    [ToolboxItem(false)]
    public class MRepository : Component
    {
        #region Enums

        /// <summary>
        /// Enum Tipo do dado do componente
        /// </summary>
        public enum TipoDado { Texto, Numerico, Decimal }

        #endregion // Enums
    
        public static Color getBackColorReadOnly()
        {
            return Color.FromArgb(216, 216, 216);
        }

        #region Methods

        protected virtual void FocarControleAnterior(Control control)
        {
            Control parent = control.Parent;
            if (parent is GroupBox)
            {
                parent = parent.Parent;
            }
            // Starting from outside a GroupBox lets the backward search leave the group. The
            // search wraps and counts only tab stops, so read-only boxes are skipped.
            parent.SelectNextControl(control, false, true, true, true);
        }

        protected virtual void FocarProximoControle(Control control)
        {
            Functions.Controles.SelectNextControl(control);
        }

        #endregion //Methods
    }
}
