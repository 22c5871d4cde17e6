/*
 * Models the counting of one warehouse cell inside a WMS inventory, with two entity classes.
 * InventarioWMSCelula is stored in wms.tb_inventario_celula, keyed by cd_celula, and belongs to a
 * parent InventarioWMS. It records the cell's situation, when it was frozen and finalized, the
 * responsible deposit user and when it was added. Its ItensContados list holds
 * InventarioWMSCelulaContado rows, read from view wms.vw_inventario_celula_contado and keyed by
 * deposit position, and each row points back to its cell. Every setter passes the field, the new
 * value and the property name as a string to SetPropertyValue.
 */
using System;
using System.Collections.Generic;

using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Entity.WMS.Processo.Base;

namespace Market.Model.Entity.WMS.Processo.Inventario
{
    #region InventarioWMSCelula
    /// <summary>
    /// Inventário da célula
    /// </summary>
    [Table("wms", "tb_inventario_celula", "Inventário da célula", false)]
    public class InventarioWMSCelula : BaseDado
    {
        #region Variables

        /// <summary>
        /// Parent inventory, exposed through the FieldMaster property; it has no Field attribute,
        /// so it names no column in this table.
        /// </summary>
        private InventarioWMS inventarioWMS;
        private long? cdCelula;
        /// <summary>
        /// Lookup object for the cell, kept apart from cdCelula; the two are tied only by
        /// ReferenceLookup, and this class never copies one into the other.
        /// </summary>
        private LookupCelula celula;
        private SituacaoInventarioWMSCelula situacao;
        /// <summary>
        /// Both timestamps are nullable: null means the cell has not yet reached that step, while a
        /// value records when it did.
        /// </summary>
        private DateTime? dhCongelado;
        private DateTime? dhFinalizado;
        /// <summary>
        /// Plain int, so it reads 0 until a user code is assigned.
        /// </summary>
        private int cdUsuarioDeposito;
        /// <summary>
        /// Has no initializer, so ItensContados returns null until a list is assigned; callers must
        /// check for that before iterating.
        /// </summary>
        private List<InventarioWMSCelulaContado> itensContados;        
        /// <summary>
        /// Unlike the other timestamps this is not nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime dhInclusao;
        #endregion

        #region Properties

        [FieldMaster]
        public InventarioWMS InventarioWMS
        {
            get
            {
                return this.inventarioWMS;
            }

            set
            {
                // The string literal must match the property name exactly, and must be changed
                // with it if the property is renamed; the same holds for every setter in this
                // document.
                this.SetPropertyValue(ref this.inventarioWMS, value, "InventarioWMS");
            }
        }

        /// <summary>
        /// The key column is a nullable long in memory, so a new row can carry no cell code until
        /// one is assigned.
        /// </summary>
        [Field(Name = "cd_celula", IsPK = true, Domain = typeof(DmBigInt))]
        public long? CdCelula
        {
            get
            {
                return this.cdCelula;
            }

            set
            {
                this.SetPropertyValue(ref this.cdCelula, value, "CdCelula");
            }
        }

        /// <summary>
        /// Has only FieldView, so the lookup has no column of its own; ReferenceLookup binds it to
        /// the CdCelula key.
        /// </summary>
        [FieldView(ReferenceLookup = "CdCelula", DisplayText = "Célula", Description = "Célula do inventário", Domain = typeof(DmBigInt))]
        public LookupCelula Celula
        {
            get
            {
                return this.celula;
            }

            set
            {
                this.SetPropertyValue(ref this.celula, value, "Celula");
            }
        }

        /// <summary>
        /// Endereço da célula
        /// </summary>
        [FieldView( DisplayText = "Endereço" , Domain = typeof(DmVarchar20) )]
        public string DsEndereco
        {
            get
            {
                // When no lookup is loaded, the address reads as an empty string instead of
                // throwing; the property has no setter.
                if (this.Celula == null)
                    return string.Empty;

                return this.Celula.DescricaoEndereco;
            }
        }

        /// <summary>
        /// Situação da célula em relação ao inventário
        /// </summary>
        [Field(Name = "tp_situacao_celula", Description = "Situação do inventário da célula", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Situação")]
        public SituacaoInventarioWMSCelula Situacao
        {
            get
            {
                return this.situacao;
            }

            set
            {
                this.SetPropertyValue(ref this.situacao, value, "Situacao");
            }
        }

        /// <summary>
        /// Data e hora que a célula foi congelada
        /// </summary>
        [Field(Name="dh_congelado", Description="Data e hora que a célula foi congelada", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Congelado")]
        public DateTime? DhCongelado
        {
            get
            {
                return this.dhCongelado;
            }

            set
            {
                this.SetPropertyValue(ref this.dhCongelado, value, "DhCongelado");
            }
        }

        /// <summary>
        /// Data e hora que a célula foi finalizada
        /// </summary>
        [Field(Name = "dh_finalizado", Description = "Data e hora que a célula foi finalizada", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Finalizado")]
        public DateTime? DhFinalizado
        {
            get
            {
                return this.dhFinalizado;
            }
            set
            {
                this.SetPropertyValue(ref this.dhFinalizado, value, "DhFinalizado");
            }
        }

        /// <summary>
        /// Código do usuário do depósito responsável pelo inventário da célula
        /// </summary>
        [Field(Name = "cd_usuario_deposito", Description = "Usuário responsável pelo inventário do depósito", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usuário")]
        public int CdUsuarioDeposito
        {
            get
            {
                return this.cdUsuarioDeposito;
            }

            set
            {
                this.SetPropertyValue(ref this.cdUsuarioDeposito, value, "CdUsuarioDeposito");
            }
        }        
        
        /// <summary>
        /// Data de inclusão
        /// </summary>
        [Field(Name = "dh_inc", Description = "Data de inclusão do inventário", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Inclusão")]
        public DateTime DhInclusao
        {
            get
            {
                return this.dhInclusao;
            }

            set
            {
                this.SetPropertyValue(ref this.dhInclusao, value, "DhInclusao");
            }
        }

        /// <summary>
        /// Itens contados na célula
        /// </summary>
        [FieldDetail]
        [FieldView(DisplayText = "Itens", Description = "Itens contados")]
        public List<InventarioWMSCelulaContado> ItensContados
        {
            // Child rows tagged FieldDetail; each InventarioWMSCelulaContado links back through
            // its FieldMaster InventarioWMSCelula property.
            get
            {
                return this.itensContados;
            }

            set
            {
                this.SetPropertyValue(ref this.itensContados, value, "ItensContados");
            }
        }
        #endregion        
    }
    #endregion

    #region InventarioWMSCelulaContado
    /// <summary>
    /// Item contado da célula 
    /// </summary>
    [Table("wms", "vw_inventario_celula_contado", "Itens contados", false)]
    public class InventarioWMSCelulaContado : BaseProdutoSaldoProcesso
    {
        #region Variables

        /// <summary>
        /// Back-reference to the owning cell, the counterpart of the ItensContados list.
        /// </summary>
        private InventarioWMSCelula inventarioWMSCelula;
        private long? cdPosicaoDeposito;
        private long? cdPosicaoDepositoSuperior;
        private LookupPosicaoDeposito posicaoDeposito;        
        #endregion

        #region Properties

        [FieldMaster]
        public InventarioWMSCelula InventarioWMSCelula
        {
            get
            {
                return this.inventarioWMSCelula;
            }
            set
            {
                this.SetPropertyValue(ref this.inventarioWMSCelula, value, "InventarioWMSCelula");
            }
        }
        
        /// <summary>
        /// Código da posição no depósito
        /// </summary>
        [Field(Name = "cd_posicao_deposito", IsPK = true, NotNull = true, Domain = typeof(DmBigInt))]
        public long? CdPosicaoDeposito
        {
            get
            {
                return this.cdPosicaoDeposito;
            }

            set
            {
                this.SetPropertyValue(ref this.cdPosicaoDeposito, value, "CdPosicaoDeposito");
            }
        }

        /// <summary>
        /// Código da posição superior caso exista
        /// </summary>
        [Field(Name = "cd_posicao_deposito_superior", Domain = typeof(DmBigInt))]
        public long? CdPosicaoDepositoSuperior
        {
            get
            {
                return this.cdPosicaoDepositoSuperior;
            }

            set
            {
                this.SetPropertyValue(ref this.cdPosicaoDepositoSuperior, value, "CdPosicaoDepositoSuperior");
            }
        }

        /// <summary>
        /// Display lookup resolved from CdPosicaoDeposito through ReferenceLookup; like Celula, it
        /// has no column of its own.
        /// </summary>
        [FieldView(ReferenceLookup = "CdPosicaoDeposito", DisplayText = "Posição", Description = "Posição no depósito onde o produto está armazenado.", Domain = typeof(DmBigInt) )]
        public LookupPosicaoDeposito PosicaoDeposito
        {
            get
            {
                return this.posicaoDeposito;
            }

            set
            {
                this.SetPropertyValue(ref this.posicaoDeposito, value, "PosicaoDeposito");
            }
        }
        #endregion
    }
    #endregion
}
