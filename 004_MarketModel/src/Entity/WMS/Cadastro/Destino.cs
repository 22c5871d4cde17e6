/*
 * Maps destinations for outgoing depot goods to wms.vw_destino, with an extra true flag on the
 * Table attribute. It derives from BaseDado, not BaseDadoUsuarioDataHora, so it carries no audit
 * columns. Its three fields have no NotNull and no Description.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    [Table("wms", "vw_destino", "Destino das saídas do depósito", true)]
    public class Destino : BaseDado
    {
        private int? codigo;
        private string descricao = string.Empty;
        private string nome = string.Empty;

        /// <summary>
        /// Keyed by cd_base_destino; Nome and Descricao start as empty strings, so reads give ""
        /// instead of null until a value is loaded.
        /// </summary>
        [Field(Name = "cd_base_destino", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Código")]
        public int? Codigo
        {
            get
            {
                return codigo;
            }
            set
            {
                SetPropertyValue<int?>(ref codigo, value, "Codigo");
            }
        }


        [Field(Name = "nm_base_destino", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nome")]
        public string Nome
        {
            get
            {
                return nome;
            }
            set
            {
                SetPropertyValue<string>(ref nome, value, "Nome");
            }
        }

        [Field(Name = "ds_base_destino", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Descrição")]
        public string Descricao
        {
            get
            {
                return descricao;
            }
            set
            {
                SetPropertyValue<string>(ref descricao, value, "Descricao");
            }
        }

    }
}
