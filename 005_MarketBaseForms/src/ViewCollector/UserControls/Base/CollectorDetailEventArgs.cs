/*
 * Carries the header record and the detail record (the grid's current row, or null) to the
 * collector detail events.
 */
using System;
using Market.Model.Entity;

namespace Market.Base.Forms.ViewCollector.UserControls.Base
{
    public class CollectorDetailEventArgs : EventArgs
    {
        public CollectorDetailEventArgs(IBaseDado objCabecalho, IBaseDado objDetalhe)
        {
            ObjCabecalho = objCabecalho;
            ObjDetalhe = objDetalhe;
        }

        public IBaseDado ObjCabecalho { get; private set; }

        public IBaseDado ObjDetalhe { get; private set; }
    }
}
