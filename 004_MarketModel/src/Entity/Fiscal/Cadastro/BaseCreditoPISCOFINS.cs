/*
 * Maps a PIS/COFINS credit base to a combo entry. The value is the two-character Numero, and the
 * shown text joins the number and the description.
 */
using System;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Fiscal.Cadastro
{
    [Table("produto", "tb_base_credito_pis_cofins", "Base do crédito de PIS/COFINS")]
    public class BaseCreditoPISCOFINS : BaseDado
    {
        /// <summary>
        /// Both strings start empty, so a new instance shows " - " as its full description instead
        /// of failing on null.
        /// </summary>
        private string numero = String.Empty;
        private string descricao = String.Empty;

        [Field(Name = "nr_base_credito_pis_cofins", Description = "Número da base do crédito do PIS/COFINS", IsPK = true,
            Domain = typeof (DmChar2))]
        [FieldView(DisplayText = "Base crédito PIS/COFINS")]
        [ComboList(TitleColumn = "Base", IsValueMember = true)]
        public string Numero
        {
            get { return numero; }
            set { SetPropertyValue(ref numero, value, "Numero"); }
        }

        [Field(Name = "ds_base_credito_pis_cofins", Description = "Descrição da base do crédito do PIS/COFINS", NotNull = true,
            Domain = typeof(DmVarchar200))]
        [FieldView(DisplayText = "Descrição")]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// Read-only and not mapped to a column. For Numero "01" and Descricao "X" it yields "01 -
        /// X".
        /// </summary>
        [ComboList(TitleColumn = "Descrição", IsDisplayMember = true)]
        public string DescricaoCompleta
        {
            get { return Numero + " - " + Descricao; }
        }
    }
}
