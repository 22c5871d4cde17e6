/*
 * Describes one separation process as a row of the wms.tb_separacao table. Each property carries a
 * Field attribute that binds it to a column, a domain and its null rules, plus a FieldView
 * attribute that gives its display label. Every setter goes through the inherited
 * SetPropertyValue, so the base class sees each change. SeparacaoItem rows link to a separation
 * through the same cd_separacao column.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Cadastro;
using Market.Model.Lookup.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using System;

namespace Market.Model.Entity.WMS.Separacao {

    [Table("wms", "tb_separacao", "Separações", false)]
    public class Separacao : BaseDadoUsuarioDataHora {

        /// <summary>
        /// Starts as an empty string rather than null, matching the NotNull rule on ds_separacao.
        /// </summary>
        private string descricao = string.Empty;
        private TipoSituacaoSeparacao situacao;
        /// <summary>
        /// Nullable because cd_separacao is auto-incremented, so a new instance can exist with no
        /// code yet.
        /// </summary>
        private int? codigo;
        private LookupDeposito deposito;
        private LookupDestino destino;
        private TipoOrigemSeparacao origem;

        [Field(Name = "cd_separacao",
            Description = "Código do processo de separação",
            IsPK = true,
            AutoIncrement = true,
            Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Separação")]
        public int? Codigo {
            get => codigo;
            set => SetPropertyValue(ref codigo, value);
        }

        [Field(Name = "ds_separacao",
            Description = "Descrição da separação",
            NotNull = true,
            Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Descrição")]
        public String Descricao {
            get => descricao;
            set => SetPropertyValue(ref descricao, value);
        }

        /// <summary>
        /// Holds a LookupDeposito object, but it is mapped to the depot code column with the
        /// DmCodigo domain.
        /// </summary>
        [Field(Name = "cd_deposito",
            Description = "Código do depósito do processo de separação",
            NotNull = true,
            Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depósito")]
        public LookupDeposito Deposito { get => deposito; set => SetPropertyValue(ref deposito, value); }

        /// <summary>
        /// Kept in a smallint column, so each TipoSituacaoSeparacao value must fit that range.
        /// </summary>
        [Field(Name = "tp_situacao",
            Description = "Situação do processo de separação",
            NotNull = true,
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Situação")]
        public TipoSituacaoSeparacao Situacao { get => situacao; set => SetPropertyValue(ref situacao, value); }

        [Field(Name = "tp_origem",
            Description = "Origem da requisição",
            NotNull = true,
            Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Origem")]
        public TipoOrigemSeparacao Origem { get => origem; set => SetPropertyValue(ref origem, value); }

        /// <summary>
        /// Maps to cd_base_destino as a code, like Deposito.
        /// </summary>
        [Field(Name = "cd_base_destino",
            Description = "Destino da separação",
            NotNull = true,
            Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Destino")]
        public LookupDestino Destino { get => destino; set => SetPropertyValue(ref destino, value); }
    }
}
