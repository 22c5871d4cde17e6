/*
 * Maps an entry row of movimento.tb_entrada that identifies a receipt by store, supplier and
 * invoice data, and is searched through ConsultaEntrada. Store and supplier are held as nested
 * lookup objects mapped to the cd_loja and cd_base_fornecedor columns. getDsLookup joins their
 * values with the invoice number into the text shown for the lookup. Only the description and the
 * search type are overridden, so clearing, the value text and SetLookup are inherited from
 * BaseLookupObj.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.Entrada;
using Market.Model.Search.Estoque.Entrada;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.Cadastro;
using System;

namespace Market.Model.Lookup.Estoque.Entrada
{
    [Table("movimento", "tb_entrada", "Entrada")]
   public class LookupEntrada : BaseLookupObj<Market.Model.Entity.Estoque.Entrada.Entrada>
    {
        private int? codigo;
        [Field(Name = "cd_entrada", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Entrada")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Nested store lookup rather than a plain code. getDsLookup reads its Numero.
        /// </summary>
        private LookupCdLoja loja;
        [Field(Name = "cd_loja", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Loja")]
        public LookupCdLoja Loja
        {
            get { return loja; }
            set { SetPropertyValue<LookupCdLoja>(ref loja, value, "Loja"); }
        }

        /// <summary>
        /// Nested supplier lookup. getDsLookup reads its Codigo and Nome.
        /// </summary>
        private LookupFornecedor fornecedor;
        [Field(Name = "cd_base_fornecedor", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Fornecedor")]
        public LookupFornecedor Fornecedor
        {
            get { return fornecedor; }
            set { SetPropertyValue<LookupFornecedor>(ref fornecedor, value, "Fornecedor"); }
        }

        private int? notaFiscal;
        [Field(Name = "nr_nota_fiscal", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Nr.Nota fiscal")]
        public int? NotaFiscal
        {
            get { return notaFiscal; }
            set { SetPropertyValue<int?>(ref notaFiscal, value, "NotaFiscal"); }
        }

        private string serie;
        [Field(Name = "nr_serie_nota_fiscal", Domain = typeof(DmChar3))]
        [FieldView(DisplayText="Série")]
        public string Serie
        {
            get { return serie; }
            set { SetPropertyValue<string>(ref serie, value, "Serie"); }
        }

        private DateTime? dataEmissao;
        [Field(Name = "dt_nota_fiscal", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Emissão")]
        public DateTime? DataEmissao
        {
            get { return dataEmissao; }
            set { SetPropertyValue<DateTime?>(ref dataEmissao, value, "DataEmissao"); }
        }

        private string modelo;
        [Field(Name = "nr_modelo", Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Modelo")]
        public string Modelo
        {
            get { return modelo; }
            set { SetPropertyValue<string>(ref modelo, value, "Modelo"); }
        }

        private string chaveAcesso;
        [Field(Name = "ds_chave_acesso", Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Chave acesso")]
        public string ChaveAcesso
        {
            get { return chaveAcesso; }
            set { SetPropertyValue<string>(ref chaveAcesso, value, "ChaveAcesso"); }
        }

        protected override string getDsLookup()
        {
            // With no supplier there is nothing to describe, so the text is empty instead of
            // failing on Fornecedor.Codigo.
            if (Fornecedor == null)
                return string.Empty;
            // Supplier 12 named "Alfa", invoice 345 and store 2 give "12-Alfa NF: 345LJ: 2". No
            // space separates the invoice number from "LJ:", and a null NotaFiscal leaves that
            // number blank.
            return Fornecedor.Codigo.ToString() + "-" + Fornecedor.Nome + " NF: " + NotaFiscal.ToString() + "LJ: " + Loja.Numero.ToString();
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaEntrada);
        }
    }
}
