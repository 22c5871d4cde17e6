/*
 * Maps the produto.vw_em_reduzida view, where each row carries one structure entry's key, number,
 * name and type together with the key and number of the entry above it. TipoSuperior derives the
 * parent level from Tipo, and Descricao combines number, name and, when a parent level exists,
 * that level's label and the parent number.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Estoque.EM {
    [Table("produto", "vw_em_reduzida", "Estrutura mercadológica", true)]
    public class EMReduzida: BaseDado {

        /// <summary>
        /// The parent is kept twice: cdEMSuperior as its key and nrEMSuperior as its number, which
        /// is the one Descricao prints.
        /// </summary>
        private int? cdEMSuperior;
        private int? nrEMSuperior;
        /// <summary>
        /// Codigo and Numero are non-nullable ints, so a new instance reports 0 for them.
        /// </summary>
        private int codigo;
        private string nome = string.Empty;
        private int numero;
        private TipoEMResuzida tipo;

        [Field(Name = "nr_superior", Description = "Código que identifica a estrutura superior", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "EM Superior")]
        public int? NrEMSuperior {
            get { return this.nrEMSuperior; }
            set { SetPropertyValue( ref this.nrEMSuperior, value, "NrEMSuperior" ); }
        }

        [Field(Name = "cd_superior", Domain = typeof(DmCodigo))]
        public int? CdEMSuperior {
            get { return this.cdEMSuperior; }
            set { SetPropertyValue( ref this.cdEMSuperior, value, "CdEMSuperior" ); }
        }
        [Field( Name = "cd_em", Description = "Código que identifica o local da estrutura ", IsPK = true, Domain = typeof( DmCodigo ) )]
        [FieldView(DisplayText = "Código")]
        public int Codigo {
            get { return this.codigo; }
            set { SetPropertyValue( ref this.codigo, value, "Codigo" ); }
        }

        [Field( Name = "nr_em", Description = "Número da estrutura", Domain = typeof( DmInt ) )]
        [FieldView(DisplayText = "Número")]
        public int Numero {
            get { return this.numero; }
            set { SetPropertyValue( ref this.numero, value, "Numero" ); }
        }
        [Field( Name = "nm_em", Description = "Nome da estrutura", Domain = typeof( DmNome ) )]
        [FieldView(DisplayText = "Nome")]
        public string Nome {
            get { return this.nome; }
            set { SetPropertyValue( ref this.nome, value, "Nome" ); }
        }
        [Field( Name = "tp_em", Description = "Tipo", Domain = typeof( DmSmallInt ) )]
        [FieldView(DisplayText = "Tipo")]
        public TipoEMResuzida Tipo {
            get { return this.tipo; }
            set { SetPropertyValue( ref this.tipo, value, "Tipo" ); }
        }
        /// <summary>
        /// Maps each level to the one above it: Secao to Depto, Grupo to Secao and SubGrupo to
        /// Grupo. Every other value, Depto included, gives null, meaning no parent level.
        /// </summary>
        public TipoEMResuzida? TipoSuperior {
            get {
                switch (Tipo) {
                    case TipoEMResuzida.Secao: return TipoEMResuzida.Depto;
                    case TipoEMResuzida.Grupo: return TipoEMResuzida.Secao;
                    case TipoEMResuzida.SubGrupo: return TipoEMResuzida.Grupo;
                    default: return null;
                }
            }
        }
        /// <summary>
        /// Pads Numero to at least three digits. A Grupo numbered 7 named Frios whose section
        /// number is 12 gives "007 - Frios ( " followed by the display text for Secao and ": 12)";
        /// a Depto gives only "007 - Frios". A null NrEMSuperior leaves the number inside the
        /// parentheses empty.
        /// </summary>
        public string Descricao { get { return Numero.ToString( "000" ) + " - " + Nome + ( TipoSuperior != null ? " ( " + EnumHelper.GetDisplayText( TipoSuperior.Value ) + ": " + NrEMSuperior.ToString() + ")" : string.Empty ); } }
    }
}
