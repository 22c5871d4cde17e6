/*
 * Extends a depot position with the operator responsible for the box and the time of its last
 * change, each mapped to a column through a Field attribute.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Sistema.Acesso;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Armazena dados das caixas de depósito...
    /// </summary>
    [Table("wms", "tb_caixa", "Caixa do depósito", false)]
    public class Caixa : PosicaoDeposito
    {
        private LookupUsuario usuarioDeposito;
        /// <summary>
        /// A non-nullable DateTime, so until it is assigned it holds DateTime.MinValue rather than
        /// an empty value.
        /// </summary>
        private DateTime dataUltimaAlteracao;

        /// <summary>
        /// The operator is optional here: the column has no NotNull flag.
        /// </summary>
        [Field(Name = "cd_usuario_deposito", Description = "Operador do depósito responsável pela caixa", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Operador")]
        public LookupUsuario UsuarioDeposito
        {
            get { return usuarioDeposito; }
            set { SetPropertyValue<LookupUsuario>(ref this.usuarioDeposito, value, "UsuarioDeposito"); }
        }

        [Field(Name = "dh_alteracao", Description = "Data e hora da última alteração na caixa", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Alteração")]
        public DateTime DataUltimaAlteracao
        {
            get { return dataUltimaAlteracao; }
            set { SetPropertyValue<DateTime>(ref this.dataUltimaAlteracao, value, "DataUltimaAlteracao"); }
        }
    }
}
