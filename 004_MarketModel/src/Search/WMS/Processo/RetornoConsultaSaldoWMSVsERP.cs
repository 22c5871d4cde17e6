/*
 * Row type for the WMS-versus-ERP balance search, mapped to the wms.vw_saldo_wms_vs_erp view and
 * selectable through Selecionado. Store and product together form the key, so each row is one
 * product in one store. The decimal columns hold the WMS and ERP balances, normal and exchange,
 * and the differences between them.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Processo
{
    [TableAttribute("wms", "vw_saldo_wms_vs_erp", "Comparativo entre saldos WMS e ERP", false)]
    public class RetornoConsultaSaldoWMSVsERP : BaseDado, IRetornoSelecionavel
    {
        [FieldView(DisplayText="Selecionar")]
        public Boolean Selecionado { get; set; }

        /// <summary>
        /// Both nr_loja and nr_produto are marked IsPK, forming a composite key of store and
        /// product.
        /// </summary>
        [Field(Name = "nr_loja", Description = "Loja do depósito", IsPK = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Loja")]
        public int NrLoja { get; set; }

        [Field(Name = "nr_produto", Description = "Produto do depósito", IsPK = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Produto")]
        public int NrProduto { get; set; }

        /// <summary>
        /// ConsultaSaldoWMSVsERP fills this column with a subquery on produto.tb_produto rather
        /// than taking it from the balance view.
        /// </summary>
        [Field(Name = "nm_produto", Description = "Nome do produto do depósito", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Produto")]
        public String NmProduto { get; set; }

        [Field(Name = "qt_saldo_wms", Description = "Saldo do WMS", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.Saldo WMS")]
        public Decimal QtSaldoWMS { get; set; }

        [Field(Name = "qt_saldo_tr_wms", Description = "Saldo de troca do WMS", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.Saldo WMS TR")]
        public Decimal QtSaldoWMSTroca { get; set; }

        [Field(Name = "qt_saldo_erp", Description = "Saldo do ERP", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.Saldo ERP")]
        public Decimal QtSaldoERP { get; set; }

        [Field(Name = "qt_saldo_tr_erp", Description = "Saldo de troca do ERP", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.Saldo ERP TR")]
        public Decimal QtSaldoERPTroca { get; set; }

        /// <summary>
        /// ConsultaSaldoWMSVsERP returns only rows where this value or QtDiferencaTroca is
        /// non-zero.
        /// </summary>
        [Field(Name = "qt_saldo_dif", Description = "Diferença entre o saldo do WMS e do saldo do ERP", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.Diferença")]
        public Decimal QtDiferenca { get; set; }

        [Field(Name = "qt_saldo_tr_dif", Description = "Diferença entre o saldo de troca do WMS e do saldo do ERP", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.Diferença TR")]
        public Decimal QtDiferencaTroca { get; set; }
    }
}
