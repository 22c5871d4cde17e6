/*
 * Lists the destinations of one load from wms.tb_carga_destino, selected by CdCarga and sorted by
 * loading order. Each row maps to the DestinoCarga entity.
 */
namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaCargaDestino : BaseConsultaObj<Market.Model.Entity.WMS.Expedicao.DestinoCarga>
    {

        public int CdCarga { get; set; }

        public override string GetSQL()
        {
            return @" SELECT cd_carga, cd_base_destino, nr_ordem_embarque
                            FROM wms.tb_carga_destino 
                            where cd_carga = " + this.CdCarga + @"
                            order by nr_ordem_embarque";
        }

        public override string GetDescricaoConteudo()
        {
            return "Destinos da carga";
        }


    }
}
