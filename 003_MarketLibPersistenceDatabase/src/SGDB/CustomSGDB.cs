using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Market.Lib.Persistence.Database.SGDB
{
    //---------------------------------------
    // Gerador de SQLs de um container
    //---------------------------------------
    /// <summary>
    /// Gerador de SQLs comum a todos os contêineres. 
    /// </summary>
    public abstract class CustomSGDB : ISGDB
    {
        //abstract
        /// <summary>
        /// Diz se esse banco suporta "schemas".
        /// </summary>
        public abstract bool SupportSchema
        {
            get;
        }

        //DDL - Creators
        /// <summary>
        /// Gerar o 'tipo' do SQL para um campo a partir de um objeto <see cref="FieldDefinition"/> ou <see cref="FieldTypeDefinition"/>".
        /// </summary>
        /// <param name="dataType"><see cref="FieldDefinition"/> ou <see cref="FieldTypeDefinition"/> para montar a declaração do campo.</param>
        /// <returns></returns>
        public abstract string GetSQLPart_CreateObjectDataType(FieldTypeDefinition dataType);

        /// <summary>
        /// Conexão atrelada ao SGDB.
        /// </summary>
        public IConnection Connection { get; set; }

        //DML - GetSQL
        /// <summary>
        /// Obter os campos do tipo <see cref="MasterTable" />-<see cref="FieldMaster"/>
        /// </summary>
        /// <param name="obj">Classe que contém os atributos de tipo <see cref="MasterTable" />-<see cref="FieldMaster"/>
        /// </param>
        /// <returns>Detalhes dos campos e valores</returns>
        private Dictionary<Field, object> getFieldsMasterPKey(object obj)
        {
            Dictionary<Field, object> result = new Dictionary<Field, object>();

            Dictionary<FieldMaster, object> masterFields = DatabaseUtils.GetFields<FieldMaster>(obj, (field, value) =>
            {
                return value != null;
            });
            if (masterFields != null)
            {
                foreach (KeyValuePair<FieldMaster, object> field in masterFields)
                {
                    if (field.Value != null)
                    {
                        Dictionary<Field, object> fieldMasterPKs = DatabaseUtils.GetFieldsToPersist(field.Value, ConnectionHelper.GetConn(this.Connection).DefaultValues, (f, v) =>
                        {
                            return f.IsPK && v != null;
                        });

                        if (fieldMasterPKs != null)
                        {
                            foreach (var fieldMasterPK in fieldMasterPKs)
                            {
                                result.Add(fieldMasterPK.Key, fieldMasterPK.Value);
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Erro interno: Valor null no atributo " + field.Key.PropertyName);
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Gerar comando DML de INSERT de um objeto.
        /// </summary>
        /// <param name="obj">Valores que serão inseridos</param>
        /// <param name="hasReturningClause">Referência para uma variável que retorna o parâmetro <c>returning</c> do SQL de insert.</param>
        /// <returns>SQL DML de INSERT</returns>
        public virtual string GetDML_Insert(object obj, out bool hasReturningClause)
        {
            //Verifica instância informada de parâmetro
            DatabaseUtils.CheckInstance(obj, System.Reflection.MethodInfo.GetCurrentMethod(), "Parâmetro de novos valores(obj) não pode ser null");

            //Verifica anotação
            DatabaseUtils.CheckTableAnnotation(obj, System.Reflection.MethodInfo.GetCurrentMethod());

            TableAttribute table = DatabaseUtils.GetTable(obj);

            Dictionary<Field, object> values = DatabaseUtils.GetFieldsToPersist(obj, this.Connection.DefaultValues, (Field field, object value) =>
            {
                if (value != null && (!field.AutoIncrement || Number.TryStrToInt(value.ToString(), 0) != 0))
                {
                    return !(field.Flags.HasFlag(FieldFlags.HideInInsert));
                }
                else
                {
                    return false;
                }
            });

            //Obter colunas de chave master
            foreach (KeyValuePair<Field, object> fieldMasterPK in getFieldsMasterPKey(obj))
            {
                values.Add(fieldMasterPK.Key, fieldMasterPK.Value);
            }

            //Campos de retorno
            Dictionary<Field, object> returningFields = DatabaseUtils.GetFields<Field>(obj, (f, v) => { return f.AutoIncrement; });

            //Chama função para geração do SQL
            var result = GetDML_Insert(table, values, returningFields?.Keys);

            hasReturningClause = !returningFields.IsEmpty();

            return result;
        }

        /// <summary>
        /// Gerar comando DML de INSERT de um objeto.
        /// </summary>
        /// <param name="table">Tabela destino</param>
        /// <param name="values">Valores que serão inseridos</param>
        /// <param name="returningFields">Campos que o SQL deve retornar</param>
        /// <returns></returns>
        public virtual string GetDML_Insert(TableAttribute table, Dictionary<Field, object> values, IEnumerable<Field> returningFields)
        {
            string sql = null;
            if (values != null)
            {
                sql = "insert into " + this.GetSQLPart_TableName(table) + "(";

                //Fields          
                foreach (KeyValuePair<Field, object> value in values)
                {
                    if (value.Value != null)
                    {
                        sql = sql + this.GetSQLPart_FieldName(value.Key) + ", ";
                    }
                }
                sql = sql.Remove(sql.Length - 2) + ")\nvalues(";

                //Values
                foreach (KeyValuePair<Field, object> value in values)
                {
                    if (value.Value != null)
                    {
                        sql = sql + this.GetSQLPart_FieldValue(value.Key, value.Value) + ", ";
                    }
                }
                sql = sql.Remove(sql.Length - 2) + ")";

                //Returning Clause
                if (returningFields != null && returningFields.Count() > 0)
                {
                    sql += "\nreturning ";
                    foreach (Field field in returningFields)
                    {
                        sql = sql + this.GetSQLPart_FieldName(field) + ", ";
                    }
                    sql = sql.Remove(sql.Length - 2) + ";";
                }
                else
                {
                    sql += ";";
                }
            }

            return sql;
        }

        private bool lookupVazio(IMappedLookup lookup)
        {
            return lookup == null || lookup.Vazio;
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando DML de UPDATE comparando novos valores de um objeto com valores antigos de um outro objeto.
        /// </summary>
        /// <param name="newObj">Valores que serão atualizados</param>
        /// <param name="oldObj">Valores atuais</param>
        /// <returns>SQL DML de UPDATE ou <c>null</c> caso não existam mudanças.</returns>
        public virtual string GetDML_Update(object newObj, object oldObj)
        {
            //Verifica instância informada de parâmetro
            DatabaseUtils.CheckInstance(newObj, System.Reflection.MethodInfo.GetCurrentMethod(), "Parâmetro de novos valores(newValues) não pode ser null");

            //Pega os valores de campos que podem ser persistidos do objeto novo
            var newValues = DatabaseUtils.GetFieldsToPersist(newObj, this.Connection.DefaultValues, (Field field, object value) =>
            {
                return !(field.Flags.HasFlag(FieldFlags.HideInUpdate));
            });

            //Pegar os valores antigos
            var oldValues = DatabaseUtils.GetFieldsToPersist(oldObj, this.Connection.DefaultValues);

            Dictionary<Field, object> values = null;
            //Caso tenha valores antigos montar estrutura com valores que foram alterados
            if (oldValues != null)
            {
                values = new Dictionary<Field, object>();

                foreach (var newValue in newValues)
                {
                    if (oldValues.ContainsKey(newValue.Key))
                    {
                        object oldValue = oldValues[newValue.Key];

                        if (newValue.Value is IMappedLookup)
                        {
                            var oldValueLookup = oldValue as IMappedLookup;
                            var newValueLookup = newValue.Value as IMappedLookup;
                            if (lookupVazio(oldValueLookup) && !lookupVazio(newValueLookup) || !lookupVazio(oldValueLookup) && lookupVazio(newValueLookup) || !lookupVazio(oldValueLookup) && !oldValue.Equals(newValue.Value))
                            {
                                values.Add(newValue.Key, newValue.Value);
                            }
                        }
                        else if (((oldValue == null) && (newValue.Value != null)) ||
                            ((oldValue != null) && (newValue.Value == null)) ||
                            ((oldValue != null) && (!oldValue.Equals(newValue.Value)))
                            )
                        {
                            values.Add(newValue.Key, newValue.Value);
                        }
                    }
                }
            }
            //Caso contrário considerar que todos os valores foram alterados
            else
            {
                values = newValues;
            }

            //Monta mensagem de resultado
            string result = null;

            //Chama função para geração do SQL
            if (values.Count > 0)
            {
                if (oldObj != null)
                {
                    //Verifica anotação
                    DatabaseUtils.CheckTableAnnotation(oldObj, System.Reflection.MethodInfo.GetCurrentMethod());
                }
                //Verifica anotação
                DatabaseUtils.CheckTableAnnotation(newObj, System.Reflection.MethodInfo.GetCurrentMethod());

                //Monta as cláusulas where a partir de campos que foram anotados como "parte da chave primária".
                object whereObj = (oldObj != null ? oldObj : newObj);

                Dictionary<Field, object> where = DatabaseUtils.GetFieldsToPersist(whereObj, null, (f, v) => { return f.IsPK; });

                foreach (KeyValuePair<Field, object> fieldMasterPK in this.getFieldsMasterPKey(whereObj))
                {
                    where.Add(fieldMasterPK.Key, fieldMasterPK.Value);
                }

                result = GetDML_Update(DatabaseUtils.GetTable(newObj), values, where);
            }

            return result;
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando DML de UPDATE de todos os campos com valor atribuído.
        /// </summary>
        /// <param name="obj">Valores que serão atualizados</param>
        /// <returns>SQL DML de UPDATE ou <c>null</c> caso não existam mudanças.</returns>
        public virtual string GetDML_Update(object obj)
        {
            return this.GetDML_Update(obj, null);
        }

        /// <summary>
        /// Gerar comando DML de UPDATE.
        /// </summary>
        /// <param name="table">Tabela destino</param>
        /// <param name="values">Valores que serão inseridos</param>  
        /// <param name="where">Cláusulas de comparação (Chave primária)</param>
        /// <param name="ignoreEmptyWhere">Ignorar ausência de cláusulas where</param>
        /// <returns>SQL DML de UPDATE</returns>
        public virtual string GetDML_Update(TableAttribute table, Dictionary<Field, object> values, Dictionary<Field, object> @where, bool ignoreEmptyWhere = false)
        {
            string result = null;
            if (@where.IsEmpty() && !ignoreEmptyWhere)
            {
                MException ex = new MException("[" + typeof(CustomSGDB) + ".GetDM_Update(TableAttribute, Dictionary, Dictionary, bool)] Erro ao obter clausula \"where\" para o SQL.\nNenhum campo informado no parâmetro \"where\".");
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(ex);
                }
                throw ex;
            }

            if (!values.IsEmpty())
            {
                result = "update " + this.GetSQLPart_TableName(table) + "\nset\n";

                string fieldValue = string.Empty;

                foreach (KeyValuePair<Field, object> value in values)
                {
                    fieldValue = GetSQLPart_FieldValue(value.Key, value.Value);
                    if(fieldValue.Trim().Equals(string.Empty))
                    {
                        fieldValue = " null ";
                    }
                    result = result + "  " + this.GetSQLPart_FieldName(value.Key) + " = " + fieldValue + ",\n";
                }
                result = result.Remove(result.Length - 2) + "\nwhere " + GetDML_Where(where) + ";";
            }

            return result;
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando DML de DELETE de um objeto.
        /// </summary>
        /// <param name="obj">Objeto a ser deletado no formato de um objeto(mapeado).</param>
        /// <param name="onlyPK">Apenas campos chaves primárias do filtro devem ser utilizados</param>
        /// <param name="ignoreEmptyWhere">Ignora se o SQL vai aceitar filtro vazio</param>
        /// <returns>SQL DML de DELETE</returns>
        public virtual string GetDML_Delete(object obj, bool onlyPK = true, bool ignoreEmptyWhere = false)
        {
            //Verifica instância informada de parâmetro
            DatabaseUtils.CheckInstance(obj, System.Reflection.MethodInfo.GetCurrentMethod(), "Parâmetro de valores a excluir(obj) não pode ser null");

            //Verifica anotação
            DatabaseUtils.CheckTableAnnotation(obj, System.Reflection.MethodInfo.GetCurrentMethod());

            Dictionary<Field, object> values = DatabaseUtils.GetFieldsToPersist(obj, null, (f, v) => { return onlyPK ? f.IsPK : v != null; });

            //Obter colunas de chave master
            foreach (KeyValuePair<Field, object> fieldMasterPK in this.getFieldsMasterPKey(obj))
            {
                values.Add(fieldMasterPK.Key, fieldMasterPK.Value);
            }
 
            return GetDML_Delete(DatabaseUtils.GetTable(obj), values, onlyPK, ignoreEmptyWhere);
        }

        /// <summary>
        /// Gerar comando DML de WHERE de um objeto.
        /// </summary>
        /// <param name="obj">Objeto a ser usado como filtro no formato de um objeto(mapeado).</param>
        /// <param name="filterOnlyPK">Apenas campos chaves primárias do filtro devem ser utilizados</param>
        /// <param name="alias">Alias da tabela</param>
        /// <returns>SQL DML de WHERE</returns>
        public virtual string GetDML_Where(object obj, bool filterOnlyPK = true, string alias = "", bool checkTable = true)
        {
            //Verifica anotação
            if (checkTable)
            {
                DatabaseUtils.CheckTableAnnotation(obj, System.Reflection.MethodInfo.GetCurrentMethod());
            }

            string result = null;
            if (DatabaseUtils.GetTable(obj) != null || !checkTable)
            {
                Dictionary<Field, object> values = DatabaseUtils.GetFieldsToPersist(obj, null, (f, v) => { return (filterOnlyPK && f.IsPK) || (!filterOnlyPK && v != null); });

                //Obter colunas de chave master
                foreach (KeyValuePair<Field, object> fieldMasterPK in this.getFieldsMasterPKey(obj))
                {
                    values.Add(fieldMasterPK.Key, fieldMasterPK.Value);
                }

                if (values.IsEmpty())
                {
                    MException ex = new MException("[" + typeof(CustomSGDB) + ".GetDML_WhereStatement(obj)] Erro ao obter clausula 'where' para o SQL.\nNenhuma anotação de chave primária(IsPK) na classe '" + obj.GetType().FullName + "'.");
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.Error(ex);
                    }
                    throw ex;
                }

                if (values != null && values.Count > 0)
                {
                    result = "";
                    foreach (KeyValuePair<Field, object> value in values)
                    {
                        if ((!filterOnlyPK || !value.Key.IsPK || value.Value != null) && (filterOnlyPK || !typeof(string).IsAssignableFrom(value.Key.PropertyType) || !value.Value.Equals(string.Empty)))
                        {
                            result = result + (StringHelper.IsEmpty(alias, true) ? "" : alias + ".") + this.GetSQLPart_FieldName(value.Key) + " = " + this.GetSQLPart_FieldValue(value.Key, value.Value) + "\nand   ";
                        }
                    }
                    if (result.Length >= 7)
                    {
                        result = result.Remove(result.Length - 7);
                    }
                }
            }

            return result;
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando DML de DELETE.
        /// </summary>
        /// <param name="table">Tabela destino</param>
        /// <param name="where">Valores que devem ser deletados.</param>
        /// <param name="onlyPK">Apenas campos chaves primárias do filtro devem ser utilizados</param>
        /// <param name="ignoreEmptyWhere">WHERE vazio NÃO gera exceção</param>
        /// <returns>SQL DML de DELETE</returns>
        public virtual string GetDML_Delete(TableAttribute table, Dictionary<Field, object> @where, bool onlyPK = true, bool ignoreEmptyWhere = false)
        {
            string result = null;
            if (!@where.IsEmpty())
            {
                //where tratado
                string whereStr = GetDML_Where(where, onlyPK);

                if (StringHelper.IsEmpty(whereStr, true) && !ignoreEmptyWhere)
                {
                    MException ex = new MException("[" + typeof(CustomSGDB) + ".GetDML_Delete(TableAttribute, Dictionary, bool, bool)] Erro ao obter clausula \"where\" para o SQL.\nNenhum campo foi identificado para montar a cláusula \"where\".");
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.Error(ex);
                    }
                    throw ex;
                }

                result = "delete from " + this.GetSQLPart_TableName(table) + "\nwhere " + whereStr + ";";
            }

            return result;
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando DML de WHERE com valores informados.
        /// </summary>
        /// <param name="values">Campos/Valores que serão usados para montar a cláusula WHERE</param>
        /// <param name="filterOnlyPK">Apenas campos chaves primárias do filtro devem ser utilizados</param>
        /// <param name="alias">Parâmetro que vai "apelidar o nome da tabela"</param>
        /// <returns>SQL DML de WHERE</returns>
        public virtual string GetDML_Where(Dictionary<Field, object> values, bool filterOnlyPK = true, string alias = "")
        {
            string result = null;
            if (values.IsEmpty())
            {
                MException ex = new MException("[" + typeof(CustomSGDB) + ".GetDML_WhereStatement(Dictionary, bool, string)] Erro ao obter clausula 'where' para o SQL.\nNenhum valor informado para geração da cláusula \"where\".");
                if (LogManager.Enabled)
                {
                    LogManager.Instance.Error(ex);
                }
                throw ex;
            }
            result = "";
            foreach (KeyValuePair<Field, object> value in values)
            {
                if (!filterOnlyPK || value.Key.IsPK)
                {
                    result = result + (StringHelper.IsEmpty(alias, true) ? "" : alias + ".") + this.GetSQLPart_FieldName(value.Key) + " = " + this.GetSQLPart_FieldValue(value.Key, value.Value) + "\nand   ";
                }
            }
            if (result.Length >= 7)
            {
                result = result.Remove(result.Length - 7);
            }
            return result;
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando SQL de SELECT de um tipo mapeado como tabela.
        /// </summary>
        /// <param name="type">Tipo mapeado como tabela</param>
        /// <param name="pars">Parâmetros do select (where, group by, order by e detalhes)</param>
        /// <returns>SQL de SELECT</returns>
        public virtual string GetSelect(System.Type type, SelectParams pars = null)
        {
            string select;
            string from;
            if (pars.GetFieldDetail() != null)
            {
                select = "select tr.*\n";
                from = "from " + this.GetSQLPart_TableName((TableAttribute)pars.FieldDetail.ManyToManyTable) + " tl\n      join " + this.GetSQLPart_TableName(type) + " tr\n";

                string join = "";
                foreach (RelationField relationField in pars.FieldDetail.ManyFields)
                {
                    if (relationField is ManyToOneField)
                    {
                        join = join + (StringHelper.IsEmpty(join, true) ? "" : "and ") + "tl." + relationField.LeftName + " = tr." + relationField.RightName + "\n";
                    }
                }
                from = from + "        on " + join;
            }
            else
            {
                select = "select *\n";
                from = "from " + this.GetSQLPart_TableName(DatabaseUtils.GetTable(type)) + "\n";
            }

            return select + from +
                (!StringHelper.IsEmpty(pars.GetWhere(), true) ? "where " + pars.Where + "\n" : "") +
                (!StringHelper.IsEmpty(pars.GetGroupBy(), true) ? "group by " + pars.GroupBy + "\n" : "") +
                (!StringHelper.IsEmpty(pars.GetOrderBy(), true) ? "order by " + pars.OrderBy + "\n" : "");
        }

        //DML - GetSQL
        /// <summary>
        /// Gerar comando SQL de SELECT filtrando pela chave primária de um objeto mapeado.
        /// </summary>
        /// <param name="obj">Objeto mapeado usado como filtro</param>
        /// <param name="pars">Parâmetros do select (where, group by, order by e detalhes)</param>
        /// <returns>SQL de SELECT</returns>
        public virtual string GetSelect(object obj, SelectParams pars = null)
        {
            string where = GetDML_Where(obj, true, "", true);

            if (!StringHelper.IsEmpty(pars.GetWhere(), true))
            {
                where = where + (StringHelper.IsEmpty(where, true) ? "" : " and ") + pars.Where;
            }

            if (pars == null && !StringHelper.IsEmpty(where, true))
            {
                pars = new SelectParams();
            }

            if (pars != null)
            {
                pars.Where = where;
            }

            return GetSelect(obj.GetType(), pars);
        }

        /// <summary>
        /// Função que monta parte da string de SQL com o nome do domínio.
        /// </summary>
        /// <param name="mappedDomain">Tipo que já foi anotado como Domain</param>
        /// <returns>String que indica campo</returns>
        public virtual string GetSQLPart_DomainName(System.Type mappedDomain)
        {
            return this.GetSQLPart_DomainName(DatabaseUtils.GetDomain(mappedDomain));
        }


        /// <summary>
        /// Função que monta parte da string de SQL com o nome do domínio.
        /// </summary>
        /// <param name="domain">Domínio anotado</param>
        /// <returns>String que representa nome de do domínio</returns>
        public virtual string GetSQLPart_DomainName(Domain domain)
        {
            if (domain != null)
            {
                string schemaName = SupportSchema && !"".Equals(domain.Schema) ? domain.Schema + "." : "";
                return schemaName + domain.Name;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Função que monta parte da string de SQL com o nome da tabela.
        /// </summary>
        /// <param name="mappedTable">Tipo de uma tabela</param>
        /// <returns>String que representa nome da tabela</returns>
        public virtual string GetSQLPart_TableName(System.Type mappedTable)
        {
            return this.GetSQLPart_TableName(DatabaseUtils.GetTable(mappedTable));
        }

        /// <summary>
        /// Função que monta parte da string de SQL com o nome da tabela.
        /// </summary>
        /// <param name="mappedTable">Objeto de uma tabela</param>
        /// <returns>String que representa nome da tabela</returns>
        public virtual string GetSQLPart_TableName(object mappedTable)
        {
            return this.GetSQLPart_TableName(DatabaseUtils.GetTable(mappedTable));
        }

        /// <summary>
        /// Função que monta parte da string de SQL com nome do de uma tabela(<see cref="TableAttribute"/>).
        /// </summary>
        /// <param name="table">Tabela(ou visão)</param>
        /// <returns></returns>
        public virtual string GetSQLPart_TableName(TableAttribute table)
        {
            if (table != null)
            {
                string schemaName = SupportSchema && !"".Equals(table.Schema) ? table.Schema + "." : "";
                return schemaName + table.Name;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Função que monta parte da string no SQL com o nome do campo.
        /// </summary>
        /// <param name="field">Campo do domínio</param>
        /// <returns>String que indica</returns>
        public virtual string GetSQLPart_FieldName(Field field)
        {
            return field.Name;
        }



        /// <summary>
        /// Função que monta parte da string de SQL com os valores do campo.
        /// </summary>
        /// <param name="field">Campo a ser declarado</param>
        /// <param name="value">Valor a ser tratado</param>
        /// <returns>String que representa o valor a partir do mapeamento do campo</returns>
        public virtual string GetSQLPart_FieldValue(Field field, object value)
        {
            //tratar objeto caso seja um objeto anotado como tabela
            object _value = value;
            if (value is Market.Lib.Persistence.Database.Map.IMappedLookup)
            {

                _value = (value as Market.Lib.Persistence.Database.Map.IMappedLookup).GetValueID();
            }

            //null...!!!
            if (_value == null)
            {
                return "null";
            }

            //Identifica o tipo de campo por domínio ou por anotação local do campo
            FieldTypeDefinition fieldType = null;
            if (field.Domain == null)
            {
                fieldType = field;
            }
            else
            {
                fieldType = DatabaseUtils.GetDomain(field.Domain);
                if (fieldType == null)
                {
                    throw new MException("Domínio de dados inválido!");
                }
            }


            string result = null;
            if (field.Flags.HasFlag(FieldFlags.ValueIsSQL))
            {
                result = result + "(" + _value.ToString() + ")";
            }
            else
            {
                switch (fieldType.DataType)
                {
                    case DataType.Boolean: result = GetSQLPart_FieldValueBoolean((bool)_value); break;
                    case DataType.Numeric:
                    case DataType.Double:
                    case DataType.Float:
                    case DataType.Decimal:
                        result = _value.ToString().Replace(",", "."); break;
                    case DataType.Date: result = DateTimeHelper.FormatoDataDB((DateTime)_value); break;
                    case DataType.Time: result = DateTimeHelper.FormatoHoraDB((DateTime)_value); break;
                    case DataType.DateTime: result = DateTimeHelper.FormatoDataHoraDB((DateTime)_value); break;
                    // Numbers keep the dot as decimal separator under any culture.
                    default: result = Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture); break;
                }
                if (fieldType.DataType.RequireQuote())
                {
                    result = "'" + result.Replace("'", "''") + "'";
                }

            }

            return result;
        }


        /// <summary>
        /// Função que monta parte da string de SQL com os valores do campo (específico para booleano).
        /// </summary>
        /// <param name="value">Valor a ser tratado</param>
        /// <returns>String que representa o valor a partir do mapeamento do campo</returns>
        public virtual string GetSQLPart_FieldValueBoolean(bool value)
        {
            if (!value)
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }


        //-------DDL--------

        /// <summary>
        /// Função que gerar uma string de SQL para a criação do schema.
        /// </summary>
        /// <param name="schemaName">Nome do schema</param>
        /// <returns>String com a criação de um schema.</returns>
        public virtual string GetSQL_CreateSchema(string schemaName)
        {

            if (schemaName == null || schemaName.Trim().Equals("") || schemaName.Equals("public"))
            {
                return null;
            }

            return "create schema " + schemaName + ";";
        }


        /// <summary>
        /// Função que gerar uma string de SQL para criação do schema a partir de um objeto anotado como tabela ou domínio.
        /// </summary>
        /// <param name="databaseObject">Objeto anotado como tabela ou domínio</param>
        /// <returns>String com a criação de um schema.</returns>
        public virtual string GetSQL_CreateSchema(System.Type databaseObject)
        {
            if (SupportSchema)
            {
                string schema = DatabaseUtils.GetSchema(databaseObject);
                return GetSQL_CreateSchema(schema);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Função que gerar uma string de SQL para criação de um domínio.
        /// </summary>
        /// <param name="domain">Domínio a ser gerado</param>
        /// <returns>String com a criação do domínio</returns>
        public virtual string GetSQL_CreateDomain(Domain domain)
        {
            //Obter os campos
            string sql = "create Domain " + this.GetSQLPart_DomainName(domain) + " " + GetSQLPart_CreateObjectDataType(domain);
            return sql;
        }


        /// <summary>
        /// Função que gerar uma string de SQL para criação da tabela anotada através da classe mapeadora.
        /// </summary>
        /// <param name="databaseTable">Classe mapeadora (Atributo <see cref="TableAttribute"/>)</param>
        /// <returns></returns>
        public virtual string GetSQL_CreateTable(System.Type databaseTable)
        {

            string sql = "create table " + this.GetSQLPart_TableName(databaseTable) + "(\n";
            foreach (Field field in DatabaseUtils.GetFields<Field>(databaseTable))
            {
                sql = sql + "  " + GetSQLPart_FieldDeclaration(field) + ",\n";
            }
            sql = sql.Remove(sql.Length - 2, 1);

            sql = sql + ")";
            return sql;
        }

        /// <summary>
        /// Função que monta parte da string de SQL com a declaração do campo.
        /// </summary>
        /// <param name="field">Campo a ser declarado</param>
        /// <returns></returns>
        public virtual string GetSQLPart_FieldDeclaration(Field field)
        {
            string declaration = field.Name + " ";

            if (field.Domain == null)
            {
                declaration = declaration + GetSQLPart_CreateObjectDataType(field);
            }
            else
            {
                //Obter objeto do tipo Domain a partir do tipo
                declaration = declaration + GetSQLPart_DomainName(field.Domain);
            }

            if (field.NotNull || (field.Domain != null && DatabaseUtils.GetDomain(field.Domain).NotNull))
            {
                declaration = declaration + " not null";
            }

            return declaration;
        }


    }
}
