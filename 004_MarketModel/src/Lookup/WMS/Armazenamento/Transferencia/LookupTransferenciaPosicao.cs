/*
 * Maps wms.tb_transferencia_posicao to a lookup that holds the key and the transfer type, shows
 * the type's display text, and names no search type.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Entity.WMS.Armazenamento.Transferencia;

namespace Market.Model.Lookup.WMS.Armazenamento.Transferencia
{
    [Table("wms", "tb_transferencia_posicao", "Transferências de posições no depósito")]
    public class LookupTransferenciaPosicao : BaseLookupObj<TransferenciaPosicao>
    {
        //=========================================================
        //*** A PARTIR DAQUI INICIAM OS ATRIBUTOS DE LookupTransferenciaPosicao
        //=========================================================

        private int? codigo;
        [Field(Name = "cd_transferencia_posicao", IsPK = true, Domain = typeof(DmCodigo))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Typed as the TipoTransferenciaPosicao enum but mapped to a DmSmallInt column.
        /// </summary>
        private TipoTransferenciaPosicao tipo;
        [Field(Name = "tp_transferencia", Domain = typeof(DmSmallInt))]
        public TipoTransferenciaPosicao Tipo
        {
            get { return tipo; }
            set { SetPropertyValue<TipoTransferenciaPosicao>(ref tipo, value, "Tipo"); }
        }

        /// <summary>
        /// Reads the backing field and passes it to EnumHelper.GetDisplayText, so the text depends
        /// only on the type, never on Codigo.
        /// </summary>
        protected override string getDsLookup()
        {
            return EnumHelper.GetDisplayText(tipo);
        }

        protected override System.Type getTipoConsulta()
        {
            // Null means no Consulta class is linked to this lookup.
            return null;
        }
    }
}
