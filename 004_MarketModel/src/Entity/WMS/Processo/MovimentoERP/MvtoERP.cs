using System;
using Market.Model.Business.Entity.WMS.Processo.MovimentoERP;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Processo.MovimentoERP
{
    #region MvtoERP
    /// <summary>
    /// WMS Mvtos processados do Mobile 
    /// </summary>
    [Table("wms", "vw_mvto_erp", "Movimentações do ERP processadas pelo coletor", true)]
    public class MvtoERP : BaseDado
    {
        #region Properties

        /// <summary>
        /// Código do Mvto - Tabela cad_movimentos (ERP)
        /// </summary>
        [Field(Name = "cd_movimento", Description = "Código da movimentação", IsPK = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Mvto")]
        public int Codigo { get; set; }

        /// <summary>
        /// Loja do Mvto
        /// </summary>
        [Field(Name = "nr_loja", Description = "Loja do depósito", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Loja")]
        public int NrLoja { get; set; }

        /// <summary>
        /// Código do tipo do movimento
        /// </summary>
        [Field(Name = "cd_movimento_tipo", Description = "Tipo da movimentação", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Tipo")]
        public int CdTipoMvto { get; set; }

        /// <summary>
        /// Nome do tipo do movimento
        /// </summary>
        [Field(Name = "nm_movimento_tipo", Description = "Nome do tipo da movimentação", Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Nm.Tipo Mvto")]
        public string NmTipoMvto { get; set; }

        /// <summary>
        /// Código do usuário responsável
        /// </summary>
        [Field(Name = "cd_usuario_gravacao", Description = "Usuário responsável", Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Usuário")]
        public int CdUsuarioResponsavel { get; set; }

        /// <summary>
        /// Data do Mvto
        /// </summary>
        [Field(Name = "dh_inc", Description = "Data do movimento", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Data")]
        public DateTime DataHora { get; set; }

        #endregion
    }        
    #endregion

    #region MvtoERPItem
    /// <summary>
    /// Itens do movimento ERP 
    /// </summary>
    public class MvtoERPItem : BaseProdutoSaldoDepositoProcesso
    {
        #region Properties

        /// <summary>
        /// Items are owned by the MvtoERP header through this FieldMaster link.
        /// </summary>
        [FieldMaster]
        public MvtoERP MvtoERP { get; set; }
        #endregion
    }    
    #endregion
}
