/*
 * Exposes one QueryBase, created on the first access to Base and reused by every later call.
 */
using Market.Model.DBFunctions.Cadastro.Query;
namespace Market.Model.DBFunctions.Cadastro
{
    public static class DBCadastro
    {
        private static QueryBase baseCadastro;
        public static QueryBase Base
        {
            get
            {
                if (baseCadastro == null) { baseCadastro = new QueryBase(); }
                return baseCadastro;
            }
        }
    }
}
