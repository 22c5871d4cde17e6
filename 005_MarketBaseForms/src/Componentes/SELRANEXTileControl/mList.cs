/*
 * Raises OnAdd with each item before it is stored, but only for calls through this type's Add.
 */
using System.Collections.Generic;

namespace Market.Base.Forms.Componentes.SELRANEXTileControl
{
    class mList<T> : List<T>
    {
        public event EventOnAdd OnAdd;
        public new void Add(T item)
        {
            if (OnAdd != null) OnAdd(this, item);
            base.Add(item);
            
        }
    }
}
