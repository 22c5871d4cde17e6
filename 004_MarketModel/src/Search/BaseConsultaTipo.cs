/*
 * Base for queries that carry a query type chosen from the enum T. The choice lives in the
 * TipoConsulta list filter. CodigoTipoConsulta converts in both directions between that item and
 * its persisted integer code.
 */
using System;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search
{
    public abstract class BaseConsultaTipo<T> : BaseConsulta, IBaseConsultaTipo
    {

        public BaseConsultaTipo()
        {
            // Construction fails for a non-enum T, because the list filter and the code conversion
            // both cast the item to Enum.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T deve ser do tipo Enum");
            }

        }

        public BaseConsultaFiltroLista TipoConsulta = new BaseConsultaFiltroLista()
                             {
                                 Titulo = "Tipo consulta",
                                 Padrao = true,
                                 Obrigatorio = true,
                                 EnumType = typeof(T)
                             };

        public int CodigoTipoConsulta
        {
            get
            {
                return getCodigoTipoConsulta();
            }

            set { setCodigoTipoConsulta(value); }
        }

        protected int getCodigoTipoConsulta()
        {
            // When nothing is chosen, the code is 0.
            if (TipoConsulta.Item == null)
            {
                return 0;
            }

            return Convert.ToInt32(EnumHelper.GetPersistValue((Enum)TipoConsulta.Item).ToString());
        }

        protected void setCodigoTipoConsulta(int codigoTipoConsulta)
        {
            // Members are scanned in order, and the first whose persisted value equals the code is
            // taken; an unmatched code leaves the current choice unchanged. Equals compares
            // against a boxed int, so only a persisted value that is itself an int can match.
            foreach (Enum e in Reflection.GetEnumValues(typeof(T)))
            {
                object persistValue = EnumHelper.GetPersistValue(e);

                if ((persistValue != null) && (persistValue.Equals(codigoTipoConsulta)))
                {
                    TipoConsulta.Item = e;
                    break;
                }
            }
        }
    }
}
