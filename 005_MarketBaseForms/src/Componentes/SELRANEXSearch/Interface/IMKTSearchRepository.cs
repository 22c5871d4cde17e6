/*
 * Search repository settings: the search form type, the return field name, and whether the search
 * runs automatically.
 */
using System;

namespace Market.Base.Forms.Componentes.SELRANEXSearch.Interface
{
    public interface IMKTSearchRepository
    {
        Type TypeFrmConsulta { get; set; }

        String CampoRetorno { get; set; }

        Boolean ConsultarAutomaticamente { get; set; }
    }
}
