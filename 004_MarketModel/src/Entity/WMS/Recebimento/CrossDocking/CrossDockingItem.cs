/*
 * Describes a cross-docking item of an inbound load, stored in wms.tb_carga_crossdocking. It
 * extends BaseProdutoProcesso with the load, the pallet, the destination and the product's display
 * data. CargaEntrada, Palete and Destino carry no mapping attributes and are set through
 * SetPropertyValue, while the remaining fields are plain auto-properties.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Recebimento.CrossDocking
{
    [Table("wms", "tb_carga_crossdocking", "Item do crossDocking", false)]
    public class CrossDockingItem : BaseProdutoProcesso
    {
        private CargaEntrada cargaEntrada;
        private Palete palete;
        private Destino destino;

        /// <summary>
        /// Unlike the conference item, this has no FieldMaster attribute, so the load link is a
        /// plain object reference on this class.
        /// </summary>
        public CargaEntrada CargaEntrada
        {
            get
            {
                return this.cargaEntrada;
            }

            set
            {
                this.SetPropertyValue(ref this.cargaEntrada, value, "CargaEntrada");
            }
        }

        public Palete Palete
        {
            get
            {
                return this.palete;
            }

            set
            {
                this.SetPropertyValue(ref this.palete, value, "Palete");
            }
        }

        public Destino Destino
        {
            get
            {
                return this.destino;
            }

            set
            {
                this.SetPropertyValue(ref this.destino, value, "Destino");
            }
        }

        [Field(Name = "nm_produto", Description = "Nome do produto", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nome")]
        public string Nome { get; set; }

        [Field(Name = "tp_embalagem", Description = "Tipo da embalagem", Domain = typeof(DmVarchar2))]
        [FieldView(DisplayText = "TE")]
        public string DsTE { get; set; }

        [Field(Name = "qt_palete", Description = "Quantidade máxima de EMBALAGENS do produto no palete do fabricante", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "QP")]
        public int? QP { get; set; }

        [Field(Name = "qt_display", Description = "Quantidade de displays dentro da embalagem do fornecedor, caso exista.", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "QD")]
        public int? QD { get; set; }

        /// <summary>
        /// Has FieldView but no Field attribute, so it names no column of its own; it reads 0 until
        /// assigned.
        /// </summary>
        [FieldView(DisplayText = "Usuário")]
        public int CodigoUsuarioGravacao { get; set; }        
    }
}
