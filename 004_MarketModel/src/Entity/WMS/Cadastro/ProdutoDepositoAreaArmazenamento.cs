/*
 * Links a deposit product to one storage area and is mapped to the wms table
 * tb_produto_area_armazenamento. The parent product comes through the FieldMaster property, the
 * area code is the mapped key column, and the area lookup object is tied to that code for display.
 * Every setter goes through SetPropertyValue, passing the property's own name as a string literal.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Contabilidade.Cadastro;
using System;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Áreas de armazenamento de uma célula
    /// </summary>
    [Market.Lib.Persistence.Database.Map.TableAttribute("wms", "tb_produto_area_armazenamento", "Áreas de armazenamento de uma célula", false)]
    public class ProdutoDepositoAreaArmazenamento : BaseDadoUsuarioDataHora
    {
        private ProdutoDeposito produtoDeposito;
        private Nullable<Int32> cdAreaArmazenamento;
        private LookupAreaArmazenamento areaArmazenamento;

        [Market.Lib.Persistence.Database.Map.FieldMaster]
        public ProdutoDeposito ProdutoDeposito
        {
            get
            {
                return this.produtoDeposito;
            }
            set
            {
                SetPropertyValue<ProdutoDeposito>(ref this.produtoDeposito, value, "ProdutoDeposito");
            }
        }

        /// <summary>
        /// Nullable even though it is marked as the key, so a new row has no area until one is
        /// assigned.
        /// </summary>
        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_area_armazenamento", IsPK = true, Domain = typeof(DmCodigo))]
        public Nullable<Int32> CdAreaArmazenamento
        {
            get
            {
                return this.cdAreaArmazenamento;
            }
            set
            {
                SetPropertyValue<Nullable<Int32>>(ref this.cdAreaArmazenamento, value, "CdAreaArmazenamento");
            }
        }

        /// <summary>
        /// ReferenceLookup names CdAreaArmazenamento as a string, so renaming that property means
        /// changing this attribute too.
        /// </summary>
        [FieldView(ReferenceLookup = "CdAreaArmazenamento", DisplayText = "Área", DisplayTextImp = "Área", Description = "Área de armazenamento do produto", Domain = typeof(DmCodigo))]
        public LookupAreaArmazenamento AreaArmazenamento
        {
            get
            {
                return this.areaArmazenamento;
            }
            set
            {
                SetPropertyValue<LookupAreaArmazenamento>(ref this.areaArmazenamento, value, "AreaArmazenamento");
            }
        }
    }
}
