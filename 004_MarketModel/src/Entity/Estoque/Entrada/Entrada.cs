/*
 * Maps the header of a goods-receipt invoice to tb_entrada. It holds the destination store, the
 * issuing supplier, the invoice identity (number, series, model, access key), the issue and entry
 * dates, and the money amounts that make up the invoice. Every property is a plain nullable value
 * or lookup written through SetPropertyValue under its own name. The class does no calculation and
 * does not check that the separate amounts agree with VlNotaFiscal.
 */
using System;
using System.Data.SqlClient;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.Cadastro.Loja;

namespace Market.Model.Entity.Estoque.Entrada
{
    [Table("movimento", "tb_entrada", "Entrada")]
    public class Entrada : BaseDado
    {
        /// <summary>
        /// All backing fields are nullable or references, so an unsaved entry can hold no value at
        /// all. In this class, only Loja and Fornecedor are marked NotNull.
        /// </summary>
        private int? codigo;
        private LookupCdLoja loja;
        private LookupFornecedor fornecedor;
        private int? notaFiscal;
        private string serie;
        private DateTime? dtEmissao;
        private DateTime? dtEntrada;
        private string modelo;
        private string chaveAcesso;
        /// <summary>
        /// Money amounts use decimal rather than double, unlike Produto.QtEmbalagemValor, so sums
        /// of cents stay exact.
        /// </summary>
        private decimal? vlNotaFiscal;
        private decimal? vlCreditoICMS;
        private decimal? vlST;
        private decimal? vlIPI;
        private decimal? vlEncargoFinanceiro;
        private decimal? vlFrete;
        private decimal? vlSeguro;
        private decimal? vlOutrasDespesas;
        private decimal? vlDesconto;
        private decimal? vlVendor;

        /// <summary>
        /// This key has no AutoIncrement, unlike Produto and Departamento, and this class never
        /// assigns it, before insert or anywhere else.
        /// </summary>
        [Field(Name = "cd_entrada", Description = "Código da entrada de mercadoria", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Entrada")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// A lookup object over a text column, marked NotNull. It is one of the two required
        /// columns in this class.
        /// </summary>
        [Field(Name = "cd_loja", Description = "Loja de destino da nota fiscal", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Código Lj")]
        public LookupCdLoja Loja
        {
            get { return loja; }
            set { SetPropertyValue(ref loja, value, "Loja"); }
        }

        /// <summary>
        /// The supplier lookup is the other required column. Note that its column is named
        /// cd_base_fornecedor.
        /// </summary>
        [Field(Name = "cd_base_fornecedor", Description = "Fornecedor emitente da nota fiscal", NotNull = true, Domain = typeof (DmVarchar50))]
        [FieldView(DisplayText = "Fornecedor")]
        public LookupFornecedor Fornecedor
        {
            get { return fornecedor; }
            set { SetPropertyValue(ref fornecedor, value, "Fornecedor"); }
        }

        /// <summary>
        /// The invoice number is an integer, so leading zeros in a printed number are not kept:
        /// 000123 is stored as 123.
        /// </summary>
        [Field(Name = "nr_nota_fiscal", Description = "Número da nota fiscal", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Nr.Nota fiscal")]
        public int? NotaFiscal
        {
            get { return notaFiscal; }
            set { SetPropertyValue(ref notaFiscal, value, "NotaFiscal"); }
        }

        /// <summary>
        /// The series is text, three characters wide by its domain.
        /// </summary>
        [Field(Name = "nr_serie_nota_fiscal", Description = "Série da nota fiscal", Domain = typeof(DmChar3))]
        [FieldView(DisplayText = "Série")]
        public string Serie
        {
            get { return serie; }
            set { SetPropertyValue(ref serie, value, "Serie"); }
        }

        /// <summary>
        /// The date the supplier issued the invoice, as opposed to DtEntrada, the date the goods
        /// were received.
        /// </summary>
        [Field(Name = "dt_nota_fiscal", Description = "Data de emissão da nota fiscal", Domain = typeof (DmData))]
        [FieldView(DisplayText = "Dt.Emissão")]
        public DateTime? DtEmissao
        {
            get { return dtEmissao; }
            set { SetPropertyValue(ref dtEmissao, value, "DtEmissao"); }
        }

        /// <summary>
        /// The property name and the column differ: DtEntrada is stored in dt_confirmacao.
        /// </summary>
        [Field(Name = "dt_confirmacao", Description = "Data de entrada ", Domain = typeof (DmData))]
        [FieldView(DisplayText = "Dt.Entrada")]
        public DateTime? DtEntrada
        {
            get { return dtEntrada; }
            set { SetPropertyValue(ref dtEntrada, value, "DtEntrada"); }
        }

        /// <summary>
        /// The model of the fiscal document, two characters wide by its domain.
        /// </summary>
        [Field(Name = "nr_modelo", Description = "Modelo do documento fiscal", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Modelo")]
        public string Modelo
        {
            get { return modelo; }
            set { SetPropertyValue(ref modelo, value, "Modelo"); }
        }

        /// <summary>
        /// The electronic invoice access key is held as text, so its digits and any leading zeros
        /// are kept exactly as given.
        /// </summary>
        [Field(Name = "ds_chave_acesso", Description = "Chave de acesso da nota fiscal eletrônica", Domain = typeof (DmVarchar50))]
        [FieldView(DisplayText = "Chave acesso")]
        public string ChaveAcesso
        {
            get { return chaveAcesso; }
            set { SetPropertyValue(ref chaveAcesso, value, "ChaveAcesso"); }
        }

        [Field(Name = "vl_nota_fiscal", Description = "Valor da nota fiscal", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Nota fiscal")]
        public decimal? VlNotaFiscal
        {
            get { return vlNotaFiscal; }
            set { SetPropertyValue(ref vlNotaFiscal, value, "VlNotaFiscal"); }
        }

        /// <summary>
        /// Stored in vl_icms. The property name records that this amount is the ICMS credit.
        /// </summary>
        [Field(Name = "vl_icms", Description = "Valor do ICMS", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.ICMS")]
        public decimal? VlCreditoICMS
        {
            get { return vlCreditoICMS; }
            set { SetPropertyValue(ref vlCreditoICMS, value, "VlCreditoICMS"); }
        }

        /// <summary>
        /// The ICMS substitution amount, stored in vl_icms_substituicao.
        /// </summary>
        [Field(Name = "vl_icms_substituicao", Description = "Valor da substituição tributária", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.ICMS ST")]
        public decimal? VlST
        {
            get { return vlST; }
            set { SetPropertyValue(ref vlST, value, "VlST"); }
        }

        [Field(Name = "vl_ipi", Description = "Valor IPI", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.IPI")]
        public decimal? VlIPI
        {
            get { return vlIPI; }
            set { SetPropertyValue(ref vlIPI, value, "VlIPI"); }
        }

        [Field(Name = "vl_encargo_financeiro", Description = "Valor encargo financeiro", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Encargo financeiro")]
        public decimal? VlEncargoFinanceiro
        {
            get { return vlEncargoFinanceiro; }
            set { SetPropertyValue(ref vlEncargoFinanceiro, value, "VlEncargoFinanceiro"); }
        }

        [Field(Name = "vl_frete", Description = "Valor do Frete", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Frete")]
        public decimal? VlFrete
        {
            get { return vlFrete; }
            set { SetPropertyValue(ref vlFrete, value, "VlFrete"); }
        }

        [Field(Name = "vl_seguro", Description = "Valor do seguro", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Seguro")]
        public decimal? VlSeguro
        {
            get { return vlSeguro; }
            set { SetPropertyValue(ref vlSeguro, value, "VlSeguro"); }
        }

        /// <summary>
        /// The name differs from the column: VlOutrasDespesas maps to vl_despesas_acessorias.
        /// </summary>
        [Field(Name = "vl_despesas_acessorias", Description = "Valor das despesas acessórias", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Outras despesas")]
        public decimal? VlOutrasDespesas
        {
            get { return vlOutrasDespesas; }
            set { SetPropertyValue(ref vlOutrasDespesas, value, "VlOutrasDespesas"); }
        }

        [Field(Name = "vl_desconto", Description = "Valor desconto", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Desconto")]
        public decimal? VlDesconto
        {
            get { return vlDesconto; }
            set { SetPropertyValue(ref vlDesconto, value, "VlDesconto"); }
        }

        /// <summary>
        /// The total of the vendor document, kept separate from VlNotaFiscal.
        /// </summary>
        [Field(Name = "vl_vendor", Description = "Valor total do documento vendor", Domain = typeof (DmValor))]
        [FieldView(DisplayText = "Vl.Vendor")]
        public decimal? VlVendor
        {
            get { return vlVendor; }
            set { SetPropertyValue(ref vlVendor, value, "VlVendor"); }
        }
    }
}
