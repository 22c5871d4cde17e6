using System;
using System.Linq;

using Market.Lib.Persistence.Database.Map;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Representa uma coluna que pode ser exibida com os dados de um objeto, por exemplo, em um dataset
    /// </summary>
    public class ColumnInfo
    {
        /// <summary>
        /// Kind of value a column holds, used to tell a plain field from one filled by a screen
        /// lookup or an enum; defaults to None since the constructors never set it.
        /// </summary>
        public enum TypeValueColumn
        {
            /// <summary>
            /// Nenhum tipo
            /// </summary>
            None,
            /// <summary>
            /// Valor ID provindo de uma seleção de registro de TELA(Lookup) de outra tabela, opção totalmente aberta
            /// Exemplo: Ao preencher o atributo StateId, seleciona na tela um registro inteiro de outra tabela e mantém o valor do ID do registro no atributo StateId
            /// </summary>
            Lookup,
            /// <summary>
            /// Valor ID provindo de uma seleção de registro de TELA(Lookup) de outra tabela que possua um atributo DsLookup, opção quase completa
            /// Exemplo: Ao preencher o atributo StateId, seleciona na tela um registro inteiro de outra tabela e mantém o valor do ID do registro no atributo StateId e a DESCRIÇÃO no atributo DsStateId
            /// </summary>
            DsLookup,
            /// <summary>
            /// Valor ID provindo de um enumerado gerado pelo Astract Ressource Generator 
            /// Exemplo: Informa o Código no atributo TypeId e no atributo DsTypeId seta a descrição do enum
            /// </summary>
            Enum,
            /// <summary>
            /// Coluna de valor numérico, alinhada a direita
            /// </summary>
            Numeric
        }

        /// <summary>
        /// Default mask for Decimal and Double columns when no format is given, e.g. 1234567.5
        /// shows as 1,234,567.50.
        /// </summary>
        private const string FORMAT_DEFAULT = "###,###,##0.00";

        private TypeValueColumn typeValueColumn;
        private FieldDisplayTextAlign displayTextAlign;

        /// <summary>
        /// Obtem o nome da propriedade, atributo de origem, da representação deste campo
        /// Exemplo: Se na classe Person existir o campo StateId com o mapping FieldView, o AtributoObjOrigem retornará StateId
        /// </summary>
        public string AtributoObjOrigem { get; set; }
        /// <summary>
        /// Nome do campo
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// Descrição de visualização do campo
        /// </summary>
        public string DisplayText { get; set; }
        /// <summary>
        /// Alinhamento do texto na visualiazacao do campo
        /// </summary>
        public FieldDisplayTextAlign DisplayTextAlign { get { return displayTextAlign; } set { displayTextAlign = value; } }
        /// <summary>
        /// Mascara de formatação
        /// </summary>
        public string DisplayFormat { get; set; }
        /// <summary>
        /// Descrição com no minimo a quantidade de caracteres do ToolTip e com no maximo 12 caracteres
        /// </summary>
        public string DisplayTextImp 
        { 
            get{
                // Fallback short label: texts over 12 characters keep the first 11 plus a dot, so
                // "Data de Nascimento" becomes "Data de Nas."; shorter texts pass through
                // unchanged.
                string def = DisplayText.Length > 12 ? DisplayText.Substring(0, 11) + "." : DisplayText;
                // An explicit short label wins; null or empty falls back to the cut display text,
                // so assigning null is harmless.
                return string.IsNullOrEmpty(displayTextImp)? def : displayTextImp;
            }
            set {
                displayTextImp = value;
            }
        }
        /// <summary>
        /// Starts empty so the getter uses the derived label until a value is assigned.
        /// </summary>
        private string displayTextImp = string.Empty;
        /// <summary>
        /// Dica de compreensão da descrição, pode ser totalmente diferente da descrição principal, não é necessario que contenha a descrição, a descrição será usada caso esta propriedade seja vazia
        /// </summary>
        public string ToolTip { get; set; }
        /// <summary>
        /// Tipo das informações para as quais esta coluna pode ser utilizada
        /// </summary>
        public Type TypeObjOrigem { get; set; }
        /// <summary>
        /// Tipo de dados da coluna
        /// </summary>
        public DataType DataType { get; set; }
        /// <summary>
        /// Tipo de valor desta coluna
        /// </summary>
        public TypeValueColumn TypeValue { get { return typeValueColumn; } set { typeValueColumn = value; } }

        /// <summary>
        /// construtor
        /// </summary>
        /// <param name="fieldName">Nome do campo</param>
        /// <param name="displayText">Descrição de visualização do campo</param>
        /// <param name="toolTip">Dica de compreensão da descrição</param>
        /// <param name="dataType">Tipo de dados da coluna</param>
        /// <param name="displayTextImp">Descrição com no minimo a quantidade de caracteres do ToolTip e com no maximo 12 caracteres</param>
        /// <param name="displayFormat">Mascara de formatação</param>
        /// <param name="typeObjOrigem">Tipo das informações para as quais esta coluna pode ser utilizada</param>
        /// <param name="fieldDisplayTextAlign">Alinhamento do texto na visualiazacao do campo</param>
        public ColumnInfo(string fieldName, string displayText, string toolTip, DataType dataType, string displayTextImp, string displayFormat, Type typeObjOrigem, FieldDisplayTextAlign fieldDisplayTextAlign = FieldDisplayTextAlign.Default)
        {
            // Every constructor leaves the string members non-null, so readers such as
            // GetColumnInfo can call Equals on them without checks.
            AtributoObjOrigem = string.Empty;
            FieldName = fieldName ?? string.Empty;
            DisplayText = displayText ?? string.Empty;
            DataType = dataType;
            // Only Decimal and Double columns get a mask; any format passed for another data type
            // is dropped.
            DisplayFormat = string.Empty;
            if (dataType == DataType.Decimal || dataType == DataType.Double)
            {
                DisplayFormat = displayFormat ?? string.Empty;
                // An empty or null format for a numeric column falls back to FORMAT_DEFAULT.
                if (DisplayFormat.Equals(string.Empty))
                {
                    DisplayFormat = FORMAT_DEFAULT;
                }
            }
            TypeObjOrigem = typeObjOrigem;
            // Must run after DisplayText is set, because the getter derives its fallback from
            // DisplayText.
            DisplayTextImp = displayTextImp;
            ToolTip = string.Empty;
            // A null tooltip stays empty, while an empty one copies DisplayText; the two inputs
            // mean different things.
            if (toolTip != null)
            {
                ToolTip = toolTip.Equals(string.Empty) ? DisplayText : toolTip;
            }
            displayTextAlign = fieldDisplayTextAlign;
        }

        /// <summary>
        /// construtor
        /// </summary>
        /// <param name="fieldName">Nome do campo</param>
        /// <param name="description">Descrição de visualização do campo</param>
        /// <param name="toolTip">Dica de compreensão da descrição</param>
        /// <param name="dataType">Tipo de dados da coluna</param>
        public ColumnInfo(string fieldName, string description, string toolTip, DataType dataType)
        {
            AtributoObjOrigem = string.Empty;
            FieldName = fieldName ?? string.Empty;
            DisplayText = description ?? string.Empty;
            // Same rule as the full constructor, but numeric columns always get FORMAT_DEFAULT
            // since no format can be passed.
            DisplayFormat = (dataType == DataType.Decimal || dataType == DataType.Double) ? ColumnInfo.FORMAT_DEFAULT : string.Empty;
            TypeObjOrigem = null;
            DataType = dataType;
            // The short label is the full text here, so texts over 12 characters come back whole
            // rather than cut.
            DisplayTextImp = DisplayText;
            ToolTip = string.Empty;
            if (toolTip != null)
            {
                ToolTip = toolTip.Equals(string.Empty) ? DisplayText : toolTip;
            }
        }

        /// <summary>
        /// construtor
        /// </summary>
        /// <param name="fieldName">Nome do campo</param>
        /// <param name="description">Descrição de visualização do campo</param>
        /// <param name="toolTip">Dica de compreensão da descrição</param>
        /// <param name="dataType">Tipo de dados da coluna</param>
        /// <param name="descriptionImp">Decrição resumida</param>
        public ColumnInfo(string fieldName, string description, string toolTip, DataType dataType, string descriptionImp)
        {
            AtributoObjOrigem = string.Empty;
            FieldName = fieldName ?? string.Empty;
            DisplayText = description ?? string.Empty;
            DisplayFormat = (dataType == DataType.Decimal || dataType == DataType.Double) ? ColumnInfo.FORMAT_DEFAULT : string.Empty;
            TypeObjOrigem = null;
            DataType = dataType;
            // A null or empty descriptionImp makes the getter fall back to the cut display text.
            DisplayTextImp = descriptionImp;
            ToolTip = string.Empty;
            if (toolTip != null)
            {
                ToolTip = toolTip.Equals(string.Empty) ? DisplayText : toolTip;
            }
        }

    }
}
