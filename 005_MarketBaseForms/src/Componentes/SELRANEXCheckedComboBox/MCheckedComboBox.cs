/*
 * Keeps the checked state in its own list of item objects rather than in the native list. On
 * dropdown it closes the native list, then shows a CheckedListBox in a ToolStripDropDown seeded
 * with the current checks. When that popup closes, the checks are copied back, Text is rebuilt and
 * DropDownClosed is raised. The listaAberta flag keeps the native list's close from raising that
 * event early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXCombo;

namespace Market.Base.Forms.Componentes.SELRANEXCheckedComboBox
{
    /// <summary>
    /// Combo cuja lista abre com caixas de marcação; o texto mostra os itens marcados separados
    /// por ValueSeparator. Itens CCBoxItem com Enabled falso não podem ser desmarcados pelo
    /// usuário. DropDownClosed dispara quando a lista de marcação fecha.
    /// </summary>
    public class MCheckedComboBox : MComboBox
    {
        /// <summary>
        /// Checked items are stored by object and matched with Equals, so two equal items count as
        /// checked together.
        /// </summary>
        private readonly List<object> marcados = new List<object>();
        /// <summary>
        /// True from OnDropDown until the popup closes. While it is set, OnDropDownClosed does not
        /// pass the native close on.
        /// </summary>
        private bool listaAberta;

        public bool CheckOnClick { get; set; }
        public string ValueSeparator { get; set; }

        public MCheckedComboBox()
        {
            ValueSeparator = ", ";
        }

        public MCheckedComboBox(IContainer container) : this()
        {
            container.Add(this);
        }

        public bool GetItemChecked(int index)
        {
            return GetItemChecked(Items[index]);
        }

        public bool GetItemChecked(object item)
        {
            return marcados.Contains(item);
        }

        public void SetItemChecked(int index, bool check)
        {
            object item = Items[index];
            // Removing before adding keeps at most one entry per item, so repeating
            // SetItemChecked(i, true) does not duplicate it.
            marcados.Remove(item);
            if (check)
            {
                marcados.Add(item);
            }
            atualizaTexto();
        }

        /// <summary>
        /// Follows the order of Items, not the order of checking. With items A, B, C and C checked
        /// before A, Text is "A, C". With nothing checked, Text is empty.
        /// </summary>
        private void atualizaTexto()
        {
            List<string> nomes = new List<string>();
            foreach (object item in Items)
            {
                if (marcados.Contains(item))
                {
                    nomes.Add(GetItemText(item));
                }
            }
            Text = string.Join(ValueSeparator, nomes.ToArray());
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            listaAberta = true;
            // Deferred with BeginInvoke, so the popup is built after this handler and the base
            // dropdown handling have returned.
            BeginInvoke((MethodInvoker)abrirLista);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            // O fechamento da lista nativa é ignorado; vale o da lista de marcação.
            if (!listaAberta)
            {
                base.OnDropDownClosed(e);
            }
        }

        private void abrirLista()
        {
            // Closes the native list. Its close is swallowed because listaAberta is still true.
            DroppedDown = false;

            CheckedListBox lista = new CheckedListBox();
            lista.CheckOnClick = CheckOnClick;
            lista.Width = Width;
            // Uses 18 per row plus 4, with at least one row and a cap of 300. For example, 5 items
            // give 94, 0 items give 22, and 20 items give 364, capped to 300.
            lista.Height = Math.Min(300, Math.Max(1, Items.Count) * 18 + 4);
            for (int i = 0; i < Items.Count; i++)
            {
                lista.Items.Add(GetItemText(Items[i]), GetItemChecked(i));
            }
            lista.ItemCheck += (s, ev) =>
            {
                // Maps the row back by index, which lines up because rows were added in Items
                // order.
                CCBoxItem item = Items[ev.Index] as CCBoxItem;
                if (item != null && !item.Enabled)
                {
                    // Reverting NewValue keeps a disabled CCBoxItem's mark unchanged.
                    ev.NewValue = ev.CurrentValue;
                }
            };

            ToolStripDropDown popup = new ToolStripDropDown();
            popup.Padding = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(lista);
            host.Padding = Padding.Empty;
            popup.Items.Add(host);
            // Copies each row back through SetItemChecked, which rebuilds Text on every row.
            // listaAberta is cleared before OnDropDownClosed so that this call reaches the base.
            popup.Closed += (s, ev) =>
            {
                for (int i = 0; i < lista.Items.Count; i++)
                {
                    SetItemChecked(i, lista.GetItemChecked(i));
                }
                listaAberta = false;
                OnDropDownClosed(EventArgs.Empty);
                popup.Dispose();
            };
            // Opens just below the combo, aligned with its left edge.
            popup.Show(this, 0, Height);
        }
    }
}
