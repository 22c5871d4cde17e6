/*
 * Extends an ERP movement item row with the product barcode and product name, mapped to the
 * cd_barras and nm_produto columns, so an item search can return them alongside the item fields.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Processo.MovimentoERP;

namespace Market.Model.Search.WMS.Processo
{
    public class ConsultaMvtoERPItensRetorno : MvtoERPItem
    {
        [Field(Name = "cd_barras",Description="Código de barras",Domain=typeof(DmVarchar15))]
        [FieldView(DisplayText = "Cd.Barras")]
        public String CdBarras { get; set; }

        [Field(Name = "nm_produto", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Produto")]
        public String NmProduto { get; set; }
    }
}
