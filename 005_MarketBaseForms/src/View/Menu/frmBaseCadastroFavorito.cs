/*
 * A small form for adding a menu favourite. SetMenu builds a MenuFavorito for the given menu and
 * user, using the default group and the chosen colour. It passes that record to SetDadoInclusao as
 * new data and fills the group dropdown with the given names. On load the form opens at the mouse
 * pointer. The colour dropdown is owner-drawn, and each item is painted as a swatch of its
 * favourite colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup;

namespace Market.Base.Forms.View.Menu
{
public partial class frmBaseCadastroFavorito : frmBaseCadastro
{
#region Constructor

public frmBaseCadastroFavorito()
{
    InitializeComponent();
}

#endregion

/// <summary>
/// Gives the base registration form a MenuFavorito as the entity it edits.
/// </summary>
protected override IBaseDado criarInstanciaDado()
{
    return new MenuFavorito();
}

/// <summary>
/// Only menu.Codigo and usuario.Codigo are read; grupos fills just the dropdown list, while
/// grupoPadrao becomes the record's group.
/// </summary>
public void SetMenu(Market.Model.Entity.Sistema.Menu menu, Usuario usuario,List<string> grupos, string grupoPadrao, TipoCorFavorito tipoCor)
{
    MenuFavorito menuF = new MenuFavorito();

    menuF.Menu.SetLookup(menu.Codigo);
    menuF.Usuario.SetLookup(usuario.Codigo);
    menuF.Grupo = grupoPadrao;


    if(tipoCor != TipoCorFavorito.Nenhum)
    { 
        menuF.TipoCor = tipoCor;
    }
    else
    {
        // Without a passed colour the favourite gets none (IconeMenu has no Maleta, Globo or
        // Interrogacao icon to pick a colour from).
        menuF.TipoCor = TipoCorFavorito.Nenhum;
    }

    SetDadoInclusao(menuF);

    foreach (string grupo in grupos)
    {
        grupoMComboBox.Items.Add(grupo);
    }
}

private void frmBaseCadastroFavorito_Load(object sender, EventArgs e)
{
    // Cursor.Position is in screen coordinates, so the form's top-left corner lands at the
    // pointer.
    Location = Cursor.Position;
}

private void tipoCorMComboBox_DrawItem(object sender, DrawItemEventArgs e)
{
    Graphics g = e.Graphics;
    Rectangle rect = e.Bounds;
    if (e.Index >= 0)
    {
        Font f = new Font("Arial", 9, FontStyle.Regular);

        Color c = Color.White;
        // Colours follow item position, not text, so the combo's item order must match: index 2 is
        // Nenhum and index 3 is Laranja. Any other index stays white.
        switch (e.Index)
        {
            case 0: c = MenuUtil.GetCorFavorito(TipoCorFavorito.Azul); break;
            case 1: c = MenuUtil.GetCorFavorito(TipoCorFavorito.Amarelo); break;
            case 2: c = MenuUtil.GetCorFavorito(TipoCorFavorito.Nenhum); break;
            case 3: c = MenuUtil.GetCorFavorito(TipoCorFavorito.Laranja); break;
            case 4: c = MenuUtil.GetCorFavorito(TipoCorFavorito.AzulEscuro); break;
            case 5: c = MenuUtil.GetCorFavorito(TipoCorFavorito.Roxo); break;
            case 6: c = MenuUtil.GetCorFavorito(TipoCorFavorito.Verde); break;
        }

        Brush b = new SolidBrush(c);

        g.DrawString("", f, Brushes.Black, rect.X, rect.Top);
        // Insets the swatch 5 pixels on each side, so 100x20 bounds give a 90x10 fill at (X+5,
        // Y+5).
        g.FillRectangle(b, rect.X + 5, rect.Y + 5, rect.Width - 10, rect.Height-10);
        b.Dispose();
        f.Dispose();
    }
}
}
}
