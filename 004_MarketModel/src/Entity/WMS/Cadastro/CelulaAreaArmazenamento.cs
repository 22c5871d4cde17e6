/*
 * Links one cell to one storage area in wms.tb_celula_area_armazenamento. Celula and
 * AreaArmazenamento together form the composite key, so each pair is stored once. The rows make up
 * the AreasArmazenamento detail of Celula.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.Contabilidade.Cadastro;

namespace Market.Model.Entity.WMS.Cadastro
{
    [Table("wms", "tb_celula_area_armazenamento", "Áreas de armazenamento de uma célula")]
    public class CelulaAreaArmazenamento : BaseDadoUsuarioDataHora
    {
        private Celula celula;
        private LookupAreaArmazenamento areaArmazenamento;

        /// <summary>
        /// Mapped to the depot-position key column as a big integer, with no FieldView, so the
        /// owning cell is not shown as a column of the detail.
        /// </summary>
        [Field(Name = "cd_posicao_deposito", Description = "Célula", IsPK = true, Domain = typeof(DmBigInt))]
        public Celula Celula
        {
            get
            {
                return celula;
            }
            set
            {
                SetPropertyValue<Celula>(ref celula, value, "Celula");
            }
        }

        [Field(Name = "cd_area_armazenamento", Description = "Área de armazenamento da célula", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Área")]
        public LookupAreaArmazenamento AreaArmazenamento
        {
            get
            {
                return areaArmazenamento;
            }
            set
            {
                SetPropertyValue<LookupAreaArmazenamento>(ref areaArmazenamento, value, "AreaArmazenamento");
            }
        }
        

    }
}
