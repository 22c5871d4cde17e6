/*
 * Defines an inbound load, CargaEntrada, a Carga stored in wms.tb_carga, together with its detail
 * rows, CargaEntradaNF, stored in wms.tb_carga_entrada. Each detail row links the load to one
 * entry through cd_entrada. The load holds these rows in its Entradas list, and each row points
 * back to the load through its FieldMaster property.
 */
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.Estoque.Entrada;

namespace Market.Model.Entity.WMS.Recebimento
{
    [Table("wms", "tb_carga", "Cargas de entrada", false)]

    public class CargaEntrada : Carga
    {
        /// <summary>
        /// Has no initializer, so Entradas is null until a list is assigned.
        /// </summary>
        private List<CargaEntradaNF> entradas;

        /// <summary>
        /// Fixed for this subtype: every CargaEntrada reports TipoCarga.Entrada.
        /// </summary>
        protected override TipoCarga getTipo()
        {
            return TipoCarga.Entrada;
        }

        [FieldDetail]
        [FieldView(DisplayText = "Entradas", Description = "Entradas vinculadas a carga")]
        public List<CargaEntradaNF> Entradas
        {
            get
            {
                return this.entradas;
            }

            set
            {
                this.SetPropertyValue(ref this.entradas, value, "Entradas");
            }
        }
    }

    [Table("wms", "tb_carga_entrada", "Entradas vinculadas a carga", false)]
    public class CargaEntradaNF : BaseDado
    {
        private CargaEntrada cargaEntrada;        
        private int? cdEntrada;        
        private LookupEntrada entrada;        

        [FieldMaster]
        public CargaEntrada CargaEntrada
        {
            get
            {
                return this.cargaEntrada;
            }
            
            set
            {
                this.SetPropertyValue(ref this.cargaEntrada, value, "CargaEntrada");
            }
        }

        /// <summary>
        /// Key of the detail row; the Entrada lookup below is resolved from it through
        /// ReferenceLookup.
        /// </summary>
        [Field(Name = "cd_entrada", IsPK = true, Domain = typeof(DmCodigo))]
        public int? CdEntrada
        {
            get
            {
                return this.cdEntrada;
            }

            set
            {
                this.SetPropertyValue(ref this.cdEntrada, value, "CdEntrada");
            }
        }

        [FieldView(ReferenceLookup = "CdEntrada", DisplayText = "Entrada", Description = "Entrada vinculada a carga", Domain = typeof(DmCodigo))]
        public LookupEntrada Entrada
        {
            get
            {
                return this.entrada;
            }
            
            set
            {
                this.SetPropertyValue(ref this.entrada, value, "Entrada");
            }
        }
    }
}
