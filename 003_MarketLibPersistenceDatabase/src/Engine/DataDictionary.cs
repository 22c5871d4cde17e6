using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using Market.Lib.Persistence.Database.Map;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Representa uma lista de colunas que podem ser exibidas com os dados de um objeto, por exemplo, em um dataset
    /// </summary>
    public class DataDictionary : List<ColumnInfo>
    {
        /// <summary>
        /// Adiciona as descrições dos campos da classe passada
        /// </summary>
        /// <param name="type">Tipo da informação da qual as descrições serão carregadas.</param>
        public void Add(Type type)
        {
            // Mapped fields come first, so a lookup returns a Field column before a FieldView
            // sharing its name.
            List<Field> fields = DatabaseUtils.GetFields<Field>(type, null);
            if (fields != null)
            {
                ColumnInfo tempInfo;
                foreach (Field field in fields)
                {
                    // Fields without a View attribute are not displayable and get no column.
                    if (field.View != null)
                    {
                        // The column is named after the database field, while AtributoObjOrigem
                        // keeps the property name, so lookups can use either.
                        tempInfo = new ColumnInfo(field.Name, field.View.DisplayText, field.Description, field.DataType, field.View.DisplayTextImp, field.View.GetDisplayFormatDefault(field.DataType, field.Domain), type, field.View.DisplayTextAlign);
                        tempInfo.AtributoObjOrigem = field.PropertyName;
                        base.Add(tempInfo);
                    }
                }
            }
            List<FieldView> fieldsView = DatabaseUtils.GetFields<FieldView>(type, null);
            if (fieldsView != null)
            {
                foreach (FieldView fieldView in fieldsView)
                {
                    // A FieldView tied to a Field was already added through that field; only
                    // standalone views are added here to avoid duplicates.
                    if (fieldView.Field == null)
                    {
                        // Standalone views have no database column, so the property name serves as
                        // the field name.
                        ColumnInfo cInfo = new ColumnInfo(fieldView.PropertyName, fieldView.DisplayText, fieldView.Description, fieldView.DataType, fieldView.DisplayTextImp, fieldView.GetDisplayFormatDefault(fieldView.DataType, fieldView.Domain), type, fieldView.DisplayTextAlign);
                        cInfo.AtributoObjOrigem = fieldView.PropertyName;
                        base.Add(cInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Obtem as informações de coluna de um campo específico
        /// </summary>
        /// <param name="fieldName">Nome do campo ou propriedade que a coluna refere</param>
        /// <returns>Retorna as informações de uma coluna, caso não encontre retorna nulo</returns>
        public ColumnInfo GetColumnInfo(string fieldName)
        {
            for ( int i = 0; i < Count; i++ )
            {                
                // Matches the column name or the source property, case-sensitive; a null fieldName
                // throws here.
                if (fieldName.Equals(this[i].FieldName) || fieldName.Equals(this[i].AtributoObjOrigem))
                {
                    return this[i];
                }
            }
            // No match returns null, which callers must check.
            return null;
        }
    }
}
