using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.Estoque.Produto;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Lib.Functions;

namespace Market.Model.Entity.WMS.Separacao
{
    #region Separar
    /// <summary>
    /// Entidade para separação de produtos, caixas e paletes para ressuprimentos 
    /// </summary>
    public abstract class Separar : BaseDado
    {
        #region Properties

        /// <summary>
        /// The parent separation record; it carries no Field attribute, so it is not mapped as a
        /// column of this entity.
        /// </summary>
        public Separacao Separacao { get; set; }

        /// <summary>
        /// Número do setor do depósito
        /// </summary>        
        [Field(Name = "cd_setor", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Cd.Setor")]
        public int CdSetor { get; set; }

        /// <summary>
        /// Ordem da rota separada
        /// </summary>        
        [Field(Name = "nr_ordem_rota", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Ordem")]
        public int OrdemRota { get; set; }

        /// <summary>
        /// Código ou número da célula do depósito
        /// </summary>        
        [Field(Name = "cd_celula", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Cd.Célula")]
        public long CdCelula { get; set; }

        /// <summary>
        /// Número da rua da célula do depósito
        /// </summary>       
        [Field(Name = "nr_rua", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public short Rua { get; set; }

        /// <summary>
        /// Lado da célula do depósito
        /// </summary>        
        [Field(Name = "tp_lado", Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito Lado { get; set; }

        /// <summary>
        /// Nível da célula do depósito
        /// </summary>
        [Field(Name = "nr_nivel", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public short Nivel { get; set; }

        /// <summary>
        /// Coluna da célula do depósito
        /// </summary>
        [Field(Name = "nr_coluna", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public short Coluna { get; set; }

        /// <summary>
        /// Código do operador do depósito
        /// </summary>        
        [Field(Name = "cd_usuario_deposito", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Cd.Operador do depósito")]
        public int CdUsuarioDeposito { get; set; }

        #endregion
    }
    #endregion

    #region SepararCaixa
    /// <summary>
    /// Separação de caixas
    /// </summary>
    public class SepararCaixa : Separar
    {
        #region Properties

        /// <summary>
        /// Caixa has no Field attribute, so only Palete below is read from or written to a column
        /// here.
        /// </summary>
        public Caixa Caixa { get; set; }

        /// <summary>
        /// Palete is mapped straight to the cd_palete column, even though the property type is a
        /// lookup and not a number.
        /// </summary>
        [Field(Name = "cd_palete", Domain = typeof(DmBigInt))]
        public LookupPalete Palete { get; set; }

        /// <summary>
        /// Código do palete separado para sair do recebimento comercial
        /// </summary>        
        public long CdPaleteSeparacao { get; set; }

        #endregion
    }
    #endregion

    #region SepararPalete
    /// <summary>
    /// Separação de paletes
    /// </summary>
    public class SepararPalete : Separar
    {
        #region Properties

        /// <summary>
        /// Unlike SepararCaixa, the pallet here has no Field attribute and no separate separation
        /// pallet code.
        /// </summary>
        public Palete Palete { get; set; }

        #endregion
    }
    #endregion

    #region SepararProduto
    /// <summary>
    /// Separação de produto
    /// </summary>
    public class SepararProduto : Separar
    {
        #region Variables

        /// <summary>
        /// Lote do fornecedor separado
        /// </summary>
        private string loteFornecedor = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Código, número e rua da localização do produto no depósito
        /// </summary> 
        public LookupPosicaoDeposito PosicaoDeposito { get; set; }

        /// <summary>
        /// QtEmbalagem, DsQtdEmbalagem and the QtEmbalagem setter all read Produto without a null
        /// check, so it must be loaded before they are used.
        /// </summary>
        public LookupNrProduto Produto { get; set; }

        /// <summary>
        /// Data de validade do produto a ser separado
        /// </summary>
        [Field(Name = "dt_validade", Domain = typeof(DmData))]
        public DateTime DtValidade { get; set; }

        /// <summary>
        /// Lote do fornecedor separado
        /// </summary>
        [Field(Name = "nr_lote_fornecedor", Domain = typeof(DmVarchar30))]
        public string LoteFornecedor
        {
            get
            {
                // The getter never returns null, so callers can compare or concatenate it without
                // a check, even after a null was assigned.
                return this.loteFornecedor ?? string.Empty;
            }

            set
            {
                this.loteFornecedor = value;
            }
        }

        /// <summary>
        /// Quantidade em embalagens do produto a ser separado
        /// </summary>
        [Field(Name = "qt_separar", Domain = typeof(DmQtd))]
        public decimal? Quantidade { get; set; }

        /// <summary>
        /// Qt unitária
        /// </summary>
        public decimal? QtUnitario
        {
            get
            {
                // A stored zero is shown as empty (null), so the grid shows a blank cell instead
                // of 0.
                return this.Quantidade == 0 ? null : this.Quantidade;
            }
            set
            {
                // A null input is stored as 0, so Quantidade is never left null after this setter
                // runs.
                this.Quantidade = value.GetValueOrDefault();


                // Both views are raised because QtEmbalagem is derived from the same Quantidade
                // field.
                NotifyPropertyChanged(Reflection.GetMemberName(() => this.QtEmbalagem));
                NotifyPropertyChanged(Reflection.GetMemberName(() => this.QtUnitario));
            }
        }

        /// <summary>
        /// Qt emb.
        /// </summary>
        public decimal? QtEmbalagem
        {
            get
            {
                decimal qtUnitario = this.Quantidade.GetValueOrDefault();
                // Quantidade is kept in units; for packaged products it is divided by QE, for
                // example 25 units with QE 12 give 2 packages. Convert.ToInt32 rounds to the
                // nearest integer, with ties going to the even number.
                if (this.Produto.TipoUC == TipoUnidadeCompra.Embalagem && this.Produto.QE > 0)
                    qtUnitario = Convert.ToInt32((this.QtUnitario) / Convert.ToDecimal(this.Produto.QE));

                // Zero shows as empty, which matches QtUnitario.
                if (qtUnitario == 0) return null;

                return qtUnitario;
            }
            set
            {
                // The value arrives in packages and is stored in units when the product is bought
                // by package.
                this.Quantidade = value.GetValueOrDefault();

                // For example 3 packages with QE 12 store 36. With QE 0 or a unit purchase type,
                // the value is stored as it was typed.
                if (this.Produto.TipoUC == TipoUnidadeCompra.Embalagem && this.Produto.QE > 0)
                    this.Quantidade = Convert.ToInt32((this.Quantidade) * Convert.ToDecimal(this.Produto.QE));

                // Both quantity views are refreshed because they share Quantidade.
                NotifyPropertyChanged(Reflection.GetMemberName(() => this.QtEmbalagem));
                NotifyPropertyChanged(Reflection.GetMemberName(() => this.QtUnitario));
            }
        }

        /// <summary>
        /// Validade no formato MM/yy
        /// </summary>
        public string Validade
        {
            get
            {
                // A default DateTime, with year 1, or the sentinel date for products without
                // expiry control, is shown as empty.
                if (this.DtValidade.Year < 1000 || this.DtValidade == Business.Entity.WMS.Recebimento.Enderecamento.BusinessSaldoDepositoEnderecar.DT_VALIDADE_SEM_CONTROLE)
                    return string.Empty;

                // For example 2025-03-10 gives "03/25". The check above keeps the year at four
                // digits so that Substring(2, 2) is safe.
                return string.Format("{0:00}", this.DtValidade.Month) + "/" + this.DtValidade.Year.ToString().Substring(2, 2);
            }
        }

        /// <summary>
        /// Descrição quantidade embalagem
        /// </summary>
        public string DsQtdEmbalagem
        {
            get
            {
                // The text is built from units, together with the package flag and QE of the
                // product.
                return DecimalHelper.DsQtdCX(this.QtUnitario, this.Produto.TipoUC == TipoUnidadeCompra.Embalagem, this.Produto.QE, this.Produto.Derivado);
            }
        }

        /// <summary>
        /// Same column as in SepararCaixa. CdPaleteSeparacao below has no mapping.
        /// </summary>
        [Field(Name = "cd_palete", Domain = typeof(DmBigInt))]
        public LookupPalete Palete { get; set; }

        /// <summary>
        /// Código do palete separado para sair do recebimento comercial
        /// </summary>        
        public long CdPaleteSeparacao { get; set; }

        #endregion
    }
    #endregion
}
