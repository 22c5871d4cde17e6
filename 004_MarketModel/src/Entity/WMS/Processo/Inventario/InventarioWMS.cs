/*
 * Describes an inventory count in one depot: its code, type, status, optional sector, responsible
 * user, creation and finish times, and the list of cells. Each setter routes through
 * SetPropertyValue with its own name. The Field attributes supply the column names, the key and
 * not-null flags and the domains.
 */
using System;
using System.Collections.Generic;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Processo.Inventario
{
    [Table("wms", "tb_inventario", "Inventários", false)]
    public class InventarioWMS : BaseDado
    {
        #region Propriedades

        private int? codigo;
        private LookupDeposito deposito;
        private LookupSetor setor;
        private TipoInventarioWMS tipo;
        private SituacaoInventarioWMS situacao;
        private DateTime? dhFinalizacao;
        private DateTime dhInclusao;
        private int cdUsuarioDeposito;
        /// <summary>
        /// There is no initializer and the class has no constructor, so Celulas is null until a
        /// list is assigned, unlike CargaSaida's destination list.
        /// </summary>
        private List<InventarioWMSCelula> celulas;

        /// <summary>
        /// The only key column, flagged AutoIncrement.
        /// </summary>
        [Field(Name = "cd_inventario", Description = "Código do inventário", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Inventário")]
        public int? Codigo
        {
            get { return this.codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        [Field(Name = "cd_deposito", Description = "Depósito que o processo de inventário está sendo realizado", NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Depósito")]
        public LookupDeposito Deposito
        {
            get { return deposito; }
            set { SetPropertyValue<LookupDeposito>(ref this.deposito, value, "Deposito"); }
        }

        /// <summary>
        /// Not flagged NotNull; per its column description, a set sector marks an inventory of a
        /// whole sector.
        /// </summary>
        [Field(Name = "cd_setor", Description = "Código do setor. Isso indica se o inventário é de um setor inteiro.", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Setor")]
        public LookupSetor Setor
        {
            get { return setor; }
            set { SetPropertyValue<LookupSetor>(ref this.setor, value, "Setor"); }
        }

        /// <summary>
        /// Type and status are enums stored in small-int columns, and both are required.
        /// </summary>
        [Field(Name = "tp_inventario", Description = "Tipo do inventário", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoInventarioWMS Tipo
        {
            get { return tipo; }
            set { SetPropertyValue<TipoInventarioWMS>(ref this.tipo, value, "Tipo"); }
        }

        [Field(Name = "tp_situacao", Description = "Situação do inventário", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Situação")]
        public SituacaoInventarioWMS Situacao
        {
            get { return situacao; }
            set { SetPropertyValue<SituacaoInventarioWMS>(ref this.situacao, value, "Situacao"); }
        }

        /// <summary>
        /// Nullable, unlike DhInclusao, so it can stay empty.
        /// </summary>
        [Field(Name = "dh_finalizado", Description = "Situação do inventário", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Finalização")]
        public DateTime? DhFinalizacao
        {
            get { return dhFinalizacao; }
            set { SetPropertyValue<DateTime?>(ref this.dhFinalizacao, value, "DhFinalizacao"); }
        }

        /// <summary>
        /// Declared as a non-nullable int, so an unset responsible user reads as 0.
        /// </summary>
        [Field(Name = "cd_usuario_deposito", Description = "Usuário responsável pelo inventário do depósito", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usuário")]
        public int CdUsuarioDeposito
        {
            get { return cdUsuarioDeposito; }
            set { SetPropertyValue<int>(ref this.cdUsuarioDeposito, value, "CdUsuarioDeposito"); }
        }

        /// <summary>
        /// A non-nullable DateTime, so it holds DateTime.MinValue until assigned.
        /// </summary>
        [Field(Name = "dh_inc", Description = "Data de inclusão do inventário", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Inclusão")]
        public DateTime DhInclusao
        {
            get { return dhInclusao; }
            set { SetPropertyValue<DateTime>(ref this.dhInclusao, value, "DhInclusao"); }
        }

        /// <summary>
        /// Marked FieldDetail in place of a Field mapping; the elements are InventarioWMSCelula
        /// records.
        /// </summary>
        [FieldDetail]
        [FieldView(DisplayText = "Células", Description="Células do inventário")]
        public List<InventarioWMSCelula> Celulas
        {
            get { return celulas; }
            set { SetPropertyValue<List<InventarioWMSCelula>>(ref celulas, value, "Celulas"); }
        }

        #endregion
    }
}
