/*
 * Records one pallet placed on a load for a given destination, with the operator who added it.
 * Unlike DestinoCarga, it stores the load and the destination as plain codes under the same
 * cd_carga and cd_base_destino column names.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.WMS.Processo;
using Market.Model.Lookup.Sistema.Acesso;


namespace Market.Model.Entity.WMS.Expedicao
{
    public class DestinoCargaItem : BaseDado
    {
        private int? cdCarga;
        private int? cdDestino;
        private long? cdPalete;
        private int? cdUsuarioDeposito;

        [Field(Name = "cd_carga", Description = "Código da carga", IsPK = true, NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Carga")]
        public int? CdCarga
        {
            get { return cdCarga; }
            set { SetPropertyValue<int?>(ref this.cdCarga, value, "CdCarga"); }
        }

        /// <summary>
        /// Part of the key but, unlike cd_carga, not flagged NotNull.
        /// </summary>
        [Field(Name = "cd_base_destino", Description = "Destino da carga", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Destino")]
        public int? CdDestino
        {
            get { return cdDestino; }
            set { SetPropertyValue<int?>(ref this.cdDestino, value, "CdDestino"); }
        }

        /// <summary>
        /// Third key column: with load and destination it makes each pallet appear at most once per
        /// load destination.
        /// </summary>
        [Field(Name = "cd_palete", Description = "Palete da carga", IsPK=true, Domain = typeof(DmBigInt))]
        [FieldView(DisplayText = "Palete")]
        public long? CdPalete
        {
            get { return cdPalete; }
            set { SetPropertyValue<long?>(ref this.cdPalete, value, "CdPalete"); }
        }

        /// <summary>
        /// The column is required, but the property is a nullable int, so an unset value is null in
        /// memory.
        /// </summary>
        [Field(Name = "cd_usuario_deposito_expedicao", Description="Operador responsável por incluir o item", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "OP")]
        public int? CdUsuarioDeposito
        {
            get { return cdUsuarioDeposito; }
            set { SetPropertyValue<int?>(ref this.cdUsuarioDeposito, value, "CdUsuarioDeposito"); }
        }

    }
}
