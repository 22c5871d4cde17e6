/*
 * Links one load to one destination, with the loading order and a flag saying every item of that
 * destination was shipped. The key is the load code together with the destination column, both
 * flagged IsPK.
 */
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.WMS.Processo;


namespace Market.Model.Entity.WMS.Expedicao
{
    [Table("wms", "tb_carga_destino", "Registro de destino da carga", false)]
    public class DestinoCarga : BaseDado
    {
        /// <summary>
        /// The load code is kept as a plain nullable number, while the destination is held as a
        /// lookup object.
        /// </summary>
        private int? cdCarga;
        private LookupDestino destino;
        private short ordemEmbarque;
        private bool embarcado;

        [Field(Name = "cd_carga", Description = "Código da carga", IsPK = true, NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Carga")]
        public int? CdCarga
        {
            get { return cdCarga; }
            set { SetPropertyValue<int?>(ref this.cdCarga, value, "CdCarga"); }
        }

        [Field(Name = "cd_base_destino", Description = "Destino da carga", IsPK = true, Domain = typeof(DmCodigo))]
        public LookupDestino Destino
        {
            get { return destino; }
            set { SetPropertyValue<LookupDestino>(ref this.destino, value, "Destino"); }
        }

        /// <summary>
        /// Display-only value with no Field attribute. It returns the lookup's Descricao, or an
        /// empty string when no destination is set, so it never reads through a null.
        /// </summary>
        [FieldView(DisplayText = "Descrição")]
        public string DsDestino
        {
            get
            {
                if (Destino == null) return string.Empty;
                return Destino.Descricao;
            }
        }

        /// <summary>
        /// Short column for the sequence in which destinations are loaded; it is required and is 0
        /// on a new instance.
        /// </summary>
        [Field(Name = "nr_ordem_embarque", Description = "Ordem do embarque das mercadorias.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Ordem")]
        public short OrdemEmbarque
        {
            get { return ordemEmbarque; }
            set { SetPropertyValue<short>(ref this.ordemEmbarque, value, "OrdemEmbarque"); }
        }

        [Field(Name = "is_embarcado", Description = "Indica que todos os itens deste destino foram embarcados.", NotNull = true, Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Embarcado")]
        public bool Embarcado
        {
            get { return embarcado; }
            set { SetPropertyValue<bool>(ref this.embarcado, value, "Embarcado"); }
        }
    }
}
