/*
 * Defines a storage type of the deposit, mapped to wms.tb_tipo_armazenamento. It records the
 * type's name, whether it accepts pallets, its storage system, its shipping mode, an optional
 * destination store and a system-use flag. The code and name also feed combo lists as the value
 * and display members, and the code opens the ConsultaTipoArmazenamento search. Stored properties
 * are all set through SetPropertyValue, while PermiteVariosPaletes is derived from the storage
 * system and is never stored.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Entity.WMS.Cadastro
{
    [Market.Lib.Persistence.Database.Map.TableAttribute("wms", "tb_tipo_armazenamento", "Tipo de armazenamento", false)]
    public class TipoArmazenamento : BaseDado
    {
        private Nullable<Int32> codigo;
        private string nome = string.Empty;
        private bool palete = false;
        /// <summary>
        /// Defaults to Blocado, so a new type does not allow several pallets until its system is
        /// changed.
        /// </summary>
        private SistemaArmazenamento sistemaArmazenamento = SistemaArmazenamento.Blocado;
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value. It is stored in a small int
        /// column.
        /// </summary>
        private ExpedicaoArmazenamento expedicaoArmazenamento;
        private LookupNrLoja loja;
        private bool sistema;
        /// <summary>
        /// Public fixed code exposed to other classes; nothing in this class compares against it.
        /// </summary>
        public const int CODIGO_TIPO_TRANSICAO = 99;

        /// <summary>
        /// Auto-incremented key, nullable so that an unsaved type has no code yet.
        /// </summary>
        [Market.Lib.Persistence.Database.Map.Field(Name = "cd_tipo_armazenamento", Description = "Código do tipo de armazenamento no depósito", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Tipo", TypeConsulta = typeof(ConsultaTipoArmazenamento))]
        [ComboList(TitleColumn = "Código", IsValueMember = true)]
        public Nullable<Int32> Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                SetPropertyValue<Nullable<Int32>>(ref this.codigo, value, "Codigo");
            }
        }

        [Market.Lib.Persistence.Database.Map.Field(Name = "nm_tipo_armazenamento", Description = "Nome do tipo de armazenamento no depósito", NotNull = true, Domain = typeof(DmVarchar200))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Ds.Tipo Armazenamento")]
        [ComboList(TitleColumn = "Nome", IsDisplayMember = true)]
        public string Nome
        {
            get
            {
                return this.nome;
            }
            set
            {
                SetPropertyValue<string>(ref this.nome, value, "Nome");
            }
        }

        [Market.Lib.Persistence.Database.Map.Field(Name = "is_palete", Description = "Se aceita palete como item a ser armazenado.", NotNull = true, Domain = typeof(DmBooleano))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Palete")]
        public bool Palete
        {
            get
            {
                return this.palete;
            }
            set
            {
                SetPropertyValue<bool>(ref this.palete, value, "Palete");
            }
        }

        /// <summary>
        /// Mapped to a small int domain, while SistemaArmazenamento below uses an int domain.
        /// </summary>
        [Market.Lib.Persistence.Database.Map.Field(Name = "tp_expedicao_armazenagem", Description = "Tipo de armazenamento na expedição.", NotNull = true, Domain = typeof(DmSmallInt))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Expedição")]
        public ExpedicaoArmazenamento ExpedicaoArmazenamento
        {
            get
            {
                return this.expedicaoArmazenamento;
            }
            set
            {
                SetPropertyValue<ExpedicaoArmazenamento>(ref this.expedicaoArmazenamento, value, "ExpedicaoArmazenamento");
            }
        }

        /// <summary>
        /// Explicitly optional (NotNull false), so a type may have no destination store.
        /// </summary>
        [Market.Lib.Persistence.Database.Map.Field(Name = "nr_loja_destino", Description = "Loja", NotNull = false, Domain = typeof(DmCodigo))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Loja")]
        public LookupNrLoja Loja
        {
            get
            {
                return this.loja;
            }
            set
            {
                SetPropertyValue<LookupNrLoja>(ref this.loja, value, "Loja");
            }
        }

        [Market.Lib.Persistence.Database.Map.Field(Name = "tp_sistema_armazenagem", Description = "Sistemas de armazenamento suportado pelo tipo de armazenamento", NotNull = true, Domain = typeof(DmInt))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Sistema armazenamento", DisplayTextImp = "Sis.Armzto")]
        public SistemaArmazenamento SistemaArmazenamento
        {
            get
            {
                return sistemaArmazenamento;
            }
            set
            {
                SetPropertyValue<SistemaArmazenamento>(ref sistemaArmazenamento, value, "SistemaArmazenamento");
            }
        }

        /// <summary>
        /// Unlike Palete, this column sets no NotNull flag in its mapping.
        /// </summary>
        [Market.Lib.Persistence.Database.Map.Field(Name = "is_sistema", Description = "Se o tipo de armazenamento é de uso do sistema.", Domain = typeof(DmBooleano))]
        [Market.Lib.Persistence.Database.Map.FieldView(DisplayText = "Sistema")]
        public bool Sistema
        {
            get
            {
                return sistema;
            }
            set
            {
                SetPropertyValue<bool>(ref sistema, value, "Sistema");
            }
        }

        /// <summary>
        /// Read-only and without a Field attribute, so it is computed on each read and not
        /// persisted. It is true only for Emblocado or PortaPaletes. A type set to PortaPaletes
        /// gives true, while the default Blocado, a separate member from Emblocado, gives false.
        /// </summary>
        public bool PermiteVariosPaletes
        {
            get
            {
                return (this.SistemaArmazenamento == SistemaArmazenamento.Emblocado ||
                   this.SistemaArmazenamento == SistemaArmazenamento.PortaPaletes);
            }
        }
    }
}
