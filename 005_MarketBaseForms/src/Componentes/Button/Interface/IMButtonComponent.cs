/*
 * Lets a component expose its button repository, of the generic type, through SELRANEXButton.
 */
using Market.Base.Forms.Componentes.Button.Repository;

namespace Market.Base.Forms.Componentes.Button.Interface
{
    public interface IMButtonComponent<T> where T : IMButtonRepository
    {  
        T SELRANEXButton { get; }
    }
}
