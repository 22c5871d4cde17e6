/*
 * Field repository contract for combos. It adds two ways to fill a combo from a binding source and
 * a field name: from a type with optional filter and order strings, or from an enum type.
 */
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using System;
using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEXCombo.Interface
{
    public interface IMKTComboRepository : IMKTRepository
    {
        void PopulateCombo(BindingSource principalBindingSource, String nameField, Type type, string dataSourceComboFiltro = "", string dataSourceComboOrder = "");

        void PopulateComboEnum(BindingSource principalBindingSource, String nameField, Type type);
    }
}
