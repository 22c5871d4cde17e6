/*
 * Specialises Carga for outbound loads. It reports TipoCarga.Saida through getTipo and carries a
 * detail list of destinations.
 */
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Expedicao
{
    /// <summary>
    /// Classe que armazena os dados de uma carga de saída
    /// </summary>
    [Table("wms", "tb_carga", "Cargas de saída", false)]
    public class CargaSaida : Carga
    {
        private List<DestinoCarga> destinos;

        public CargaSaida()
            : base()
        {
            // Created empty so that Destinos can be read and added to on a new load without a null
            // check.
            this.destinos = new List<DestinoCarga>();
        }

        protected override TipoCarga getTipo()
        {
            return TipoCarga.Saida;
        }

        /// <summary>
        /// Marked FieldDetail and given no Field column mapping, unlike the scalar properties.
        /// </summary>
        [FieldDetail]
        [FieldView(DisplayText = "Destinos", Description="Destinos da carga")]
        public List<DestinoCarga> Destinos
        {
            get { return this.destinos; }
            set { SetPropertyValue<List<DestinoCarga>>(ref this.destinos, value, "Destinos"); }
        }
    }
}
