/*
 * Extends the validity search row with a storage address split into street, side, level and
 * column. All four parts are nullable, and the address is shown as one text built by
 * Celula.GetDescricaoEndereco.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Search.WMS.Base
{
    public class ConsultaBaseProdutoEnderecoRetorno : ConsultaBaseProdutoValidadeRetorno
    {
        [Field(
             Name = "nr_rua",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Rua")]
        public short? Rua { get; set; }

        [Field(
            Name = "tp_lado",
            Domain = typeof(DmChar)
        )]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito? Lado { get; set; }

        [Field(
            Name = "nr_nivel",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Nível")]
        public short? Nivel { get; set; }

        [Field(
            Name = "nr_coluna",
            Domain = typeof(DmSmallInt)
        )]
        [FieldView(DisplayText = "Coluna")]
        public short? Coluna { get; set; }

        [FieldView(DisplayText = "Endereço", Domain = typeof(DmVarchar20))]
        public string DsEndereco
        {
            get
            {
                // The formatter receives non-null casts, so a single missing part, such as a null
                // Nivel, gives an empty address instead of a partial one.
                if (Rua == null || Lado == null || Nivel == null || Coluna == null)
                {
                    return string.Empty;
                }
                return Celula.GetDescricaoEndereco((short)Rua, (LadoRuaDeposito)Lado, (short)Nivel, (short)Coluna);
            }
        }
    }
}
