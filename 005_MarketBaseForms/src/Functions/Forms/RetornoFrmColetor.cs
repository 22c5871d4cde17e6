/*
 * Result handed back by a collector form: the chosen record, an outcome type and an
 * affected-record count.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;

namespace Market.Base.Forms.Functions.Forms
{
    public class RetornoFrmColetor
    {
        public IBaseDado ObjRetorno { get; set; }
        public TipoRetornoColetor Tipo { get; set; }
        public int RegistrosAfetados { get; set; }

        public RetornoFrmColetor()
        {
            Limpar();
        }

        /// <summary>
        /// Sets the neutral result: no record, outcome Nenhum and zero rows.
        /// </summary>
        public void Limpar()
        {
            ObjRetorno = null;
            Tipo = TipoRetornoColetor.Nenhum;
            RegistrosAfetados = 0;
        }
    }
}
