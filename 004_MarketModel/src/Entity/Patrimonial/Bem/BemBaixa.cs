/*
 * Records the write-off of an asset acquisition control entry in tb_bem_baixa, with the invoice,
 * the reason for the write-off and its date. The control lookup is the only key. BemControle and
 * NotaFiscal go through SetPropertyValue, while Tipo and Data assign their fields directly.
 */
using System;
using System.Data.SqlClient;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Patrimonial.Bem;
using Market.Model.Lookup.Fiscal.NotaFiscal;

namespace Market.Model.Entity.Patrimonial.Bem
{
    [Table("patrimonial", "tb_bem_baixa", "Baixa do bem do ativo imobilizado")]
    public class BemBaixa : BaseDado
    {
        private LookupBemControle bemControle;
        private LookupNotaFiscal notaFiscal;
        private TipoBaixa tipo;
        private DateTime data;

        /// <summary>
        /// Stored as an int through DmInt, so the numbers 0 to 2 are what persist. Renumbering a
        /// member would change the meaning of rows already saved.
        /// </summary>
        public enum TipoBaixa
        {
            [Enum("Outras saídas de imobilizado")]
            Outras = 0,
            [Enum("Alienação ou transferência")]
            AlienacaoTransferencia = 1,
            [Enum("Perecimento, extravio ou deterioração")]
            PerecimentoExtravioDeterioracao = 2,
        }

        /// <summary>
        /// Only the control lookup is created here; NotaFiscal stays null until it is assigned.
        /// </summary>
        public BemBaixa()
        {
            bemControle = new LookupBemControle();
        }

        /// <summary>
        /// As the sole key, each control entry maps to at most one write-off row.
        /// </summary>
        [Field(Name = "cd_bem_controle", Description = "Controle de aquisição do bem", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Controle")]
        public LookupBemControle BemControle
        {
            get { return bemControle; }
            set { SetPropertyValue<LookupBemControle>(ref bemControle, value, "BemControle"); }
        }

        [Field(Name = "cd_nota_fiscal", Description = "Nota Fiscal da baixa", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Nota fiscal")]
        public LookupNotaFiscal NotaFiscal
        {
            get { return notaFiscal; }
            set { SetPropertyValue<LookupNotaFiscal>(ref notaFiscal, value, "NotaFiscal"); }
        }

        [Field(Name = "tp_baixa", Description = "Tipo da baixa", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoBaixa Tipo
        {
            // Defaults to Outras (0) when the type is never set.
            get { return tipo; }
            set { tipo = value; }
        }

        [Field(Name = "dt_baixa", Description = "Data da baixa", NotNull = true, Domain = typeof(DmData))]
        [FieldView(DisplayText = "Data")]
        public DateTime Data
        {
            // Defaults to DateTime.MinValue when the date is never set.
            get { return data; }
            set { data = value; }
        }
    }
}
