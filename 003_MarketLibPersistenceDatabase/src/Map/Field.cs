using System;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Lib.Persistence.Database.Map
{

    public static class DataTypeHelper
    {
        /// <summary>
        /// Indica se o tipo de dado é texto.
        /// </summary>
        public static bool IsTextDataType(this DataType type)
        {
            // DataType is tested as bit flags; any overlap with Char or Varchar counts as text.
            return (type & (DataType.Char | DataType.Varchar)) > 0;
        }

        /// <summary>
        /// Indica se o valor do tipo de dado deve estar entre aspas.
        /// </summary>
        public static bool RequireQuote(this DataType type)
        {
            // Dates and times are quoted like text in generated SQL literals.
            return (type & (DataType.Char | DataType.Varchar | DataType.Date | DataType.Time | DataType.DateTime)) > 0;
        }
    }

    /// <summary>
    /// Cria a definição dos tipos de dados das colunas (tanto view quanto tabela).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public abstract class FieldTypeDefinition : Attribute
    {
        /// <summary>
        /// Nome que será utilizado na iteração com o banco de dados.
        /// Essa propriedade será utilizada em DDL e instruções DML.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Tipo do campo que será criado no Banco de Dados
        /// </summary>
        public DataType DataType { get; set; }
        /// <summary>
        /// Quantidade de caracteres ou dígitos do campo. 
        /// O comportamento dessa propriedade depende do tipo do campo.
        /// </summary>
        public int Size { get; set; }
        /// <summary>
        /// Quantidade de dígitos decimais para tipos numéricos decimais.
        /// </summary>
        public int Precision { get; set; }

        /// <summary>
        /// Virtual so Field can force it true for primary keys.
        /// </summary>
        public virtual bool NotNull { get; set; }
    }

    /// <summary>
    /// Campo em uma tabela, coluna em uma view. // Antigo 'DatabaseColumnAttribute'
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Field : FieldTypeDefinition, IBaseFieldAttribute
    {
        private Type domain;

        /// <summary>
        /// Indica se o campo é chave primária
        /// </summary>
        public bool IsPK { get; set; }
        /// <summary>
        /// Indica se o campo é de auto-incremento.
        /// </summary>
        public bool AutoIncrement { get; set; }
        /// <summary>
        /// Indica se o campo é de preenchimento obrigatório.
        /// </summary>
        public bool Required { get; set; }
        /// <summary>
        /// Uma pequena descrição do campo.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Nome do campo de referencia dentro da classe
        /// que está sendo mapeada.
        /// </summary>
        public string ReferenceField { get; set; }

        public override bool NotNull
        {
            get
            {
                // A primary key is always not null, whatever was set; setting false on a PK field
                // has no effect on the getter.
                return this.IsPK || base.NotNull;
            }

            set
            {
                base.NotNull = value;
            }
        }

        public FieldCharCase CharCase { get; set; }
        public FieldFlags Flags { get; set; }

        /// <summary>
        /// Deve ser utilizado quando deseja aceitar 
        /// apenas números de CPF, CNPJ, CEP e campos numéricos.
        /// </summary>
        public bool SomenteNumeros { get; set; }

        /// <summary>
        /// Domínio que este campo utiliza
        /// </summary>
        public Type Domain
        {
            get
            {
                return this.domain;
            }
            set
            {
                // Setting a domain overwrites any DataType, Size or Precision set earlier, but
                // attribute initializers that come after Domain win again, so order in the
                // attribute usage matters.
                this.domain = value;

                if (this.domain != null)
                {
                    var domainFind = DatabaseUtils.GetDomain(this.domain);

                    // An unknown domain type leaves the current values untouched.
                    if (domainFind != null)
                    {
                        this.DataType = domainFind.DataType;
                        Size = domainFind.Size;
                        Precision = domainFind.Precision;
                    }
                }
            }
        }

        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        public System.Reflection.MemberInfo PropertyInfo { get; set; }

        public FieldView View { get; set; }

        public void SetValue(object value, object referenceObj)
        {
            // Writes through PropertyInfo, so that member must be filled in before this is called.
            DatabaseUtils.SetValue(referenceObj, this.PropertyInfo, value);
        }
        /// <summary>
        /// Construtor padrão do Atributo de Mapeamento
        /// </summary>
        public Field()
        {
            PropertyName = null;
            IsPK = false;
            AutoIncrement = false;
            Description = String.Empty;
            // Goes through the setter; null skips the domain lookup.
            Domain = null;
            ReferenceField = null;
            Flags = FieldFlags.None;
            View = null;
            CharCase = FieldCharCase.Normal;
        }

        /// <summary>
        /// Construtor com nome, descrição e, opcionalmente, o domínio do campo
        /// </summary>
        public Field(string name, string description, Type domain = null) : this()
        {
            Name = name;
            Description = description;
            Domain = domain;
        }
    }
}
