/*
 * Passes the master object, a flag for loading details and a FieldDetail to code that does
 * sub-reads. The helper extension methods read each value even when the LoaderParams itself is
 * null. A null LoaderParams yields null for the object and the FieldDetail, and true for
 * LoadDetails, so passing no parameters behaves like the defaults.
 */
using System;
using Market.Lib.Persistence.Database.Map;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Repasse dados e parametros necessários para as classes que fazem sub-leitura.
    /// </summary>
    public class LoaderParams
    {
        public Object MasterObjectReference { get; set; }
        public bool LoadDetails { get; set; }
        public FieldDetail FieldDetail { get; set; }

        public LoaderParams()
        {
            // Defaults to true, matching what GetLoadDetails returns for null parameters, so both
            // paths load details unless told otherwise.
            LoadDetails = true;
        }
    }

    public static class LoaderParamsHelper
    {

        public static object GetMasterObjectReference(this LoaderParams pars)
        {
            if (pars == null)
                return null;

            return pars.MasterObjectReference;
        }

        public static bool GetLoadDetails(this LoaderParams pars)
        {
            if (pars == null)
                return true;

            return pars.LoadDetails;
        }

        public static FieldDetail GetFieldDetail(this LoaderParams pars)
        {
            if (pars == null)
                return null;

            return pars.FieldDetail;
        }

    }
}
