/*
 * Search handler signatures, one before a search and one after it returns.
 */
using System;

namespace Market.Base.Forms.Componentes.SELRANEXSearch
{
    public delegate void BeforeMSearchEvent(Object sender, MSearchEventArgs e);

    public delegate void AfterReturnMSearchEvent(Object sender, ReturnMSearchEventArgs e);
}
