/*
 * Moves keyboard focus to the next input on Windows Forms screens and recognizes the SELRANEX
 * input controls. SelectNextControl is the entry point. It asks GetNextControl for the next tab
 * stop and opens a TabControl at its first page that has one. When the move would wrap back inside
 * the parent, it calls focarControleFinal instead, which climbs out of the GroupBox, Panel or
 * TabPage to a following tab page or else sends a Tab keystroke. The Is/Control helpers test a
 * control against the component interfaces and return its repository or null.
 */
using Market.Base.Forms.Componentes.Button.Interface;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEXCheck.Repository;
using Market.Base.Forms.Componentes.SELRANEXCombo.Interface;
using Market.Base.Forms.Componentes.SELRANEXCombo.Repository;
using Market.Base.Forms.Componentes.SELRANEXDate;
using Market.Base.Forms.Componentes.SELRANEXLookup.Repository;
using Market.Base.Forms.Componentes.SELRANEXNumericUpDown.Repository;
using Market.Base.Forms.Componentes.SELRANEXSearch.Interface;
using Market.Base.Forms.Componentes.SELRANEXSearch.Repository;
using Market.Model.Lookup;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Market.Base.Forms.Functions
{
    /// <summary>
    /// Focus navigation and detection of the SELRANEX input controls over Windows Forms containers.
    /// </summary>
    public static class Controles
    {
        /// <summary>
        /// Flattens the control tree below containerControl in depth-first tab order: each level is
        /// sorted by TabIndex, and every control with children is followed at once by its own
        /// flattened descendants. Example: children A (TabIndex 0, holding y at 1 and x at 0) and B
        /// (TabIndex 1) give [A, x, y, B]. SelectNextControl compares positions in this list to
        /// detect wrap-around.
        /// </summary>
        public static List<Control> GetControles(Control containerControl)
        {
            // LINQ orderby is stable, so controls with equal TabIndex keep their order in the
            // Controls collection.
            List<Control> controles = new List<Control>(from Control c in containerControl.Controls orderby c.TabIndex ascending select c);
            for (int task = 0; task <= controles.Count - 1; task++)
            {
                if (controles[task].Controls.Count > 0)
                {
                    List<Control> controlesPai = GetControles(controles[task]);
                    if (controlesPai.Count != 0)
                    {
                        // The inserted block already holds every deeper level, so the index jumps
                        // past it; without the jump those controls would be expanded and inserted
                        // again.
                        controles.InsertRange(task + 1, controlesPai);
                        task += controlesPai.Count;
                    }
                }
            }
            return controles;
        }
        /// <summary>
        /// Returns the direct child with the lowest TabIndex strictly above tabIndex that has
        /// TabStop set, or null; -1 yields the first such child. Enabled and Visible are not
        /// checked.
        /// </summary>
        private static Control GetSelectNextControl(Control containerControl, int tabIndex)
        {
            List<Control> controles = new List<Control>(from Control c in containerControl.Controls where c.TabIndex >= tabIndex + 1 && c.TabStop orderby c.TabIndex ascending select c);
            Control CtrlSelect = null;
            if (controles.Count > 0)
            {
                CtrlSelect = controles.First();
            }
            return CtrlSelect;
        }
        /// <summary>
        /// Same search for GroupBox or Panel children, ignoring TabStop; Panel subclasses such as
        /// TabPage also match.
        /// </summary>
        private static Control GetSelectNextContainer(Control containerControl, int tabIndex)
        {
            List<Control> controles = new List<Control>(from Control c in containerControl.Controls where c.TabIndex >= tabIndex + 1 && (c is GroupBox || c is Panel) orderby c.TabIndex ascending select c);
            Control CtrlSelect = null;
            if (controles.Count > 0)
            {
                CtrlSelect = controles.First();
            }
            return CtrlSelect;
        }
        /// <summary>
        /// Tries the next tab stop among direct children. Failing that, it takes the next GroupBox
        /// or Panel, descends through each first nested container to the innermost one, and returns
        /// that container's first tab stop. The result is null when nothing qualifies, including
        /// when the innermost container has no tab stop.
        /// </summary>
        public static Control GetNextControl(Control containerControl, int tabIndex)
        {
            Control control = GetSelectNextControl(containerControl, tabIndex);
            if (control == null)
            {
                control = GetSelectNextContainer(containerControl, tabIndex);
                if (control != null)
                {
                    Control controlSub = control;
                    // Example: Panel P holds GroupBox G, which holds Panel Q; the loop ends with
                    // control = Q, because the search inside Q returns null and leaves control
                    // unchanged.
                    while (controlSub != null)
                    {
                        controlSub = GetSelectNextContainer(controlSub, -1);
                        if (controlSub != null)
                        {
                            control = controlSub;
                        }
                    }
                    control = GetSelectNextControl(control, -1);
                }
            }
            return control;
        }
        /// <summary>
        /// Returns the control a Tab press would reach after controlStart in its parent, or null if
        /// none other exists. The WinForms walk covers the parent's descendants, so the result may
        /// sit in a nested container or be a container such as a TabControl.
        /// </summary>
        public static Control GetNextControl(Control controlStart)
        {

            if (!controlStart.TabStop)
            {
                return GetSelectNextControl(controlStart.Parent, controlStart.TabIndex);
            }
            Control control = null;
            Control controlAtual = controlStart;
            while (control == null)
            {
                // A null from the walk past the last control is fed back in and restarts from the
                // first one, so the search wraps. Since controlStart has TabStop, the loop stops
                // on reaching it again at the latest.
                controlAtual = controlStart.Parent.GetNextControl(controlAtual, true);
                control = controlAtual;
                if (control != null && !control.TabStop)
                {
                    control = null;
                }
            }
            if (control == controlStart)
            {
                control = null;
            }
            return control;
        }
        /// <summary>
        /// Advances tab one page at a time until GetNextControl(page, -1) finds a tab stop, then
        /// focuses it. Example: three pages with page 0 selected, page 1 empty and page 2 holding a
        /// text box; SelectedIndex ends at 2 and the text box gets focus. If no later page
        /// qualifies, the original page comes back and a Tab keystroke is sent; on the last page it
        /// is sent at once.
        /// </summary>
        private static void focarProximoControleTab(TabControl tab)
        {
            if (tab.TabCount > tab.SelectedIndex + 1)
            {
                int indexAnterior = tab.SelectedIndex;
                Control control = null;
                while (control == null && tab.TabCount > tab.SelectedIndex + 1)
                {
                    tab.SelectedIndex += 1;
                    control = GetNextControl(tab.TabPages[tab.SelectedIndex], -1);
                }
                if (control != null)
                {
                    control.Focus();
                    if (control is MTextBoxDate)
                    {
                        (control as MTextBoxDate).SelectionStart = 0;
                    }
                }
                else
                {
                    tab.SelectedIndex = indexAnterior;
                    // SendKeys posts a Tab keystroke, leaving the move to standard WinForms tab
                    // handling.
                    SendKeys.Send("{TAB}");
                }
            }
            else
            {
                SendKeys.Send("{TAB}");
            }
           
        }
        /// <summary>
        /// Handles a control that is last in its parent. From a TabPage it goes to the next page.
        /// From a GroupBox or Panel it looks past that container in its own parent, and moves to
        /// the next page only when nothing follows there and that parent is a TabPage. All other
        /// cases send Tab.
        /// </summary>
        private static void focarControleFinal(Control control)
        {
            // TabPage derives from Panel, so this test must come before the GroupBox/Panel branch.
            if (control.Parent is TabPage)
            {
                focarProximoControleTab(control.Parent.Parent as TabControl);
            }
            else if (control.Parent is GroupBox || control.Parent is Panel)
            {
                Control container = control.Parent;
                Control proximo = GetNextControl(container.Parent, container.TabIndex);
                if (container.Parent is TabPage && proximo == null)
                {
                    focarProximoControleTab(container.Parent.Parent as TabControl);
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
            else
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Moves focus from control to the next input. A TabControl is entered at its first page
        /// that holds a tab stop. A target earlier in the flattened order, or no target, hands over
        /// to focarControleFinal. Otherwise the parent's SelectNextControl makes the move, with
        /// tab-stop-only, nested and wrap enabled.
        /// </summary>
        public static void SelectNextControl(Control control)
        {
            Control proxControl = GetNextControl(control);

            if (proxControl != null)
            {
                if (proxControl is TabControl)
                {
                    TabControl tabIn = proxControl as TabControl;
                    tabIn.SelectedIndex = 0;
                    proxControl = GetNextControl(tabIn.TabPages[tabIn.SelectedIndex], -1);
                    while (proxControl == null && tabIn.TabCount > tabIn.SelectedIndex + 1)
                    {
                        tabIn.SelectedIndex += 1;
                        proxControl = GetNextControl(tabIn.TabPages[tabIn.SelectedIndex], -1);
                    }
                    // When no page of the TabControl has a focusable control, the TabControl
                    // itself takes the focus.
                    if (proxControl == null)
                    {
                        tabIn.SelectedIndex = 0;
                        tabIn.Focus();
                        return;
                    }
                    proxControl.Focus();
                    if (proxControl is MTextBoxDate)
                    {
                        (proxControl as MTextBoxDate).SelectionStart = 0;
                    }
                }
                else
                {
                    // An earlier position in tab order means GetNextControl wrapped around inside
                    // the parent, so the move goes on to the next container or tab instead.
                    List<Control> ordem = GetControles(control.Parent);
                    if (ordem.IndexOf(proxControl) < ordem.IndexOf(control))
                    {
                        focarControleFinal(control);
                        return;
                    }
                    // Focus moves through WinForms here; proxControl is only used afterwards to
                    // reset a date box's caret to 0.
                    control.Parent.SelectNextControl(control, true, true, true, true);
                    if (proxControl is MTextBoxDate)
                    {
                        (proxControl as MTextBoxDate).SelectionStart = 0;
                    }
                }
            }
            else
            {
                focarControleFinal(control);
            }
        }
        /// <summary>
        /// True for the text, combo, check and numeric components; search, lookup and button
        /// components have their own tests.
        /// </summary>
        public static bool IsControlSELRANEX(Control control)
        {
            return control is IMKTComponent<MRepositoryTextBox>
                || control is IMKTComboComponent<RepositoryMComboBox>
                || control is IMKTComponent<RepositoryMCheckBox>
                || control is IMKTComponent<MRepositoryNumericUpDown>
                ;
        }
        public static bool IsControlSELRANEXCombo(Control control)
        {
            return control is IMKTComboComponent<RepositoryMComboBox>;
        }
        public static bool IsControlSELRANEXSearch(Control control)
        {
            return control is IMKTConsComponent<MRepositoryTextBoxSearch>;
        }
        public static bool IsControlSELRANEXLookup(Control control)
        {
            return control is IMKTLoockupComponent<MRepositoryTextBoxLookup>;
        }
        public static bool IsControlSELRANEXButton(Control control)
        {
            return control is IMButtonComponent<RepositoryMButton>;
        }
        /// <summary>
        /// Each of these accessors returns the component's repository when the control implements
        /// the matching interface, and null for any other control.
        /// </summary>
        public static IMKTComboRepository ControlSELRANEXCombo(Control control)
        {
            IMKTComboRepository SELRANEX = null;
            if (control is IMKTComboComponent<RepositoryMComboBox>)
            {
                SELRANEX = (control as IMKTComboComponent<RepositoryMComboBox>).SELRANEX;
            }
            return SELRANEX;
        }
        public static IMKTSearchRepository ControlSELRANEXSearch(Control control)
        {
            IMKTSearchRepository SELRANEX = null;
            if (control is IMKTConsComponent<MRepositoryTextBoxSearch>)
            {
                SELRANEX = (control as IMKTConsComponent<MRepositoryTextBoxSearch>).SELRANEXCons;
            }
            return SELRANEX;
        }
        public static IMKTLookupRepository ControlSELRANEXLookup(Control control)
        {
            IMKTLookupRepository SELRANEX = null;
            if (control is IMKTLoockupComponent<MRepositoryTextBoxLookup>)
            {
                SELRANEX = (control as IMKTLoockupComponent<MRepositoryTextBoxLookup>).SELRANEXLookup;
            }
            return SELRANEX;
        }
        /// <summary>
        /// Returns the shared repository of a text, combo, check or numeric SELRANEX control, or null
        /// for any other control.
        /// </summary>
        public static IMKTRepository ControlSELRANEX(Control control)
        {
            IMKTRepository SELRANEX = null;
            // Types are tested in order and the first match wins, so a control implementing
            // several interfaces returns its text box repository.
            if (control is IMKTComponent<MRepositoryTextBox>)
            {
                SELRANEX = (control as IMKTComponent<MRepositoryTextBox>).SELRANEX;
            }
            else if (control is IMKTComponent<RepositoryMComboBox>)
            {
                SELRANEX = (control as IMKTComponent<RepositoryMComboBox>).SELRANEX;
            }
            else if (control is IMKTComponent<RepositoryMCheckBox>)
            {
                SELRANEX = (control as IMKTComponent<RepositoryMCheckBox>).SELRANEX;
            }
            else if (control is IMKTComponent<MRepositoryNumericUpDown>)
            {
                SELRANEX = (control as IMKTComponent<MRepositoryNumericUpDown>).SELRANEX;
            }
            return SELRANEX;
        }
    }
}
