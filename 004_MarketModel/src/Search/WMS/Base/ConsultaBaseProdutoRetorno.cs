/*
 * Declares the shared product columns that WMS query results inherit: product code, name, barcode,
 * packaging type and sizes, flags and unit quantity, each mapped to a column through the Field
 * attribute. DsQtdEmbalagem is the one derived member. It passes the unit quantity, packaging
 * flag, packaging size and derived flag to DecimalHelper.DsQtdCX to get the box-quantity text.
 */
using Market.Model.Entity.Sistema;
using Market.Lib;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Base
{
    public abstract class ConsultaBaseProdutoRetorno : BaseDado
    {
        [Field(Name = "nr_produto", Domain = typeof (DmCodigo))]
        [FieldView(DisplayText = "Produto")]
        public int CdProdutoDeposito { get; set; }

        [Field(Name = "nm_produto", Domain = typeof (DmNome))]
        [FieldView(DisplayText = "Nm.Produto")]
        public string Nome { get; set; }

        [Field(Name = "cd_barra", Domain = typeof (DmVarchar15))]
        [FieldView(DisplayText = "Cd.Barra")]
        public string CdBarra { get; set; }

        [Field(Name = "tp_embalagem", Domain = typeof (DmChar))]
        [FieldView(DisplayText = "TE")]
        public string TE { get; set; }

        [Field(Name = "qt_embalagem", Domain = typeof (DmInt))]
        [FieldView(DisplayText = "QE")]
        public int QE { get; set; }

        [Field(Name = "qt_display", Domain = typeof (DmInt))]
        [FieldView(DisplayText = "QD")]
        public int QD { get; set; }

        [Field(Name = "qt_palete", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "QP")]
        public int QP { get; set; }

        /// <summary>
        /// is_embalagem and is_derivado carry no FieldView display text, unlike the other mapped
        /// columns, and both feed DsQtdEmbalagem.
        /// </summary>
        [Field(Name = "is_embalagem", Domain = typeof (DmBooleano))]
        public bool Embalagem { get; set; }

        [Field(Name = "is_derivado", Domain = typeof (DmBooleano))]
        public bool Derivado { get; set; }

        [Field(Name = "qt_unitario", Domain = typeof (DmQtd))]
        [FieldView(DisplayText = "Qtd.UN")]
        public decimal QtdUnitario { get; set; }

        /// <summary>
        /// This value is computed on every read and has no Field attribute, so no column maps to
        /// it. Its text is right-aligned.
        /// </summary>
        [FieldView(DisplayText = "Qtd.CX", DisplayTextAlign = FieldDisplayTextAlign.Right,
            Domain = typeof(DmVarchar50))]
        public string DsQtdEmbalagem
        {
            get { return DecimalHelper.DsQtdCX(QtdUnitario, Embalagem, QE, Derivado); }
        }
    }
}
