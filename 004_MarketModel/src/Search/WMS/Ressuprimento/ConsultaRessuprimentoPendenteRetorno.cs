/*
 * Result row for ConsultaRessuprimentoPendente. It holds the pallet, its cell coordinates, the
 * replenishment type, the date and the operator code. It also has two computed display values that
 * carry no Field attribute.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Ressuprimento;

namespace Market.Model.Search.WMS.Ressuprimento
{
    public class ConsultaRessuprimentoPendenteRetorno : BaseDado
    {

        [Field(Name = "cd_palete", Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "PL")]
        public long CdPalete { get; set; }

        [Field(Name = "nr_rua", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public short? Rua { get; set; }

        [Field(Name = "tp_lado", Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito? Lado { get; set; }

        [Field(Name = "nr_nivel", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public short? Nivel { get; set; }

        [Field(Name = "nr_coluna", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public short? Coluna { get; set; }

        /// <summary>
        /// Celula.GetDescricaoEndereco builds the address only when rua, lado, nível and coluna all
        /// have values. If any one of them is null, the result is an empty string, never a partial
        /// address.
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

        [Field(Name = "tp_ressuprimento", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoRessuprimento Tipo { get; set; }

        /// <summary>
        /// Returns "T" for TransferirPalete and "B" for every other TipoRessuprimento value,
        /// including values the enum does not name.
        /// </summary>
        [FieldView(DisplayText = "Tp")]
        public string DsTipoReduzido
        {
            get
            {
                return this.Tipo == TipoRessuprimento.TransferirPalete ? "T" : "B";
            }
        }


        [Field(Name = "cd_usuario_deposito_ressuprimento", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "OP")]
        public int CdUsuarioDepositoRessuprimento { get; set; }

        [Field(Name = "dt_ressuprimento", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Data")]
        public DateTime Data { get; set; }



    }
}
