/*
 * Carries the lookup about to be loaded and the typed value to LookupChanging listeners. A
 * listener may replace LookupObj or set Cancel to keep the lookup from loading.
 */
using System;
using Market.Model.Lookup;

namespace Market.Base.Forms.Componentes.SELRANEXLookup
{
    public class LookupChangingEventArgs : EventArgs
    {
        public ILookup LookupObj { get; set; }
        public object LookupValue { get; private set; }
        public bool Cancel { get; set; }

        public LookupChangingEventArgs(ILookup lookupObj, object lookupValue, bool cancel)
        {
            LookupObj = lookupObj;
            LookupValue = lookupValue;
            Cancel = cancel;
        }
    }
}
