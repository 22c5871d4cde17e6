/*
 * Maps one stock product to tb_produto through Field and FieldView attributes, and each setter
 * calls the inherited SetPropertyValue with its own property name. The packing quantity is stored
 * once, as the nullable double QtEmbalagemValor, and shown on screens as the integer QE. A product
 * counts as derived when CdProdutoMovimento links it to another product code.
 */
using System;
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Estoque.Produto;

namespace Market.Model.Entity.Estoque.Cadastro
{
    [Table("produto", "tb_produto", "Produto")]
    public class Produto : BaseDadoUsuarioDataHora
    {
        private int? codigo;
        private int? numero;
        private string nome;
        private LookupUnidadeCompra tipoEmbalagem;
        private int? qe;
        private int? qp;
        private int? qd;
        private double? qtEmbalagemValor;
        private int? cdProdutoMovimento;

        /// <summary>
        /// This key is marked AutoIncrement. Numero is a separate required number, and the class
        /// never derives one from the other.
        /// </summary>
        [Field(Name = "cd_produto", Description = "Código interno do produto", IsPK = true, AutoIncrement = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Código")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue(ref codigo, value, "Codigo"); }
        }

        [Field(Name = "nr_produto", Description = "Número do produto", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Número")]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue(ref numero, value, "Numero"); }
        }

        [Field(Name = "nm_produto", Description = "Nome do produto", Domain = typeof(DmNome), NotNull = true)]
        [FieldView(DisplayText = "Nome")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// The column uses a character domain, but the property is a LookupUnidadeCompra. Its
        /// screen combo is filled from UnidadeCompra rows.
        /// </summary>
        [Field(Name = "tp_embalagem", Description = "Tipo da embalagem", Domain = typeof(DmChar), NotNull = true)]
        [FieldView(DisplayText = "TE", DataSourceCombo = typeof(UnidadeCompra))]
        public LookupUnidadeCompra TE
        {
            get { return tipoEmbalagem; }
            set { SetPropertyValue(ref tipoEmbalagem, value, "TE"); }
        }

        /// <summary>
        /// QE has no Field attribute and no storage of its own. Reading converts QtEmbalagemValor,
        /// so null gives 0 and Convert.ToInt32 rounds half to even (12.5 gives 12, 13.5 gives 14).
        /// Writing stores into QtEmbalagemValor, so the change is reported under that name, not QE.
        /// </summary>
        [FieldView(DisplayText = "QE", Description = "Quantidade de unidades de venda na embalagem do fabricante")]
        public int? QE
        {
            get { return Convert.ToInt32(QtEmbalagemValor.GetValueOrDefault()); }
            set { QtEmbalagemValor = value; }
        }

        [Field(Name = "qt_palet_fabricante", Description = "Quantidade máxima de EMBALAGENS do produto no palete do fabricante", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "QP")]
        public int? QP
        {
            get { return qp; }
            set { SetPropertyValue(ref qp, value, "QP"); }
        }

        [Field(Name = "qt_display", Description = "Quantidade de displays dentro da embalagem do fornecedor, caso exista.", Domain = typeof(DmInt), NotNull = true)]
        [FieldView(DisplayText = "QD")]
        public int? QD
        {
            get { return qd; }
            set { SetPropertyValue(ref qd, value, "QD"); }
        }

        /// <summary>
        /// This is the storage behind QE, kept as a double in the qt_embalagem column.
        /// </summary>
        [Field(Name = "qt_embalagem", Description = "SOMENTE PARA USO DO SISTEMA", Domain = typeof(DmValor))]
        public double? QtEmbalagemValor
        {
            get { return qtEmbalagemValor; }
            set { SetPropertyValue(ref qtEmbalagemValor, value, "QtEmbalagemValor"); }
        }

        [Field(Name = "cd_produto_movimento", Description = "Código interno do produto vinculado", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Cód.Prod.Mvto")]
        public int? CdProdutoMovimento
        {
            get { return cdProdutoMovimento; }
            set { SetPropertyValue(ref cdProdutoMovimento, value, "CdProdutoMovimento"); }
        }

        /// <summary>
        /// True only when the linked code is positive. Null, 0 or a negative CdProdutoMovimento all
        /// give false.
        /// </summary>
        public bool Derivado { get { return (CdProdutoMovimento.GetValueOrDefault() > 0); } }
    }
}
