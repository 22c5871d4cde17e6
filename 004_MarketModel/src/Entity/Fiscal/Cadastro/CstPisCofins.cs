/*
 * Maps a PIS/COFINS tax situation code to tb_cst_pis_cofins. The code is the combo value, code
 * plus description is the combo text, and each row also has a type and a presumed-credit flag.
 */
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Fiscal.Cadastro
{
    [Table("produto", "tb_cst_pis_cofins", "CST PIS/COFINS")]
    public class CSTPISCOFINS : BaseDado
    {
        private string cst = string.Empty;
        private string descricao = string.Empty;
        private TipoCSTPISCOFINS tipo;
        private bool isPresumido;

        [Field(Name = "nr_cst_pis_cofins", Description = "CST PIS/COFINS", IsPK = true, Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "CST")]
        [ComboList(TitleColumn = "CST", IsValueMember = true)]
        public string CST
        {
            get { return cst; }
            set { SetPropertyValue(ref cst, value, "CST"); }
        }

        [Field(Name = "ds_cst_pis_cofins", Description = "Descrição do PIS/COFINS", NotNull = true, Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Descrição")]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// Reads the code through the CST property but the description from the field. Both start
        /// empty, so a new instance gives " - ", and CST "50" with description "X" gives "50 - X".
        /// </summary>
        [ComboList(TitleColumn = "Descrição", IsDisplayMember = true)]
        public string DescricaoCompleta
        {
            get { return CST + " - " + descricao; }
        }

        /// <summary>
        /// An enum held in a column with a two-character domain.
        /// </summary>
        [Field(Name = "tp_pis_cofins", Description = "Tipo do PIS/COFINS", NotNull = true, Domain = typeof(DmChar2))]
        [FieldView(DisplayText = "Tipo")]
        public TipoCSTPISCOFINS Tipo
        {
            get { return tipo; }
            set { SetPropertyValue(ref tipo, value, "Tipo"); }
        }

        /// <summary>
        /// A plain bool, so it always has a value, and a new instance starts as false.
        /// </summary>
        [Field(Name = "is_presumido", Description = "Se o CST se refere a um presumido", NotNull = true, Domain = typeof(DmBoolean))]
        [FieldView(DisplayText = "Presumido")]
        public bool IsPresumido
        {
            get { return isPresumido; }
            set { SetPropertyValue(ref isPresumido, value, "IsPresumido"); }
        }
    }
}
