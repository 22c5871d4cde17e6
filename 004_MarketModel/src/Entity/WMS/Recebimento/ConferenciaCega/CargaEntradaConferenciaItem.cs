/*
 * Describes one item counted during the blind check of an inbound load, stored in
 * wms.tb_carga_conferencia_item. It extends BaseProdutoProcesso with the product name, the
 * packaging type, the pallet and display quantities and the earliest expiry date. Each item points
 * to its CargaEntrada through the FieldMaster property.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Recebimento.ConferenciaCega
{
    #region CargaConferenciaItem
    /// <summary>
    /// Item da carga para conferência especifica 'Conferência Cega'
    /// </summary>
    [Table("wms", "tb_carga_conferencia_item", "Itens conferidos da carga", false)]
    public class CargaEntradaConferenciaItem : BaseProdutoProcesso
    {
        #region Variables

        private CargaEntrada cargaEntrada;
        /// <summary>
        /// Nullable, so null stands for no expiry date recorded for the item.
        /// </summary>
        private DateTime? dtMenorValidade;
        private int cdUsuario;

        #endregion

        #region Properties

        /// <summary>
        /// Parent load; a CargaEntrada can own many items of this type.
        /// </summary>
        [FieldMaster]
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

        /// <summary>
        /// Nome, DsTE, QP and QD are plain auto-properties, so assigning them does not go through
        /// SetPropertyValue, unlike CargaEntrada and DtMenorValidade.
        /// </summary>
        [Field(Name = "nm_produto", Description = "Nome do produto", Domain = typeof(DmNome), NotNull=true )]
        [FieldView(DisplayText = "Nome")]
        public string Nome { get; set; }

        [Field(Name = "tp_embalagem", Description = "Tipo da embalagem", Domain = typeof(DmVarchar2), NotNull = true)]
        [FieldView(DisplayText = "TE")]
        public string DsTE { get; set; }

        [Field(Name = "qt_palete", Description = "Quantidade máxima de EMBALAGENS do produto no palete do fabricante", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "QP")]
        public int? QP { get; set; }

        [Field(Name = "qt_display", Description = "Quantidade de displays dentro da embalagem do fornecedor, caso exista.", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "QD")]
        public int? QD { get; set; }

        [Field(Name = "dt_menor_validade", Description = "Menor data de vencimento", Domain = typeof(DmData))]
        [FieldView(DisplayText = "M.Dt.Validade")]
        public DateTime? DtMenorValidade
        {
            get
            {
                return this.dtMenorValidade;
            }

            set
            {
                this.SetPropertyValue(ref this.dtMenorValidade, value, "DtMenorValidade");
            }
        }
        #endregion        
    }
    #endregion
}
