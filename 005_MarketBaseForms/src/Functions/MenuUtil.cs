/*
 * Supplies the icon and colour for a favourite menu entry and flattens a MenuStrip into a list of
 * its menu items. The two lookups are independent switches over enum values. GetItems walks the
 * menu tree recursively through GetMenuItems, and every level adds to one shared result list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Market.Model.Entity.Sistema;

namespace Market.Base.Forms.Functions
{
    public class MenuUtil
    {
        /// <summary>
        /// Any IconeFavorito value without a case returns null, so the caller receives no image.
        /// </summary>
        public static Image GetIconeFavorito(IconeFavorito icone)
        {
            Image imgFav = null;
            switch (icone)
            {
                case IconeFavorito.Manutencao:
                    imgFav = Properties.Resources.manutencao_32;
                    break;

                case IconeFavorito.Consulta:
                    imgFav = Properties.Resources.Consulta_32;
                    break;

                case IconeFavorito.Relatorio:
                    imgFav = Properties.Resources.imprimir_32;
                    break;

                case IconeFavorito.Processo:
                    imgFav = Properties.Resources.processo_32;
                    break;
            }
            return imgFav;
        }
        public static Color GetCorFavorito(TipoCorFavorito tipo)
        {
            // The starting value equals the Azul colour, so an unlisted TipoCorFavorito value
            // comes out as Azul.
            Color color = Color.FromArgb(38, 108, 215);
            switch (tipo)
            {
                case TipoCorFavorito.Azul:
                    color = Color.FromArgb(38, 108, 215);
                    break;

                case TipoCorFavorito.Vermelho:
                    color = Color.FromArgb(206, 69, 30);
                    break;

                case TipoCorFavorito.AzulEscuro:
                    color = Color.FromArgb(16, 39, 82);
                    break;

                case TipoCorFavorito.Amarelo:
                    color = Color.FromArgb(199, 181, 56);
                    break;

                case TipoCorFavorito.Laranja:
                    color = Color.FromArgb(177, 22, 57);
                    break;

                case TipoCorFavorito.Verde:
                    color = Color.FromArgb(70, 136, 75);
                    break;

                case TipoCorFavorito.Roxo:
                    color = Color.FromArgb(89, 50, 171);
                    break;
            }
            return color;
        }
        /// <summary>
        /// Returns every ToolStripMenuItem in pre-order, each parent ahead of its drop-down items.
        /// Example: File holding Open and Recent, with Recent holding A, yields [File, Open,
        /// Recent, A].
        /// </summary>
        public static List<ToolStripMenuItem> GetItems(MenuStrip menuStrip)
        {
            List<ToolStripMenuItem> menus = new List<ToolStripMenuItem>();
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                GetMenuItems(item, menus);
            }
            return menus;
        }
        private static void GetMenuItems(ToolStripMenuItem item, List<ToolStripMenuItem> items)
        {
            items.Add(item);
            foreach (ToolStripItem subItem in item.DropDownItems)
            {
                // Separators and other items that are not ToolStripMenuItem are left out of the
                // list and not descended into.
                if (subItem is ToolStripMenuItem)
                {
                    GetMenuItems((ToolStripMenuItem)subItem, items);
                }
            }
        }
    }
}
