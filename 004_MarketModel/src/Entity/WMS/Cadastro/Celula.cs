/*
 * Models one addressable cell of a depot, a PosicaoDeposito mapped to wms.tb_celula. A cell is
 * located by rua, lado, coluna and nivel and tied to a setor, a storage type and a turnover class.
 * GetDescricaoEndereco turns the four coordinates into the address text, which DescricaoEndereco
 * shows and getDescricao returns to the base class as the cell's description. Storage areas are
 * held as a detail list of CelulaAreaArmazenamento rows. The cell declares its own audit columns,
 * filled by the beforeInsert trigger, and DsSetor and DsTipoArmazenamento give display texts that
 * tolerate missing lookups.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Lookup.Contabilidade.Cadastro;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Entity.Sistema.Acesso;


namespace Market.Model.Entity.WMS.Cadastro
{
    [Table("wms", "tb_celula", "Célula do depósito")]
    public class Celula : PosicaoDeposito
    {
        private LookupSetor setor;
        private short rua;
        private short nivel;
        private short coluna;
        private LadoRuaDeposito lado;
        private LookupTipoArmazenamento tipoArmazenamento;
        private List<CelulaAreaArmazenamento> areasArmazenamento;
        private ClassificacaoGiroEstoque classificacaoGiroEstoque;
        private int? rota;
        private bool cheia;
        private DateTime? dataHoraInclusao;
        private DateTime? dataHoraAlteracao;
        private int? codigoUsuarioGravacao;
        private int? codigoUsuarioAlteracao;
        private int? profundidade;
        private int? altura;
        private bool aoAlcanceDasMaos;
        private int? largura;
        private LookupDestino destinoFixo;
        private int maximoPaletes;

        /// <summary>
        /// The description handed to the base class is the address, so any change to the address
        /// format also changes the description returned here.
        /// </summary>
        protected override string getDescricao()
        {
            return DescricaoEndereco;
        }
                
        /// <summary>
        /// Builds "rua.lado.coluna.nivel" with each number padded to at least two digits. The
        /// parameters come as rua, lado, nivel, coluna, but the text puts coluna before nivel.
        /// Example: rua 3, Esquerdo, nivel 2, coluna 15 gives "03.E.15.02". Any lado other than
        /// Direito prints "E". Numbers of three digits or more print in full, so the segments have
        /// a fixed width only for 0 to 99.
        /// </summary>
        public static string GetDescricaoEndereco(short rua, LadoRuaDeposito lado, short nivel, short coluna)
        {
            return string.Format("{0:00}",rua) + "." + (lado == LadoRuaDeposito.Direito ? "D" : "E") + "." + string.Format("{0:00}", coluna) + "." + string.Format("{0:00}", nivel);
        }

        [Field(Name = "cd_setor", Description = "Setor da célula.", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Setor")]
        public LookupSetor Setor
        {
            get
            {
                return setor;
            }
            set
            {
                SetPropertyValue<LookupSetor>(ref setor, value, "Setor");
            }
        }

        /// <summary>
        /// The 1 to 99 range in the description is not checked by this setter; values in that range
        /// give a two-digit address segment.
        /// </summary>
        [Field(Name = "nr_rua", Description = "Número da rua. De 1 a 99.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Rua")]
        public short Rua
        {
            get
            {
                return rua;
            }
            set
            {
                SetPropertyValue<short>(ref rua, value, "Rua");
            }
        }


        [Field(Name = "tp_lado", Description = "Lado na rua do depósito.", NotNull = true, Domain = typeof(DmChar))]
        [FieldView(DisplayText = "Lado")]
        public LadoRuaDeposito Lado
        {
            get
            {
                return lado;
            }
            set
            {
                SetPropertyValue<LadoRuaDeposito>(ref lado, value, "Lado");
            }
        }

        /// <summary>
        /// Nivel is the last address segment. The 1 to 9 range in the description is not enforced
        /// here, and the value is still padded to two digits, so 4 becomes "04".
        /// </summary>
        [Field(Name = "nr_nivel", Description = "Nível da célula. De 1 a 9.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Nível")]
        public short Nivel
        {
            get
            {
                return nivel;
            }
            set
            {
                SetPropertyValue<short>(ref nivel, value, "Nivel");
            }
        }

        [Field(Name = "nr_coluna", Description = "Número da coluna. De 1 a 99.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Coluna")]
        public short Coluna
        {
            get
            {
                return coluna;
            }
            set
            {
                SetPropertyValue<short>(ref coluna, value, "Coluna");
            }
        }

        [Field(Name = "cd_tipo_armazenamento", Description = "Setor da célula.", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Tp.Armazto")]
        public LookupTipoArmazenamento TipoArmazenamento
        {
            get
            {
                return tipoArmazenamento;
            }
            set
            {
                SetPropertyValue<LookupTipoArmazenamento>(ref tipoArmazenamento, value, "TipoArmazenamento");
            }
        }

        /// <summary>
        /// Non-nullable enum, so a new cell holds the enum's default value until one is set.
        /// </summary>
        [Field(Name = "tp_classificacao_giro", Description = "Classificação dos produtos que devem ser armazenados nesta célula.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Giro")]
        public ClassificacaoGiroEstoque ClassificacaoGiroEstoque
        {
            get
            {
                return classificacaoGiroEstoque;
            }
            set
            {
                SetPropertyValue<ClassificacaoGiroEstoque>(ref classificacaoGiroEstoque, value, "ClassificacaoGiroEstoque");
            }
        }

        /// <summary>
        /// Shown read-only in the view, but still mapped and settable through the property. Null: the cell is not on
        /// the route (wms.fn_set_nr_rota_celula places it).
        /// </summary>
        [Field(Name = "nr_ordem_rota", Description = "Ordem da célula na rota do depósito.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Rota", ReadOnly = true)]
        public int? Rota
        {
            get
            {
                return rota;
            }
            set
            {
                SetPropertyValue<int?>(ref rota, value, "Rota");
            }
        }


        [Field(Name = "is_cheia", Description = "Indicativo de que a célula está totalmente ocupada.", Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Tot.Ocupada")]
        public bool Cheia
        {
            get
            {
                return cheia;
            }
            set
            {
                SetPropertyValue<bool>(ref cheia, value, "Cheia");
            }
        }

        [Field(Name = "is_celula_alcance_maos", Description = "Indica que o nível da célula está ao alcance das mãos. Esta informaçãos é importante para o processo de separação e armazenamento.", Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Célula ao alcance das mãos")]
        public bool AoAlcanceDasMaos
        {
            get
            {
                return aoAlcanceDasMaos;
            }
            set
            {
                SetPropertyValue<bool>(ref aoAlcanceDasMaos, value, "AoAlcanceDasMaos");
            }
        }

        /// <summary>
        /// Non-nullable and read-only in the view, so the value shown comes from what was loaded or
        /// set in code; a new cell starts at 0.
        /// </summary>
        [Field(Name = "nr_maximo_paletes", Description = "Máximo de páletes suportados na célula. Utilizado quando o sistema de armazenamento da célula permite mais do que um pálete.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Máx.PL", ReadOnly=true)]
        public int MaximoPaletes
        {
            get
            {
                return maximoPaletes;
            }
            set
            {
                SetPropertyValue<int>(ref maximoPaletes, value, "MaximoPaletes");
            }
        }

        /// <summary>
        /// Altura, Largura and Profundidade are in centimetres and nullable, so a missing
        /// measurement stays null instead of 0.
        /// </summary>
        [Field(Name = "vl_altura", Description = "Altura, em centímetros.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Altura")]
        public int? Altura
        {
            get
            {
                return altura;
            }

            set
            {
                SetPropertyValue<int?>(ref altura, value, "Altura");
            }
        }


        [Field(Name = "vl_largura", Description = "Largura, em centímetros.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Largura")]
        public int? Largura
        {
            get
            {
                return largura;
            }
            set
            {
                SetPropertyValue<int?>(ref largura, value, "Largura");
            }
        }


        [Field(Name = "vl_profundidade", Description = "Profundidade, em centímetros.", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Profundidade")]
        public int? Profundidade
        {
            get
            {
                return profundidade;
            }
            set
            {
                SetPropertyValue<int?>(ref profundidade, value, "Profundidade");
            }
        }


        #region Detalhes


        /// <summary>
        /// Detail collection of the cell's area links. This class gives it no initial list, so code
        /// reading it must handle null until the list is loaded or assigned.
        /// </summary>
        [FieldDetail]
        [FieldView(DisplayText = "Áreas de armazenamento")]        
        public List<CelulaAreaArmazenamento> AreasArmazenamento
        {
            get
            {
                return areasArmazenamento;
            }
            set
            {
                SetPropertyValue<List<CelulaAreaArmazenamento>>(ref areasArmazenamento, value, "AreasArmazenamento");
            }
        }
        #endregion

        /// <summary>
        /// Has no Field attribute and is computed from the backing fields on every read, so it
        /// always matches the current coordinates.
        /// </summary>
        [FieldView(DisplayText = "Endereço")]
        public string DescricaoEndereco
        {
            get
            {
                return GetDescricaoEndereco(rua, lado, nivel, coluna);
            }
        }


        public string DsTipoArmazenamento
        {
            get
            {
                // A missing lookup gives an empty string instead of throwing; otherwise only the
                // lookup's Nome is shown.
                if (TipoArmazenamento == null)
                    return string.Empty;

                return TipoArmazenamento.Nome;
            }
        }

        public string DsSetor
        {
            get
            {
                // With a setor the text is "Sigla-Nome", so sigla "A" and nome "Seco" give
                // "A-Seco"; without one it is an empty string.
                if (Setor == null)
                {
                    return string.Empty;
                }

                return Setor.Sigla + "-" + Setor.Nome;
            }
        }

        /// <summary>
        /// The four audit columns are declared here with their own mappings and set by
        /// beforeInsert. Nothing shown here updates DataHoraAlteracao or CodigoUsuarioAlteracao
        /// when a cell is changed.
        /// </summary>
        [Field(Name = "dh_inc", Description = "Data e hora de inclusão", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Inclusão")]
        public DateTime? DataHoraInclusao
        {
            get
            {
                return dataHoraInclusao;
            }
            set
            {
                SetPropertyValue<DateTime?>(ref dataHoraInclusao, value, "DataHoraInclusao");
            }
        }

        [Field(Name = "dh_alt", Description = "Data e hora de alteração", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Alteração")]
        public DateTime? DataHoraAlteracao
        {
            get
            {
                return dataHoraAlteracao;
            }
            set
            {
                SetPropertyValue<DateTime?>(ref dataHoraAlteracao, value, "DataHoraAlteracao");
            }
        }

        [Field(Name = "cd_usuario_gravacao", Description = "Código do usuário que gravou o registro", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usu.Inclusão")]
        public int? CodigoUsuarioGravacao
        {
            get
            {
                return codigoUsuarioGravacao;
            }
            set
            {
                SetPropertyValue<int?>(ref codigoUsuarioGravacao, value, "CodigoUsuarioGravacao");
            }
        }

        [Field(Name = "cd_usuario_alteracao", Description = "Código do usuário que alterou o registro", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usu.Alteração")]
        public int? CodigoUsuarioAlteracao
        {
            get
            {
                return codigoUsuarioAlteracao;
            }
            set
            {
                SetPropertyValue<int?>(ref codigoUsuarioAlteracao, value, "CodigoUsuarioAlteracao");
            }
        }

        /// <summary>
        /// Before an insert (a new cell is made from the depot's template cell): the audit columns are those of this
        /// insert by the logged user, as in BaseDadoUsuarioDataHora, and the new cell is not on the route.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.Before, PersistTriggerEvent.Insert)]
        public void beforeInsert()
        {
            // DateTime.Now gives the local time of the machine running the insert, not a database
            // time.
            DataHoraInclusao = DateTime.Now;
            // When no user is logged in (UsuarioLogado.Value is null), the inserting user code is
            // stored as null instead of throwing.
            CodigoUsuarioGravacao = UsuarioLogado.Value != null ? UsuarioLogado.Value.Codigo : null;
            // Clearing both alteration columns drops any values that came over from the copied
            // template, so the new row shows no change yet.
            DataHoraAlteracao = null;
            CodigoUsuarioAlteracao = null;
            // Set even when the template cell had a route order, so that value is never inserted
            // with the new cell.
            Rota = null;
        }


    }

}
