using Market.Base.Forms.Componentes.SELRANEXCheck;

namespace Market.Base.Forms.View.UserControls.Filtro
{
    /// <summary>
    /// Filtro de marcação (sim/não); o texto da caixa é o título do filtro.
    /// </summary>
    public class ucFiltroCheck : ucFiltroGeral
    {
        public MCheckBox chkFiltro;

        public ucFiltroCheck()
        {
            chkFiltro = new MCheckBox();
            chkFiltro.Name = "chkFiltro";
            chkFiltro.AutoSize = true;
            chkFiltro.Location = new System.Drawing.Point(110, 5);
            chkFiltro.TabIndex = 0;
            panel1.Controls.Add(chkFiltro);
            Name = "ucFiltroCheck";
        }
    }
}
