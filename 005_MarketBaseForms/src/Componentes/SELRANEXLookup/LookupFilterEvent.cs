/*
 * Handler signature that receives LookupChangingEventArgs from a lookup.
 */
using System;

namespace Market.Base.Forms.Componentes.SELRANEXLookup
{
    public delegate void LookupChangingEvent(Object sender, LookupChangingEventArgs e);
}
