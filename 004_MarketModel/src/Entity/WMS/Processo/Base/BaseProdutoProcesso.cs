/*
 * Keeps a product's process quantity as one stored unit count, Saldo, and derives the screen
 * values from it: QtUnitario in units and QtEmbalagem in packages, converting by QE when TipoUC is
 * Embalagem. Each derived setter writes Saldo and then notifies both derived names, so editing one
 * refreshes the other.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Lib.Functions;

namespace Market.Model.Entity.WMS.Processo.Base
{
    public class BaseProdutoProcesso : BaseDado
    {
        private int? cdProdutoDeposito;
        /// <summary>
        /// Units per package. It starts at 1, and a value of 0 or below turns off the package
        /// conversion.
        /// </summary>
        private int qe = 1;

        private decimal saldo;
        private TipoUnidadeCompra tipoUC;

        private bool substituir;

        [Field(Name = "nr_produto", Description = "Número do produto.", IsPK = true, NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Produto")]
        public int? CdProdutoDeposito
        {
            get { return cdProdutoDeposito; }
            set { SetPropertyValue<int?>(ref this.cdProdutoDeposito, value, "CdProdutoDeposito"); }
        }

        [Field(Name = "tp_uc", NotNull = true, Domain = typeof(DmInt))]
        public TipoUnidadeCompra TipoUC
        {
            get { return tipoUC; }
            set { SetPropertyValue<TipoUnidadeCompra>(ref this.tipoUC, value, "TipoUC"); }
        }

        [Field(Name = "qt_embalagem", Description = "Quantidade de unidades de venda na embalagem do fabricante.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "QE")]
        public int QE
        {
            get { return qe; }
            set
            {
                SetPropertyValue<int>(ref this.qe, value, "QE");
            }
        }

        /// <summary>
        /// A plain auto-property, so it does not go through SetPropertyValue like the other
        /// members.
        /// </summary>
        [Field(Name = "is_derivado", Domain = typeof(DmBooleano))]
        public bool Derivado { get; set; }

        [Field(Name = "qt_unitario", Description = "Quantidade unitária do saldo", NotNull = true, Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qt.Unitária")]
        public decimal Saldo
        {
            get { return saldo; }
            set 
            { 
                SetPropertyValue<decimal>(ref this.saldo, value, "Saldo"); 
            }
        }

        [FieldView(DisplayText = "Qt.Unidades", Domain = typeof(DmQtd), Required=true)]
        public decimal? QtUnitario
        {
            get
            {
                // Zero is shown as empty: Saldo 0 gives null, and any other Saldo is returned as
                // is.
                return Saldo == decimal.Zero ? new decimal?() : Saldo;
            }
            set
            {
                Saldo = value ?? decimal.Zero;
                NotifyPropertyChanged(Reflection.GetMemberName(() => QtEmbalagem));
                NotifyPropertyChanged(Reflection.GetMemberName(() => QtUnitario));
            }
        }

        [FieldView(DisplayText = "Qt.Embalagem", Domain = typeof(DmQtd))]
        public int? QtEmbalagem
        {
            get
            {
                int? ret = Convert.ToInt32(Saldo);

                if (TipoUC == TipoUnidadeCompra.Embalagem && QE > 0)
                {
                    // Packages are counted from units, and Convert.ToInt32 rounds halves to even.
                    // For example, Saldo 30 with QE 12 gives 30/12 = 2.5, which becomes 2.
                    ret = Convert.ToInt32(QtUnitario / (decimal)QE);
                }

                // Null when the count is 0 or when fewer units than one package are held, e.g.
                // Saldo 8 with QE 12.
                return ret == 0 || QtUnitario < (decimal)QE ? new int?() : ret;
            }

            set
            {
                Saldo = (decimal)(value ?? 0);
                if (TipoUC == TipoUnidadeCompra.Embalagem && QE > 0)
                {
                    // The entry is stored back in units, e.g. 3 packages with QE 12 set Saldo to
                    // 36.
                    Saldo = Convert.ToInt32(Saldo * (decimal)QE);
                }
                NotifyPropertyChanged(Reflection.GetMemberName(() => QtEmbalagem));
                NotifyPropertyChanged(Reflection.GetMemberName(() => QtUnitario));
            }
        }

        [FieldView(DisplayText = "Qtd.CX", DisplayTextImp = "Qt.Cx", DisplayTextAlign = FieldDisplayTextAlign.Right, Domain = typeof(DmVarchar100))]
        public string DsQtdEmbalagem
        {
            get
            {
                // The flag passed to DsQtdCX is true for package-type products and for unit-type
                // ones with more than one unit per package.
                return DecimalHelper.DsQtdCX(this.QtUnitario, this.TipoUC == TipoUnidadeCompra.Embalagem || (this.TipoUC == TipoUnidadeCompra.Unitario && this.QE > 1), this.QE, this.Derivado);
            }
        }

        /// <summary>
        /// Carries no Field or FieldView attribute, unlike the mapped members above.
        /// </summary>
        public bool Substituir
        {
            get { return substituir; }
            set { SetPropertyValue<bool>(ref this.substituir, value, "Substituir"); }
        }
    }
}
