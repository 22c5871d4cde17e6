/*
 * Lets a component expose its typed field repository through SELRANEX.
 */
using Market.Base.Forms.Componentes.SELRANEX.Repository; 

namespace Market.Base.Forms.Componentes.SELRANEX.Interface
{
    public interface IMKTComponent<T> where T : IMKTRepository
    {
        T SELRANEX { get; }
    }
}
