/*
 * Analytic stock-by-expiry row. Besides its mapped columns, it derives the pallet and box holding
 * the stock from the position and its parent position. It also derives the critical and dangerous
 * expiry-day thresholds and a printable cell address. Of these derived values, only
 * NrDiasValidadeCritica is also a mapped column. CdPalete, CdCaixa, NrDiasValidadePerigosa and
 * DsEndereco are read-only and recomputed on each get.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Search.WMS.Saldo
{
    public class ConsultaSaldoValidadeDepositoAnaliticoRetorno : Market.Model.Search.WMS.Saldo.ConsultaSaldoValidadeDepositoRetorno
    {
        /// <summary>
        /// Raw critical-days value exactly as set; zero or negative means the default applies.
        /// </summary>
        private int nrDiasValidadeCritica;
        /// <summary>
        /// Fallback threshold in days, which NrDiasValidadeCritica uses when no positive value was
        /// set.
        /// </summary>
        private const int NR_DIAS_VALIDADE_CRITICA_PADRAO = 20;

        [Field(Name = "tp_situacao", Description = "Situação da posição no depósito. Exemplo: Pode estar depositado ou no processo de separação.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Situação")]
        public SituacaoPosicaoDeposito Situacao { get; set; }

        [Field(Name = "cd_posicao_deposito", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Posição depósito")]
        public long? CdPosicaoDeposito { get; set; }

        [Field(Name = "tp_posicao_deposito", Description = "Tipo da posição no depósito", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo posição")]
        public Market.Model.Entity.WMS.Cadastro.TipoPosicaoDeposito Tipo { get; set; }

        [Field(Name = "cd_posicao_deposito_superior", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Posição depósito Superior")]
        public long? CdPosicaoDepositoSuperior { get; set; }

        [Field(Name = "tp_posicao_deposito_superior", Description = "Tipo da posição superior", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo posição superior")]
        public Market.Model.Entity.WMS.Cadastro.TipoPosicaoDeposito TipoSuperior { get; set; }

        /// <summary>
        /// Checks the position's own type first, then the parent's. A box position 7001 whose
        /// parent is pallet 500 gives 500, and a pallet position 500 gives 500 itself. If neither
        /// type is Palete, the result is null.
        /// </summary>
        [FieldView(DisplayText = "Palete", Description = "Código do palete que o produto está armazenado.")]
        public long? CdPalete
        {
            get
            {
                long? d = null;

                if (this.Tipo == TipoPosicaoDeposito.Palete)
                {
                    d = this.CdPosicaoDeposito;
                }
                else if (this.TipoSuperior == TipoPosicaoDeposito.Palete)
                {
                    d = this.CdPosicaoDepositoSuperior;
                }

                return d;
            }
        }

        /// <summary>
        /// Applies the same rule for boxes. Tipo Caixa returns CdPosicaoDeposito, TipoSuperior
        /// Caixa returns the parent code, and otherwise the result is null. A box row under a
        /// pallet therefore yields both a pallet and a box.
        /// </summary>
        [FieldView(DisplayText = "Caixa", Description = "Código da caixa que o produto está armazenado.")]
        public long? CdCaixa
        {
            get
            {
                long? d = null;

                if (this.Tipo == TipoPosicaoDeposito.Caixa)
                {
                    d = this.CdPosicaoDeposito;
                }
                else if (this.TipoSuperior == TipoPosicaoDeposito.Caixa)
                {
                    d = this.CdPosicaoDepositoSuperior;
                }

                return d;
            }
        }


        [Field(Name = "nr_rua", Description = "Número da rua. De 1 a 99.", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public short? Rua { get; set; }

        [Field(Name = "tp_lado", Description = "Lado na rua do depósito.", Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito? Lado { get; set; }

        [Field(Name = "nr_nivel", Description = "Nível da célula. De 1 a 9.", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public short? Nivel { get; set; }

        [Field(Name = "nr_coluna", Description = "Número da coluna. De 1 a 99.", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public short? Coluna { get; set; }

        [Field(Name = "dh_suspeito", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Saldo Suspeito", DisplayTextImp = "Suspeito")]
        public DateTime? DtSaldoSuspeito { get; set; }



        /// <summary>
        /// The getter falls back to 20 when the stored value is 0 (also its value before any set)
        /// or negative. For example, 0 gives 20, 15 gives 15 and -3 gives 20. The setter stores the
        /// raw value, so reading it back can differ from what was written.
        /// </summary>
        [Field(Name = "nr_dias_validade_critica", Description = "Número de dias para  considerar o prazo de validade do produto crítica", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Dias Val.Crítica")]
        public int NrDiasValidadeCritica
        {
            get
            {
                return this.nrDiasValidadeCritica > 0 ? this.nrDiasValidadeCritica : ConsultaSaldoValidadeDepositoAnaliticoRetorno.NR_DIAS_VALIDADE_CRITICA_PADRAO;
            }
            set
            {
                this.nrDiasValidadeCritica = value;
            }
        }

        /// <summary>
        /// Three times the effective critical days, so it follows the fallback: the default of 20
        /// gives 60, and 15 gives 45.
        /// </summary>
        [FieldView(DisplayText = "Dias Val.Perigosa")]
        public int NrDiasValidadePerigosa
        {
            get
            {
                return this.NrDiasValidadeCritica * 3;
            }
        }

        /// <summary>
        /// Returns an address only when street, side, level and column all have values; if any part
        /// is missing, the result is an empty string.
        /// </summary>
        [FieldView(DisplayText = "Endereço", Domain = typeof(DmVarchar20))]
        public string DsEndereco
        {
            get
            {
                if (this.Rua.HasValue && this.Lado.HasValue && this.Nivel.HasValue && this.Coluna.HasValue)
                {
                    return Celula.GetDescricaoEndereco(this.Rua.Value, this.Lado.Value, this.Nivel.Value, this.Coluna.Value);
                }

                return string.Empty;
            }
        }

    }
}
