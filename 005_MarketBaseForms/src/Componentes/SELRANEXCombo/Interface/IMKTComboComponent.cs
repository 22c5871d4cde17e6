/*
 * Adds two BindingSource properties to the component contract for combos, one named for the bound
 * field and one for the list.
 */
using Market.Base.Forms.Componentes.SELRANEX.Interface;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEXCombo.Repository;

namespace Market.Base.Forms.Componentes.SELRANEXCombo.Interface
{
    public interface IMKTComboComponent<T> : IMKTComponent<T> where T : IMKTComboRepository
    {
        BindingSource FieldBindingSource { get; set; }

        BindingSource ListBindingSource { get; set; }
    }
}
