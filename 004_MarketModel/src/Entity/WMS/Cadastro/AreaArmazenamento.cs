/*
 * Describes one storage area record: a code, a name, the owning depot and sector, and a picking
 * flag. Each property setter goes through SetPropertyValue with the property's own name. The Table
 * and Field attributes give the schema, table and column names, the key and not-null flags and the
 * domain types. FieldView supplies the labels shown on screen.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Search.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Armazena os dados das áreas do depósito. Áreas são subdivisões dos setores que agrupam um conjunto de posições.
    /// </summary>
    [Table("wms", "tb_area_armazenamento", "Área de armazenamento", false)]
    public class AreaArmazenamento : BaseDadoUsuarioDataHora
    {
        #region Propriedades

        private LookupDeposito deposito;
        /// <summary>
        /// Starts as an empty string rather than null, so reading Nome on a new instance yields
        /// empty text.
        /// </summary>
        private string nome = string.Empty;
        private int? codigo;
        private LookupSetor setor;
        private bool picking;

        /// <summary>
        /// This is the only key column and is flagged AutoIncrement. Its FieldView points searches
        /// on this field at ConsultaAreaArmazenamento.
        /// </summary>
        [Field(Name = "cd_area_armazenamento", Description = "Código da área de armazenamento do setor", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Área", DisplayTextImp="Área", TypeConsulta = typeof(ConsultaAreaArmazenamento))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref this.codigo, value, "Codigo"); }
        }

        [Field(Name = "nm_area_armazenamento", Description = "Nome da área de armazenamento", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Nm.Área", DisplayTextImp="Nm.Área")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref this.nome, value, "Nome"); }
        }

        /// <summary>
        /// Depot and sector are both required columns, held as lookup objects rather than raw
        /// codes.
        /// </summary>
        [Field(Name = "cd_deposito", Description = "Código do depósito", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depósito")]
        public LookupDeposito Deposito
        {
            get { return deposito; }
            set { SetPropertyValue<LookupDeposito>(ref this.deposito, value, "Deposito"); }
        }

        [Field(Name = "cd_setor", Description = "Código do setor", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Setor")]
        public LookupSetor Setor
        {
            get { return setor; }
            set { SetPropertyValue<LookupSetor>(ref this.setor, value, "Setor"); }
        }

        /// <summary>
        /// Not marked NotNull, unlike Nome, Deposito and Setor; as a bool field it is false until
        /// set.
        /// </summary>
        [Field(Name = "is_picking", Description = "Se a área se refere a uma área de picking..", Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Picking")]
        public bool Picking
        {
            get { return picking; }
            set { SetPropertyValue<bool>(ref this.picking, value, "Picking"); }
        }

        #endregion
    }
}
