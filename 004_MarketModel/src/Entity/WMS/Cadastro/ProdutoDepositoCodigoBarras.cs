/*
 * Holds one barcode of a deposit product, attached to its parent ProdutoDeposito through the
 * FieldMaster property. The barcode text is the key column and must not be null. A flag tells
 * whether the code belongs to a box or package, and the recording user is an optional code. Every
 * setter goes through SetPropertyValue with the property name as a string literal, so a rename
 * must also update that string.
 */
using Market.Lib.Persistence.Database.Map;
using System;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Código de barras de um produto do deposito
    /// </summary>
    public class ProdutoDepositoCodigoBarras : BaseDado
    {
        private ProdutoDeposito produtoDeposito;
        /// <summary>
        /// Starts as an empty string rather than null, in line with the NotNull mapping of the
        /// barcode column.
        /// </summary>
        private string codigoBarras = string.Empty;
        /// <summary>
        /// False by default, so a new barcode is not treated as a box code until the flag is set.
        /// </summary>
        private bool caixa = false;
        /// <summary>
        /// Nullable, unlike the other two columns, and its mapping sets no NotNull flag.
        /// </summary>
        private Nullable<Int32> codigoUsuarioGravacao;

        [FieldMaster]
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

        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_codbarra", Description = "Código de barras do produto", IsPK = true, Domain = typeof(DmCdBarras), NotNull = true)]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Cd.Barras")]
        public string CodigoBarras
        {
            get
            {
                return this.codigoBarras;
            }
            set
            {
                SetPropertyValue<string>(ref this.codigoBarras, value, "CodigoBarras");
            }
        }

        [Market.Lib.Persistence.Database.Map.Field(Name = "is_caixa", Description = "Indica se o código de barras se refere a uma caixa/embalagem", Domain = typeof(DmBoolean), NotNull = true)]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "É Caixa?")]
        public bool Caixa
        {
            get
            {
                return this.caixa;
            }
            set
            {
                SetPropertyValue<bool>(ref this.caixa, value, "Caixa");
            }
        }

        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_usuario_gravacao", Description = "Código do usuário que gravou o registro", Domain = typeof(DmCodigo))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Usu.Inclusão")]
        public Nullable<Int32> CodigoUsuarioGravacao
        {
            get
            {
                return this.codigoUsuarioGravacao;
            }
            set
            {
                SetPropertyValue<Nullable<Int32>>(ref this.codigoUsuarioGravacao, value, "CodigoUsuarioGravacao");
            }
        }

    }
}
