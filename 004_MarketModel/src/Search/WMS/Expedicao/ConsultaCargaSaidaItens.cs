/*
 * Lists the pallets on one load together with their destination. Each item is joined to its
 * tb_carga_destino row so the result can be sorted by that destination's loading order. Rows map
 * to ConsultaCargaSaidaItensRetorno.
 */
using Market.Model.Entity;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Expedicao
{
    public class ConsultaCargaSaidaItens : BaseConsultaObj<Market.Model.Search.WMS.Expedicao.ConsultaCargaSaidaItensRetorno>
    {

        public int CdCarga { get; set; }

        public override string GetSQL()
        {
            // The inner join also drops any item that has no destination row for the same load.
            return @"SELECT   i.cd_base_destino,
                              wms.fn_get_ds_destino_carga(i.cd_base_destino) AS ds_base_destino,      
                              i.cd_palete  
                            FROM wms.tb_carga_destino_item i
                            inner join wms.tb_carga_destino d on (d.cd_carga = i.cd_carga and d.cd_base_destino = i.cd_base_destino)
                            where i.cd_carga = " + this.CdCarga + @"
                            order by d.nr_ordem_embarque";
        }

        public override string GetDescricaoConteudo()
        {
            return "Itens da carga";
        }


    }
}
