/*
 * Links a depot to one storage type it accepts, in wms.tb_deposito_tipo_armazenamento. The depot
 * and the type together form the composite key, so each pair is stored once. The rows make up the
 * TiposArmazenamento detail of Deposito.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;


namespace Market.Model.Entity.WMS.Cadastro
{
    [Table("wms", "tb_deposito_tipo_armazenamento", "Tipos de armazenamento do depósito")]
    public class DepositoTipoArmazenamento : BaseDadoUsuarioDataHora
    {
        private Deposito deposito;
        private LookupTipoArmazenamento tipoArmazenamento;

        
        /// <summary>
        /// Holds the owning Deposito object and is mapped to the cd_deposito column; with no
        /// FieldView it is not shown as a column of the detail.
        /// </summary>
        [Field(Name = "cd_deposito", Description = "Depósito", IsPK = true, Domain = typeof(DmCodigo))]
        public Deposito Deposito
        {
            get
            {
                return deposito;
            }
            set
            {
                SetPropertyValue<Deposito>(ref deposito, value, "Deposito");
            }
        }

        [Field(Name = "cd_tipo_armazenamento", Description = "Tipo de armazenamento do depósito", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Tp.Armzto")]
        public LookupTipoArmazenamento TipoArmazenamento
        {
            get
            {
                return tipoArmazenamento;
            }
            set
            {
                SetPropertyValue<LookupTipoArmazenamento>(ref tipoArmazenamento, value, "TipoArmazenamento");
            }
        }
    }
}
