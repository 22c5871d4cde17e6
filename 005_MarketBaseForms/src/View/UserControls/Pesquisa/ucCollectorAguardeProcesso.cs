using System.Drawing;

namespace Market.Base.Forms.View.UserControls.Pesquisa
{
    /// <summary>
    /// O mesmo aviso no tamanho da tela do coletor (texto maior e quebrado em linhas).
    /// </summary>
    public class ucCollectorAguardeProcesso : ucAguardeProcesso
    {
        public ucCollectorAguardeProcesso()
        {
            lblMensagem.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            Size = new Size(225, 225);
        }
    }
}
