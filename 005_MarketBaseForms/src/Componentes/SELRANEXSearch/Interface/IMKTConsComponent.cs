/*
 * Lets a component expose its typed search repository through SELRANEXCons.
 */
namespace Market.Base.Forms.Componentes.SELRANEXSearch.Interface
{
    public interface IMKTConsComponent<T> where T : IMKTSearchRepository
    {
        T SELRANEXCons { get; }
    }
}
