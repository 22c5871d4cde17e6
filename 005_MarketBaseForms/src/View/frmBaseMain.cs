namespace Market.Base.Forms.View
{
    /// <summary>
    /// Janela principal desktop; frmBase guarda seu estado pelo módulo do usuário quando não há
    /// menu.
    /// </summary>
    public class frmBaseMain : frmBase
    {
    }
}
