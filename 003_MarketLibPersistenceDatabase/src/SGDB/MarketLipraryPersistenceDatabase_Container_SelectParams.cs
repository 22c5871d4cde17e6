using Market.Lib.Persistence.Database.Map;

namespace Market.Lib.Persistence.Database.SGDB
{
    /// <summary>
    /// Parametros do Select
    /// </summary>
    public class SelectParams
    {
        /// <summary>
        /// Where 
        /// </summary>
        public string Where { get; set; }

        /// <summary>
        /// Group By
        /// </summary>
        public string GroupBy { get; set; }

        /// <summary>
        /// Order By
        /// </summary>
        public string OrderBy { get; set; }

        /// <summary>
        /// "Filhos" de uma tabela mestre
        /// </summary>
        public FieldDetail FieldDetail { get; set; }
    }

    /// <summary>
    /// Classe auxiliar para tratar propriedades de <see cref="SelectParams"/>.
    /// </summary>
    public static class SelectParamsHelper
    {
        /// <summary>
        /// Obter <c>Where</c>.
        /// </summary>
        /// <param name="pars"><see cref="SelectParams"/></param>
        /// <returns><c>Where</c> do objeto</returns>
        public static string GetWhere(this SelectParams pars)
        {
            if(pars == null)
            {
                return null;
            }
            else
            {
                return pars.Where;
            }
        }

        /// <summary>
        /// Obter <c>Group By</c>.
        /// </summary>
        /// <param name="pars"><see cref="SelectParams"/></param>
        /// <returns><c>Group By</c> do objeto</returns>
        public static string GetGroupBy(this SelectParams pars)
        {
            if (pars == null)
            {
                return null;
            }
            else
            {
                return pars.GroupBy;
            }
        }

        /// <summary>
        /// Obter <c>Order By</c>.
        /// </summary>
        /// <param name="pars"><see cref="SelectParams"/></param>
        /// <returns><c>Order By</c> do objeto</returns>
        public static string GetOrderBy(this SelectParams pars)
        {
            if (pars == null)
            {
                return null;
            }
            else
            {
                return pars.OrderBy;
            }
        }

        /// <summary>
        /// Obtém em <see cref="SelectParams.FieldDetail"/>.
        /// </summary>
        /// <param name="pars"><see cref="SelectParams"/></param>
        /// <returns></returns>
        public static FieldDetail GetFieldDetail(this SelectParams pars)
        {
            if (pars == null)
            {
                return null;
            }
            else
            {
                return pars.FieldDetail;
            }
        }
    }
}
