/*
 * Describes one row of a pending-pallet search: pallet code, check digit, unit and box quantities,
 * and load. Each of these maps to a column through Field attributes. A computed barcode is added
 * for display. Being abstract, the class is used only through subclasses that add further columns.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Model.Search.WMS.Base
{
    public abstract class ConsultaBasePaletePendenteRetorno : BaseDado
    {
        [Field(
            Name = "cd_palete",
            Domain = typeof(DmBigInt)
        )]
        [FieldView(DisplayText = "Palete")]
        public long CdPalete { get; set; }

        [Field(
            Name = "nr_digito_verificador",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Díg")]
        public short Digito { get; set; }

        [FieldView(DisplayText = "Cd.Barra PL", Domain = typeof(DmVarchar15))]
        public string CdBarra
        {
            get
            {
                // This is plain concatenation with no padding: CdPalete 1234 and Digito 5 give
                // "12345", so the barcode length follows the number of digits in the pallet code.
                return CdPalete.ToString() + Digito.ToString();
            }
        }

        [Field(
           Name = "qt_unidades",
           Domain = typeof(DmQtd)
        )]
        [FieldView(DisplayText = "Qt.Un", DisplayFormat = "###,###")]
        public decimal QtdUnidades { get; set; }

        [Field(
           Name = "qt_caixas",
           Domain = typeof(DmQtd)
        )]
        [FieldView(DisplayText = "Qt.Cx.Dep", DisplayFormat = "###,###")]
        public decimal QtdCaixasDeposito { get; set; }

        [Field(
            Name = "cd_carga",
            Domain = typeof(DmInt)
        )]
        [FieldView(DisplayText = "Carga")]
        public int CdCarga { get; set; }
    }
}
