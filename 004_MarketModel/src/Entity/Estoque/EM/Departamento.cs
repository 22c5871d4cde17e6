/*
 * Maps a product department to tb_depto. Before insert, a missing department number is filled with
 * the next number after the highest one, read on the insert's own connection.
 */
using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Model.DBFunctions.Estoque;
using Market.Model.Search.Estoque.EM;

namespace Market.Model.Entity.Estoque.EM
{
    [Table("produto", "tb_depto", "Departamento")]
    public class Departamento : BaseDadoUsuario
    {
        private string nome = string.Empty;
        private int? codigo;
        private int? numero;

        [Field(Name = "cd_depto", Description = "Código do departamento", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Código")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// This is part of the key together with Codigo. The ConsultaDepartamento consult screen is
        /// attached for lookups by this number.
        /// </summary>
        [Field(Name = "nr_depto", Description = "Número do departamento", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depto", TypeConsulta = typeof(ConsultaDepartamento))]
        public int? Numero
        {
            get { return numero; }
            set { SetPropertyValue(ref numero, value, "Numero"); }
        }

        [Field(Name = "nm_depto", Description = "Nome do departamento", NotNull = true, CharCase = FieldCharCase.Upper, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.Depto")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// The base trigger runs first. A Numero that is already set is kept; otherwise it becomes
        /// the maximum plus one, so a highest number of 12 gives 13.
        /// </summary>
        public override void beforeInsert(PersistTriggerArgs e)
        {
            base.beforeInsert(e);
            if (!Numero.HasValue)
            {
                Numero = DBEstoque.Produto.MaxNumeroDepartamento(e.Connection) + 1;
            }
        }
    }
}
