/*
 * Maps a goods origin code to tb_origem_mercadoria as a combo entry. The integer Numero is the
 * value and DescricaoCompleta is the shown text.
 */
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Fiscal.Cadastro
{
    [Table("fiscal", "tb_origem_mercadoria", "Origem mercadoria", true)]
    public class OrigemMercadoria : BaseDado
    {
        private int? numero;
        private string descricao;

        [Field(Name = "nr_origem_mercadoria", Description = "Origem da mercadoria", Domain = typeof (DmInt), IsPK = true)]
        [ComboList(TitleColumn = "Origem", IsValueMember = true)]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue(ref numero, value, "Numero"); }
        }

        [Field(Name = "ds_origem_mercadoria", Description = "Descrição da origem da mercadoria", Domain = typeof (DmVarchar200))]
        public string Descricao
        {
            get { return descricao; }
            set { SetPropertyValue(ref descricao, value, "Descricao"); }
        }

        /// <summary>
        /// String concatenation turns null parts into empty text: Numero 1 with Descricao "X" gives
        /// "1 - X", and a new instance gives " - ".
        /// </summary>
        [ComboList(TitleColumn = "Descrição", IsDisplayMember = true)]
        public string DescricaoCompleta
        {
            get { return Numero + " - " + Descricao; }
        }
    }
}
