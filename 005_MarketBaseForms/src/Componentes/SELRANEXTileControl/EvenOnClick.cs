/*
 * Tile control handler signatures for click, add and right click, each passing an item object.
 */
using System;

namespace Market.Base.Forms.Componentes.SELRANEXTileControl
{
    public delegate void EventOnClick(Object sender, Object objItem);

    public delegate void EventOnAdd(Object sender, Object item);

    public delegate void EventOnRightClick(Object sender, Object objItem);
}
