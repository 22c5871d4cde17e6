/*
 * Abstract base for every addressable position in a warehouse, such as a pallet, holding the
 * shared persisted columns: auto-increment code, check digit, type, status, warehouse and an
 * optional parent position. CodigoBarra is built from the code and the digit. ComparaCodigoBarras
 * matches a scanned string against it while tolerating extra leading zeros, and Descricao exposes
 * it through the overridable getDescricao. Disponivel reads Situacao, so a subclass or caller
 * changes availability only by changing the status.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Cadastro
{
        /// <summary>
        /// Definição da tabela com a base de estoques
        /// </summary>
        public abstract class PosicaoDeposito : BaseDado
        {
                /// <summary>
                /// Código
                /// </summary>
                [Field(Name = "cd_posicao_deposito", Description = "Código da posição no depósito", IsPK = true, AutoIncrement = true, Domain = typeof(DmBigInt))]
                [FieldView(DisplayText = "Código")]
                public virtual long? Codigo
                {
                        // Marked as primary key with AutoIncrement. It is null on a new instance
                        // and is virtual, so a subclass may replace its accessors.
                        get { return codigo; }
                        set { SetPropertyValue<long?>(ref codigo, value, "Codigo"); }
                }
                private long? codigo;

                /// <summary>
                /// Dígito verificador
                /// </summary>
                [Field(Name = "nr_digito_verificador", Description = "Dígito verificador do código de barra da posição no estoque.", Domain = typeof(DmSmallInt))]
                [FieldView(DisplayText = "Dígito")]
                public short? Digito
                {
                        get { return digito; }
                        set { SetPropertyValue<short?>(ref digito, value, "Digito"); }
                }
                private short? digito;

                /// <summary>
                /// Descrição do objeto de acordo com o cadastro
                /// </summary>
                
                public string Descricao
                {
                        // Delegates to the virtual getDescricao, so a subclass can change the
                        // description without redefining this property.
                        get { return getDescricao(); }
                }
                [FieldView(DisplayText = "Cód.Barras", ReadOnly = true, Description = "Código de barra utilizado nas etiquetas do depósito.")]
                public string CodigoBarra
                {
                        // Concatenates the code and the digit as decimal text with no padding or
                        // separator: Codigo 1234 and Digito 5 give "12345". A null part becomes 0,
                        // so an unsaved position with both null yields "00".
                        get { return Codigo.GetValueOrDefault().ToString()+Digito.GetValueOrDefault().ToString(); }
                }

                /// <summary>
                /// Tipo
                /// </summary>
                [Field(Name = "tp_posicao_deposito", Description = "Tipo da posição no depósito", NotNull = true, Domain = typeof(DmSmallInt))]
                public TipoPosicaoDeposito Tipo
                {
                        get { return tipo; }
                        set { SetPropertyValue<TipoPosicaoDeposito>(ref tipo, value, "Tipo"); }
                }
                /// <summary>
                /// Defaults to Palete, so a subclass that is not a pallet must assign its own type.
                /// </summary>
                private TipoPosicaoDeposito tipo = TipoPosicaoDeposito.Palete;

                /// <summary>
                /// Situação
                /// </summary>
                [Field(Name = "tp_situacao", Description = "Situação da posição no depósito. Exemplo: Pode estar depositado ou no processo de separação.", NotNull = true, Domain = typeof(DmSmallInt))]
                [FieldView(DisplayText = "Situação")]
                public SituacaoPosicaoDeposito Situacao
                {
                        get { return situacao; }
                        set { SetPropertyValue<SituacaoPosicaoDeposito>(ref situacao, value, "Situacao"); }
                }
                /// <summary>
                /// Has no initializer, so it starts at the enum's zero value, whatever member that
                /// is.
                /// </summary>
                private SituacaoPosicaoDeposito situacao;

                /// <summary>
                /// Recebe o valor do objeto que faz parte do relacionamento com Deposito
                /// </summary>
                [Field(Name = "cd_deposito", Description = "Código do depósito", NotNull = true, Domain = typeof(DmCodigo))]
                [FieldView(DisplayText = "Depósito")]
                public LookupDeposito Deposito
                {
                        get { return deposito; }
                        set { SetPropertyValue<LookupDeposito>(ref deposito, value, "Deposito"); }
                }
                private LookupDeposito deposito;

                /// <summary>
                /// Recebe o valor do objeto que faz parte do relacionamento com o PosicaoDepositoSuperior
                /// </summary>
                [Field(Name = "cd_posicao_deposito_superior", Description = "Posição no depósito superior. Exemplo: Quando for uma Caixa a posição ela pode estar dentro de um Palete.", Domain = typeof(DmBigInt))]
                [FieldView(DisplayText = "Posição Superior")]
                public LookupPosicaoDeposito PosicaoDepositoSuperior
                {
                        // Points to the position that contains this one, such as a box inside a
                        // pallet. Null means it sits directly in the warehouse.
                        get { return posicaoDepositoSuperior; }
                        set { SetPropertyValue<LookupPosicaoDeposito>(ref posicaoDepositoSuperior, value, "PosicaoDepositoSuperior"); }
                }
                private LookupPosicaoDeposito posicaoDepositoSuperior;

                public bool Disponivel
                {
                        // True only while Situacao is Nenhum; any other status makes the position
                        // unavailable.
                        get { return Situacao == SituacaoPosicaoDeposito.Nenhum; }
                }

                private bool cheia;

                private bool situacaoBloqueada;

                protected virtual string getDescricao()
                {
                        // The default description is just the barcode. Palete does not override
                        // this.
                        return CodigoBarra;
                }

                public bool ComparaCodigoBarras(string codigoBarraComparar)
                {
                        // Left-pads CodigoBarra with '0' to the length of the given text and
                        // compares it exactly, then falls back to comparing it unpadded. With
                        // CodigoBarra "12345", the input "0000012345" matches through padding. If
                        // the input is shorter than the barcode, PadLeft leaves it unchanged and
                        // only an exact match succeeds. The comparison is ordinal and
                        // case-sensitive, and a null argument throws.
                        return codigoBarraComparar.Equals(
                                this.CodigoBarra.PadLeft(codigoBarraComparar.Length, Convert.ToChar("0"))
                                ) || codigoBarraComparar.Equals(this.CodigoBarra);
                }

                /// <summary>
                /// Construtor padrão
                /// </summary>
                protected PosicaoDeposito()
                {
                }
        }
}
