using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Ressuprimento
{
    #region Ressuprir
    /// <summary>
    /// Ressuprimentos do depósito
    /// </summary>
    public abstract class Ressuprir : BaseDado
    {
        #region Properties

        /// <summary>
        /// The origin cell has no Field attribute, so it is not mapped as a column of this entity.
        /// </summary>
        public Celula CelulaOrigem { get; set; }

        /// <summary>
        /// Data do ressuprimento
        /// </summary>
        [Field(Name = "dt_ressuprimento", Domain = typeof(DmData))]
        [FieldView(DisplayText = "Dt.Ressuprimento")]
        public DateTime Data { get; set; }

        /// <summary>
        /// Verifica se o mobile está pendente de resposta do ERP
        /// </summary>
        [Field(Name = "is_pendente", Domain = typeof(DmBooleano))]
        [FieldView(DisplayText = "Pendente")]
        public bool Pendente { get; set; }

        /// <summary>
        /// Tipo do Ressuprimento
        /// </summary>
        [Field(Name = "tp_ressuprimento", Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoRessuprimento Tipo { get; set; }

        /// <summary>
        /// Código do usuário (PDA) do Depósito responsável pelo ressuprimento
        /// </summary>
        [Field(Name = "cd_usuario_deposito_ressuprimento", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "OP.Ressuprimento")]
        public int CdUsuarioDepositoRessuprimento { get; set; }
        #endregion
    }
    #endregion
}
