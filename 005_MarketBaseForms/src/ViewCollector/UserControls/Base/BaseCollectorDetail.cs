/*
 * Handler signatures for inserting, changing or deleting a collector detail, each receiving
 * CollectorDetailEventArgs.
 */
namespace Market.Base.Forms.ViewCollector.UserControls.Base
{
    public delegate void SELRANEX_InserindoDetalheEvent(object sender, CollectorDetailEventArgs e);
    public delegate void SELRANEX_AlterandoDetalheEvent(object sender, CollectorDetailEventArgs e);
    public delegate void SELRANEX_ExcluindoDetalheEvent(object sender, CollectorDetailEventArgs e);
}
