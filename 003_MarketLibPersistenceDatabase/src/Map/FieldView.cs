using System;
using System.Reflection;
using Market.Lib.Persistence.Database.Engine;

namespace Market.Lib.Persistence.Database.Map
{
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldView : Attribute, IBaseFieldAttribute
    {
        private string displayTextImp = String.Empty;
        private System.Type typeConsulta;
        private string displayFormat = String.Empty;

        /// <summary>
        /// Two decimals for money values, three for quantities.
        /// </summary>
        private const string DISPLAY_VALOR_FORMAT_DEFAULT = "###,##0.00";
        private const string DISPLAY_QTD_FORMAT_DEFAULT = "###,##0.000";

        /// <summary>
        /// Print titles longer than this are cut to 11 characters plus a dot, keeping the total at
        /// 12.
        /// </summary>
        public const int MAX_DESC_IMP = 12;

        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        /// <summary>
        /// MemberInfo informa como pegar o valor da propriedade de
        /// entidades de persistencia. Como a anotação pode ser em cima de-
        /// Property ou em cima de propertys no FieldView.
        /// </summary>
        public System.Reflection.MemberInfo PropertyInfo { get; set; }
        private Type domain;

        /// <summary>
        /// Indica qual a coluna que esta view está decorando.
        /// </summary>
        public Field Field { get; set; }

        /// <summary>
        /// Indica se o campo é somente leitura. Os campos Identity
        /// por padrão são somente leitura e não podem ser alterados.
        /// </summary>
        public bool ReadOnly { get; set; }


        /// <summary>
        /// Máscara de Apresentação na View
        /// É recomendado que se use no máximo 100 caracteres.
        /// </summary>
        public string DisplayFormat
        {
            get
            {
                return this.displayFormat;
            }
            set
            {
                this.displayFormat = value;

            }
        }


        private FieldDisplayTextAlign displayTextAlign;

        /// <summary>
        /// Alinhamento do texto no grid.
        /// </summary>
        public FieldDisplayTextAlign DisplayTextAlign
        {
            get { return this.displayTextAlign; }
            set { this.displayTextAlign = value; }
        }

        /// <summary>
        /// Texto que será utilizado no Título do Campo
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// Nome da classe de referencia (look-up).
        /// </summary>
        public string ReferenceLookup { get; set; }

        /// <summary>
        /// Se true, indica que é campo obrigatório de preenchimento.
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Texto que será utilizado no campo titulo na Impressão.
        /// </summary>
        public string DisplayTextImp
        {
            get
            {
                // An explicit print title wins over the truncated display text.
                if (!displayTextImp.Equals(string.Empty)) return this.displayTextImp;
                // Throws if DisplayText is null and no explicit print title has been set.
                return this.DisplayText.Length > FieldView.MAX_DESC_IMP ? this.DisplayText.Substring(0, FieldView.MAX_DESC_IMP - 1) + "." : this.DisplayText;
            }
            set { this.displayTextImp = value; }
        }

        /// <summary>
        /// Se o DataSourceCombo estiver preenchido, essa propriedade deve ser preenchida informando-
        /// a classe que será utilizada para chamar a lista de registros.
        /// </summary>
        public Type TypeConsulta
        {
            get { return this.typeConsulta; }
            set { this.typeConsulta = value; }
        }

        /// <summary>
        /// Nome do campo da consulta que será utilizado como retorno.
        /// </summary>
        public string CampoRetorno { get; set; }

        /// <summary>
        /// Se essa combo estiver sendo utilizada, esse valor retornará a 
        /// classe que contém a lista de valores. Caso contrário retorna null.
        /// </summary>
        public System.Type DataSourceCombo { get; set; }
        public string DataSourceComboFiltro { get; set; }
        public string DataSourceComboOrder { get; set; }

        /// <summary>
        /// Domínio que este campo view utiliza
        /// </summary>
        public Type Domain
        {
            get
            {
                return this.domain;
            }
            set
            {
                // Unlike Field, only DataType and Size are copied from the domain; precision is
                // not carried.
                this.domain = value;

                if (this.domain != null)
                {
                    var domainFind = DatabaseUtils.GetDomain(this.domain);

                    if (domainFind != null)
                    {
                        this.DataType = domainFind.DataType;
                        Size = domainFind.Size;
                    }
                }
            }
        }

        public DataType DataType { get; set; }
        public int Size { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Returns an empty string for every type other than Decimal and Double, even when
        /// DisplayFormat is set.
        /// </summary>
        public string GetDisplayFormatDefault(DataType type, System.Type domain)
        {
            string displayFormatTemp = String.Empty;
            if (type == DataType.Decimal || type == DataType.Double)
            {
                displayFormatTemp = this.DisplayFormat;
                // Comparison with string.Empty is false for null, so a null DisplayFormat is
                // returned as null.
                if (displayFormatTemp == string.Empty)
                {
                    // Compares exact types, so only DmQtd itself selects the quantity format.
                    if (domain == typeof(DmQtd))
                        displayFormatTemp = DISPLAY_QTD_FORMAT_DEFAULT;
                    else
                        displayFormatTemp = DISPLAY_VALOR_FORMAT_DEFAULT;
                }
            }
            return displayFormatTemp;
        }

        public void SetValue(object value, object referenceObj)
        {
            // Views are not written back through reflection.
            throw new Exception("Operação não suportada para classe '" + typeof(FieldView).FullName + "'");
        }
    }


    /// <summary>
    /// Indica que que uma propriedade do tipo enum listada deve estar na combo
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComboList : Attribute, IBaseFieldAttribute
    {
        #region IBaseFieldAttribute Members

        public string PropertyName { get; set; }
        public Type PropertyType { get; set; }
        public System.Reflection.MemberInfo PropertyInfo { get; set; }

        #endregion

        /// <summary>
        /// Título da coluna da combo
        /// </summary>
        public string TitleColumn { get; set; }
        /// <summary>
        /// Informando true está propriedade será utilizada como Display
        /// </summary>
        public bool IsDisplayMember { get; set; }

        /// <summary>
        /// Informando true está propriedade será utilizada como Value
        /// </summary>
        public bool IsValueMember { get; set; }
        public void SetValue(object value, object referenceObj)
        {
            // The message names FieldView rather than ComboList.
            throw new Exception("Operação não suportada para classe '" + typeof(FieldView).FullName + "'");
        }
    }

}
