using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business.Entity.WMS.Armazenamento;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Armazenamento;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Checks for storage screens that run before anything is stored in a cell.
    /// </summary>
    public static class ArmazenarUtil
    {
        /// <summary>
        /// Only cells with pallet storage need an assigned pallet. If none is assigned, the
        /// operator is asked for an empty pallet, and the cell counts as ready only if that form
        /// returns Concluir. Other cells are always ready.
        /// </summary>
        public static bool CelulaPreparadaParaArmazenar(Celula celula)
        {
            bool celulaPreparada = true;
            if (celula.TipoArmazenamento.Palete)
            {
                long? cdPaleteCelula = Market.Model.Business.Entity.WMS.Armazenamento.BusinessPaleteArmazenarItensCelula.GetCdPaleteCelula(celula, null);
                if(cdPaleteCelula==null)
                {
                    RetornoFrmColetor frm = FormUtils.Collector.Show<frmInformarPaleteVazioCelula>(new ParamsFrmColetor() 
                    { 
                        Obj = celula 
                    });
                    celulaPreparada = (frm.Tipo == TipoRetornoColetor.Concluir);
                }
            }
            return celulaPreparada;
        }
    }
}
