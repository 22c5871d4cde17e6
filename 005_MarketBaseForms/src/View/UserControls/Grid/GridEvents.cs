/*
 * Grid handler signatures: before and after a query, after the query is cleared, when an item is
 * selected or focused, and when detail visibility changes. A cell style handler also receives
 * RowCellStyleEventArgs.
 */
using System;
using Market.Base.Forms.Functions.Grid;

namespace Market.Base.Forms.View.UserControls.Grid
{
    public delegate void SELRANEX_AntesDeConsultarEvent(object sender, EventArgs e);
    public delegate void SELRANEX_DepoisDeConsultarEvent(object sender, EventArgs e);
    public delegate void SELRANEX_DepoisDeLimparConsultaEvent(object sender, EventArgs e);
    public delegate void SELRANEX_ItemSelecionadoEvent(object sender, EventArgs e);
    public delegate void SELRANEX_ItemFocadoEvent(object sender, EventArgs e);
    public delegate void SELRANEX_OcultarDetalheAlteradoEvent(object sender, EventArgs e);
    public delegate void SELRANEX_EstiloCelulaEvent(object sender, RowCellStyleEventArgs e);
}
