/*
 * Stock-by-expiry result row built on ConsultaProdutoDepositoRetorno. It adds depot name,
 * packaging flag, expiry date, supplier lot and unit quantity, plus a computed quantity-in-boxes
 * text.
 */
using System;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.WMS.Saldo
{
    public class ConsultaSaldoValidadeDepositoRetorno : Market.Model.Search.WMS.Cadastro.ConsultaProdutoDepositoRetorno
    {

        [Field(Name = "nm_deposito", Description = "Nome do depósito", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Depósito")]
        public string NmDeposito { get; set; }

        /// <summary>
        /// Mapped to a column but, unlike the other properties here, has no FieldView;
        /// DsQtdEmbalagem reads it.
        /// </summary>
        [Field(Name = "is_embalagem", Domain = typeof(DmBooleano))]
        public bool Embalagem { get; set; }

        [Field(Name = "dt_validade", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Validade", DisplayTextImp = "Val.")]
        public DateTime? DtValidade { get; set; }

        [Field(Name = "nr_lote_fornecedor", Domain = typeof(DmVarchar30))]
        [FieldView(DisplayText = "Lote")]
        public string LoteFornecedor { get; set; }

        [Field(Name = "qt_unitario", Domain = typeof(DmQtd))]
        [FieldView(DisplayText = "Qtd.UN", DisplayTextImp = "Qt.Un")]
        public decimal QtdUnitario { get; set; }

        /// <summary>
        /// Recomputed on each read by DecimalHelper.DsQtdCX from QtdUnitario, Embalagem and the
        /// inherited QE, with false as the last argument. It has no Field attribute and is
        /// right-aligned in the view.
        /// </summary>
        [FieldView(DisplayText = "Qtd.CX", DisplayTextImp = "Qt.Cx", DisplayTextAlign = FieldDisplayTextAlign.Right, Domain = typeof(DmVarchar50))]
        public string DsQtdEmbalagem
        {
            get
            {
                return Market.Lib.Functions.DecimalHelper.DsQtdCX(this.QtdUnitario, this.Embalagem, this.QE, false);
            }
        }


    }
}
