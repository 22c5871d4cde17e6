/*
 * Saves mapped objects to a database through insert, update, delete and an upsert (Persist) that
 * picks one of them. Each public method resolves the connection through ConnectionHelper.GetConn
 * and may open a transaction. It then runs Before triggers, has the connection's SGDB build the
 * SQL, executes it and runs After triggers. Detail members (FieldDetail) are saved last through
 * PersistFieldsDetail and PersistDetails, which call back into Persist, Delete or the many-to-many
 * helpers with useTransaction false, so only the outermost call begins and commits. After a commit
 * the transaction variable is set to null, and the finally block rolls back any transaction still
 * open when the method exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Collections;

using Market.Lib.Functions;
using Market.Lib.Functions.IO;

using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Log;

namespace Market.Lib.Persistence.Database.Engine
{
    /// <summary>
    /// Class for persistence of objetcts on database
    /// </summary>
    public static class DatabasePersist
    {
        /// <summary>
        /// Insert object on database
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="connection"></param>
        /// <returns>The AutoIncrement values of inserted object</returns>
        public static Int32 Insert(object obj, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Runs before the transaction opens and before the collection check, so it also runs
            // when obj is a list.
            DatabaseLoader.SetValueLookupReference(obj);

            // Nested calls from Persist and PersistDetails pass false, so they open no transaction
            // of their own and leave the commit to the outermost call.
            IDbTransaction transation = useTransaction ? ConnectionHelper.GetConn(connection).BeginTransation() : null;
            try
            {
                // A collection goes to PersistDetails with no old list, owner or FieldDetail, so
                // each item is saved through Persist and nothing is deleted. The result is -1, not
                // a row count.
                if (obj != null && obj is IEnumerable)
                {
                    PersistDetails(obj, null, null, null, connection);
                    if (transation != null)
                    {
                        ConnectionHelper.GetConn(connection).Commit(transation);
                        transation = null;
                    }
                    return -1;
                }

                //Checks if the instance is null and is a valid object
                DatabaseUtils.CheckInstance(obj, MethodInfo.GetCurrentMethod(), "Parâmetro com o objeto a inserir(obj) não pode ser \"null\"!");
                DatabaseUtils.CheckTableAnnotation(obj, MethodInfo.GetCurrentMethod());

                // Connection default values are written before the Before triggers and
                // CheckConstraints, so required fields filled from defaults pass the NotNull check
                // and show up in the generated INSERT.
                PrepareObject(obj, ConnectionHelper.GetConn(connection).DefaultValues);

                int ret = -1;

                // Before triggers run ahead of the constraint check and SQL generation, so values
                // a trigger sets are checked and inserted.
                ExecuteTriggers(PersistTriggerMoment.Before, PersistTriggerEvent.Insert, connection, obj);

                // Throws PersistException for a required field that has no value or for text
                // longer than its declared size, before any SQL is sent.
                CheckConstraints(obj, connection);


                bool isStaticInsertReader;
                // When isStaticInsertReader comes back true, the generated INSERT returns a row
                // with the auto-increment values, which is read through a data reader; otherwise
                // the statement runs as a plain non-query.
                string sql = ConnectionHelper.GetConn(connection).SGDB.GetDML_Insert(obj, out isStaticInsertReader);
                // With empty SQL no row is written and no After trigger runs, but details are
                // still saved and the transaction is committed. The result is then 0.
                if (StringHelper.IsEmpty(sql, true))
                {
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.LogSimple("[" + typeof(DatabasePersist) + ".Insert(object, IConnection)] Método ignorado porque o SQL gerado a partir do objeto '" + (obj != null ? obj.GetType().FullName : "") + "' é vazio.", true);
                        if (obj != null) { LogManager.Instance.LogSimple(GetObjectDebugStr(obj), false); }
                        LogManager.Instance.LogSimple("", false);
                    }

                    if (!PersistParamsHelper.GetIgnoreDetails(pars, connection))
                    {
                        PersistFieldsDetail(obj, null, connection);
                    }

                    if (transation != null)
                    {
                        ConnectionHelper.GetConn(connection).Commit(transation);
                        transation = null;
                    }

                    return 0;
                }

                if (isStaticInsertReader)
                {
                    using (IDataReader reader = DatabaseUtils.ExecuteReader(sql, connection))
                    {
                        try
                        {
                            // Read() moves to the first returned row and its result is not
                            // checked; only an exception from it is logged and rethrown.
                            reader.Read();
                        }
                        catch (Exception e)
                        {
                            if (LogManager.Enabled) { LogManager.Instance.Error(e, "Erro na leitura do DataReader ao inserir registro (reader.Read())", typeof(DatabasePersist), "Insert(object, IConnecction)"); }
                            throw;
                        }

                        // Every AutoIncrement field must appear as a column of the returned row.
                        // Its value is copied into the object, so the details saved below can see
                        // the new key; a missing column raises MException.
                        List<Field> fields = DatabaseUtils.GetFields<Field>(obj.GetType(), (f, v) => f.AutoIncrement);
                        if (fields != null)
                        {
                            foreach (Field f in fields)
                            {
                                if (DataReaderHelper.ExistsField(reader, f.Name))
                                {
                                    try { DatabaseUtils.SetValue(obj, f, DataReaderHelper.GetValue(reader, f.Name), null); }
                                    catch (Exception e)
                                    {
                                        if (LogManager.Enabled) { LogManager.Instance.Error(e, "Erro ao atribuir retorno do insert ao objeto no campo '" + f.Name + "'!", typeof(DatabasePersist), "Insert(object, IConnecction)"); }
                                        throw;
                                    }
                                }
                                else
                                {
                                    MException ex = new MException("[DatabasePersist.Insert] Retorno de autoincremento não encontrado para o campo '" + f.Name + "'!");
                                    if (LogManager.Enabled) { LogManager.Instance.Error(ex, "Erro ao inserir registro na base de dados", typeof(DatabasePersist), "Insert(object, IConnecction)"); }
                                    throw ex;
                                }
                            }
                        }
                    }
                    // The reader path always reports 1 inserted row, not a count from the driver.
                    ret = 1;
                }
                else
                {
                    // ExecuteNonQuery supplies the affected-row count returned to the caller.
                    ret = ConnectionHelper.GetConn(connection).ExecuteNonQuery(sql);
                }

                // After triggers run once the row exists and any auto-increment values are on the
                // object, and before the details are saved.
                ExecuteTriggers(PersistTriggerMoment.After, PersistTriggerEvent.Insert, connection, obj);

                //Persiste objetos relacionados (FieldDetail)
                if (!PersistParamsHelper.GetIgnoreDetails(pars, connection))
                {
                    // Runs after the owner row is written. PersistFieldsDetail first copies the
                    // owner's key values into child objects, so the children can reference the new
                    // row.
                    PersistFieldsDetail(obj, null, connection);
                }

                if (transation != null)
                {
                    // Setting the variable to null after Commit keeps the finally block from
                    // rolling back work that is already committed.
                    ConnectionHelper.GetConn(connection).Commit(transation);
                    transation = null;
                }

                return ret;
            }
            finally
            {
                if (transation != null)
                {
                    // Reached on an exception or on any return made before Commit, undoing
                    // whatever this call wrote inside its own transaction.
                    ConnectionHelper.GetConn(connection).Rollback(transation);
                }
            }
        }

        /// <summary>
        /// Atualiza um objeto na base de dados (método atualiza somente os campos do objeto, não os valores da base de dados)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Linhas afetadas pela atualização</returns>
        public static Int32 Update(object obj, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Delegates with oldValues set to null.
            return Update(obj, null, connection, useTransaction, pars);
        }

        /// <summary>
        /// Update a object on database (Method, updade just the object fields, not the database values)
        /// </summary>
        /// <param name="newValues">Object with new values</param>
        /// <param name="oldValues">Object with fields to be used on Where clause</param>
        /// <returns>Rows affected</returns>
        public static Int32 Update(object newValues, object oldValues, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            DatabaseLoader.SetValueLookupReference(newValues);
            IDbTransaction transation = useTransaction ? ConnectionHelper.GetConn(connection).BeginTransation() : null;
            try
            {
                // For a collection, PersistDetails matches items by primary key. New items with a
                // match in oldValues are updated, the others go through Persist, and old items
                // missing from the new list are deleted. The result is -1.
                if (newValues != null && newValues is IEnumerable)
                {
                    if (oldValues != null) { DatabaseUtils.CheckObjectTypeEquals(newValues, oldValues, typeof(DatabasePersist), "Update(object, object, IConnection)"); }

                    PersistDetails(newValues, oldValues, null, null, connection);
                    if (transation != null)
                    {
                        ConnectionHelper.GetConn(connection).Commit(transation);
                        transation = null;
                    }
                    return -1;
                }
                DatabaseUtils.CheckObjectTypeEquals(newValues, oldValues, typeof(DatabasePersist), "Update(object, object, IConnection)");

                DatabaseUtils.CheckTableAnnotation(newValues, MethodInfo.GetCurrentMethod());
                if (oldValues != null) { DatabaseUtils.CheckTableAnnotation(oldValues, MethodInfo.GetCurrentMethod()); }

                // Default values are applied only to newValues, because oldValues only supplies
                // the row to be changed.
                PrepareObject(newValues, ConnectionHelper.GetConn(connection).DefaultValues);

                ExecuteTriggers(PersistTriggerMoment.Before, PersistTriggerEvent.Update, connection, newValues);

                CheckConstraints(newValues, connection);

                string sql = ConnectionHelper.GetConn(connection).SGDB.GetDML_Update(newValues, oldValues);
                // Empty SQL skips the statement and the After triggers but still saves details and
                // commits. The result here is -1, where Insert returns 0 in the same case.
                if (StringHelper.IsEmpty(sql, true))
                {
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.LogSimple("[" + typeof(DatabasePersist) + ".Update(object, object, IConnection)] Método ignorado porque o SQL gerado a partir dos objetos é vazio", true);
                        LogManager.Instance.LogSimple("NewValues: " + (newValues != null ? newValues.GetType().FullName + " -> " + GetObjectDebugStr(newValues) : "null"), false);
                        LogManager.Instance.LogSimple("OldValues: " + (oldValues != null ? oldValues.GetType().FullName + " -> " + GetObjectDebugStr(oldValues) : "null"), false);
                        LogManager.Instance.LogSimple("", false);
                    }

                    if (!PersistParamsHelper.GetIgnoreDetails(pars, connection))
                    {
                        PersistFieldsDetail(newValues, oldValues, connection);
                    }

                    if (transation != null)
                    {
                        ConnectionHelper.GetConn(connection).Commit(transation);
                        transation = null;
                    }

                    return -1;
                }

                // The affected-row count from the UPDATE is what the method returns, unless the
                // After trigger or the detail saving throws and rolls the work back.
                int ret = ConnectionHelper.GetConn(connection).ExecuteNonQuery(sql);

                ExecuteTriggers(PersistTriggerMoment.After, PersistTriggerEvent.Update, connection, newValues);

                //Persiste objetos relacionados (FieldDetail)
                if (!PersistParamsHelper.GetIgnoreDetails(pars, connection))
                {
                    PersistFieldsDetail(newValues, oldValues, connection);
                }

                if (transation != null)
                {
                    ConnectionHelper.GetConn(connection).Commit(transation);
                    transation = null;
                }

                return ret;
            }
            finally
            {
                if (transation != null)
                {
                    ConnectionHelper.GetConn(connection).Rollback(transation);
                }
            }
        }

        /// <summary>
        /// Delete a object on database
        /// </summary>
        /// <param name="obj">Object to delete</param>
        /// <param name="connection"></param>
        /// <returns>Rows affected</returns>
        public static Int32 Delete(object obj, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Unlike Insert and Update, Delete applies no default values, runs no annotation or
            // constraint checks and saves no details; only the row of obj itself is removed.
            DatabaseLoader.SetValueLookupReference(obj);

            IDbTransaction transation = useTransaction ? ConnectionHelper.GetConn(connection).BeginTransation() : null;
            try
            {
                // Before-delete triggers run before the SQL is built, so obj must be non-null
                // here, since triggers are found through obj.GetType().
                ExecuteTriggers(PersistTriggerMoment.Before, PersistTriggerEvent.Delete, connection, obj);

                string sql = ConnectionHelper.GetConn(connection).SGDB.GetDML_Delete(obj);
                if (StringHelper.IsEmpty(sql, true))
                {
                    if (LogManager.Enabled)
                    {
                        LogManager.Instance.LogSimple("[" + typeof(DatabasePersist) + ".Delete(object, IConnection)] Método ignorado porque o SQL gerado a partir do objeto '" + (obj != null ? obj.GetType().FullName : "") + "' é vazio. ", true);
                        if (obj != null) { LogManager.Instance.LogSimple(GetObjectDebugStr(obj), false); }
                        LogManager.Instance.LogSimple("", false);
                    }
                    // This return comes before Commit, so the finally block rolls back the
                    // transaction opened by this call, including any writes made by a Before
                    // trigger.
                    return 0;
                }

                int ret = ConnectionHelper.GetConn(connection).ExecuteNonQuery(sql);

                ExecuteTriggers(PersistTriggerMoment.After, PersistTriggerEvent.Delete, connection, obj);

                if (transation != null)
                {
                    ConnectionHelper.GetConn(connection).Commit(transation);
                    transation = null;
                }

                return ret;
            }
            finally
            {
                if (transation != null)
                {
                    ConnectionHelper.GetConn(connection).Rollback(transation);
                }
            }
        }


        /// <summary>
        /// Method for saving a object in database (will try to update, if not, will try to insert)
        /// </summary>
        /// <param name="newValues"></param>
        /// <returns></returns>
        public static Int32 Persist(object newValues, object oldValues = null, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            DatabaseLoader.SetValueLookupReference(newValues);
            Int32 ret = -1;
            IDbTransaction transation = useTransaction ? ConnectionHelper.GetConn(connection).BeginTransation() : null;
            try
            {
                // Both objects, when given, must be of the same type and carry the table
                // annotation before any branch is chosen.
                DatabaseUtils.CheckObjectTypeEquals(newValues, oldValues, typeof(DatabasePersist), "Persist(object, object, IConnection)");
                if (oldValues != null) { DatabaseUtils.CheckTableAnnotation(oldValues, MethodInfo.GetCurrentMethod()); }
                if (newValues != null) { DatabaseUtils.CheckTableAnnotation(newValues, MethodInfo.GetCurrentMethod()); }

                // Decision: only oldValues means delete it; both objects mean update the row
                // matched by oldValues; only newValues means insert or update, decided from its
                // primary key below.
                if (oldValues != null && newValues == null)
                {
                    ret = Delete(oldValues, connection, false);
                }
                else if (oldValues != null && newValues != null)
                {
                    ret = Update(newValues, oldValues, connection, false);
                }
                else
                {
                    bool isInsert = false;
                    // The callback keeps only primary-key fields and checks them. A null
                    // non-AutoIncrement key throws. A null AutoIncrement key marks the object as
                    // not yet stored. For example, ID as AutoIncrement with ID null leads to
                    // Insert, while ID=5 leads to the existence query.
                    DatabaseUtils.GetFieldsToPersist(newValues, null, (f, value) =>
                        {
                            if (f.IsPK)
                            {
                                if (!f.AutoIncrement && value == null)
                                {
                                    MException e = new MException("[" + typeof(DatabasePersist) + "->Persist(object, object, IConnection): Erro ao processar chave(s) primária(s), campo '" + f.Name + "'com valor nulo sem ser autoincremento na classe '" + newValues.GetType().FullName + "'.");
                                    if (LogManager.Enabled) { LogManager.Instance.Error((Exception)e); }
                                    throw e;
                                }
                                else if (f.AutoIncrement && value == null)
                                {
                                    isInsert = true;
                                }
                                return true;
                            }
                            return false;
                        });

                    if (isInsert)
                    {
                        ret = Insert(newValues, connection, false);
                    }
                    else
                    {
                        // Runs "select 1 from <table> where <key clause>" built by the SGDB from
                        // newValues. A returned row means the record exists and is updated; no row
                        // means it is inserted.
                        using (IDataReader reader = DatabaseUtils.ExecuteReader(
                                                "select 1 from " + ConnectionHelper.GetConn(connection).SGDB.GetSQLPart_TableName(newValues) + "\n" +
                                                "where " + ConnectionHelper.GetConn(connection).SGDB.GetDML_Where(newValues, true, "", true),
                                        connection))
                        {
                            if (reader.Read())
                            {
                                // The reader is closed before the nested Update or Insert, so that
                                // call does not run commands on the connection while this reader
                                // is still open.
                                reader.Close();

                                // Update without old values, so the statement is built from
                                // newValues alone.
                                ret = Update(newValues, connection, false);
                            }
                            else
                            {
                                reader.Close();

                                ret = Insert(newValues, connection, false);
                            }
                        }
                    }
                }

                if (transation != null)
                {
                    ConnectionHelper.GetConn(connection).Commit(transation);
                    transation = null;
                }

                return ret;
            }
            finally
            {
                if (transation != null)
                {
                    ConnectionHelper.GetConn(connection).Rollback(transation);
                }
            }
        }

        private static void UpdateFieldsDetailPKValue(object obj, IConnection connection)
        {
            // Collects the owner's primary-key fields that have non-null values, after default
            // values are applied. With no such values nothing is copied to the children.
            Dictionary<Field, object> pkValues = DatabaseUtils.GetFieldsToPersist(obj, ConnectionHelper.GetConn(connection).DefaultValues, (f, v) => f.IsPK && v != null);
            if (pkValues != null)
            {
                //Filter field detail with null value
                Dictionary<FieldDetail, object> details = DatabaseUtils.GetFields<FieldDetail>(obj, (f, v) => f.ManyToManyTable == null && v != null);
                if (details != null)
                {
                    // Applied to each child object. It copies every owner key value into the
                    // matching child field found by the GetFields lookup below.
                    Action<object> updateDetailPK = (detailObj) =>
                    {
                        foreach (KeyValuePair<Field, object> pkValue in pkValues)
                        {
                            // A child field gets the owner's value when its column name equals the
                            // owner's key name or its ReferenceField points to it. For example,
                            // owner key ID=7 sets a child field with ReferenceField "ID" to 7.
                            // GetFields gives null when the child has no such field (it then links to the
                            // owner only through its FieldMaster member).
                            foreach (KeyValuePair<Field, object> pkDetail in DatabaseUtils.GetFields<Field>(detailObj, (listF, listV) => listF.Name.Equals(pkValue.Key.Name) || !StringHelper.IsEmpty(listF.ReferenceField, true) && listF.ReferenceField.Equals(pkValue.Key.Name)) ?? new Dictionary<Field, object>())
                            {
                                // Only properties for which Reflection.IsPrimitiveType holds
                                // receive the owner's value; other matching members are left as
                                // they are.
                                if (Reflection.IsPrimitiveType(pkDetail.Key.PropertyType))
                                {
                                    pkDetail.Key.SetValue(pkValue.Value, detailObj);
                                }
                            }
                        }
                    };

                    foreach (KeyValuePair<FieldDetail, object> detail in details)
                    {
                        // A detail value may be a list, whose items are each updated, or a single
                        // object, which must carry a table annotation first.
                        if (detail.Value is IEnumerable)
                        {
                            IEnumerator list = ((IEnumerable)detail.Value).GetEnumerator();

                            list.Reset();
                            while (list.MoveNext())
                            {
                                updateDetailPK(list.Current);
                            }
                        }
                        else
                        {
                            DatabaseUtils.CheckTableAnnotation(detail.Value, MethodInfo.GetCurrentMethod());
                            updateDetailPK(detail.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the owner keys are pushed into the children before PersistDetails saves
        /// them. Detail members are matched between old and new by the same FieldDetail key. A
        /// detail member whose new value is null is skipped, so its stored items are neither
        /// updated nor deleted from this side.
        /// </summary>
        private static void PersistFieldsDetail(object newObj, object oldObj, IConnection connection)
        {
            //Filter field detail with null value
            Dictionary<FieldDetail, object> newFields = DatabaseUtils.GetFields<FieldDetail>(newObj, null);
            Dictionary<FieldDetail, object> oldFields = null;
            if (oldObj != null)
            {
                oldFields = DatabaseUtils.GetFields<FieldDetail>(oldObj, null);
            }

            UpdateFieldsDetailPKValue(newObj, connection);

            if (((newFields != null && newFields.Count > 0) || (oldFields != null && oldFields.Count > 0)))
            {
                if (newFields != null)
                {
                    foreach (KeyValuePair<FieldDetail, object> df in newFields)
                    {
                        if (df.Value != null)
                        {
                            object oldFieldObj = null;
                            if (oldFields != null && oldFields.Values != null)
                            {
                                oldFieldObj = oldFields[df.Key];
                            }

                            PersistDetails(df.Value, oldFieldObj, newObj, df.Key, connection);
                        }
                    }
                }
                else if (!DictionaryHelper.IsEmpty(oldFields))
                {
                    foreach (object v in oldFields.Values)
                    {
                        PersistDetails(null, v, newObj, null, connection);
                    }
                }
            }
        }

        //newDetailObj -> novos registros
        //oldDetailObj -> Antigos registros (em banco)
        private static void PersistDetails(object newDetailObj, object oldDetailObj, object ownerObj, FieldDetail fieldDetail, IConnection connection)
        {
            // Reconciles one detail collection: newDetailObj holds the wanted items and
            // oldDetailObj the stored ones. When no old list is given but the owner and
            // FieldDetail are, the stored items are loaded from the database first. That lets
            // removed items be deleted.
            DatabaseUtils.CheckObjectTypeEquals(newDetailObj, oldDetailObj, typeof(DatabasePersist), "PersistDetails(object, object, IConnection)");

            Type listItemType = null;

            //Se DisableAutoLoad você deve carregar os dados do lado um para que este método possa atualizar os itens associados pelo lado N
            //Lado Many load via DisableAutoLoad
            if (oldDetailObj == null && ownerObj != null && fieldDetail != null)
            {
                // One-to-many: the item type comes from the first element. Only its primary-key
                // columns are selected from its table, filtered by the where clause the SGDB
                // builds from the owner. With an empty list or a null first item nothing is
                // loaded, so no stored items are deleted.
                if (fieldDetail.ManyToManyTable == null)
                {
                    IEnumerator valuesEnumer = ((IEnumerable)newDetailObj).GetEnumerator();
                    valuesEnumer.Reset();
                    if (valuesEnumer.MoveNext() && valuesEnumer.Current != null)
                    {
                        listItemType = valuesEnumer.Current.GetType();

                        List<Field> pkFields = DatabaseUtils.GetFields<Field>(listItemType, (f, v) => f.IsPK);
                        if (!ListHelper.IsEmpty(pkFields))
                        {
                            string sql = "select ";
                            // Builds "select A,B," from the key column names, and the Remove drops
                            // the trailing comma; for one key ItemID this gives "select ItemID".
                            pkFields.ForEach((f) => { sql += f.Name + ","; });
                            sql = sql.Remove(sql.Length - 1);

                            sql += " from " + ConnectionHelper.GetConn(connection).SGDB.GetSQLPart_TableName(DatabaseUtils.GetTable(listItemType));
                            sql += " where " + ConnectionHelper.GetConn(connection).SGDB.GetDML_Where(ownerObj, true, "", true);

                            oldDetailObj = DatabaseLoader.LoadAll(sql, listItemType, connection);
                        }
                    }
                }
                else//Relacionamento M:N
                {
                    // Many-to-many: the owner is reloaded by its key values and its named detail
                    // property is loaded through DatabaseLoader.LoadDetails. That stored list
                    // becomes the old side, but only when exactly one owner row is found.
                    Dictionary<Field, object> ownerPKValues = DatabaseUtils.GetFieldsToPersist(ownerObj, ConnectionHelper.GetConn(connection).DefaultValues, (f, v) => f.IsPK);

                    ISGDB sgdb = ConnectionHelper.GetConn(connection).SGDB;
                    List<object> ownerObjs = DatabaseLoader.LoadAll(sgdb.GetSelect(ownerObj.GetType(), new SelectParams()
                    {
                        Where = sgdb.GetDML_Where(ownerPKValues, true, "")
                    }), ownerObj.GetType(), connection);

                    if (ownerObjs.Count == 1)
                    {
                        object ownerObjCurrent = ownerObjs[0];
                        DatabaseLoader.LoadDetails(ownerObjCurrent, connection, fieldDetail.PropertyName);
                        oldDetailObj = Reflection.GetMemberValue(ownerObjCurrent, fieldDetail.PropertyName);
                    }
                }
            }

            //Loop
            if (newDetailObj is IEnumerable)
            {
                IEnumerator valuesEnumer = ((IEnumerable)newDetailObj).GetEnumerator();

                //inserindo novos registros e atualizando os antigos
                valuesEnumer.Reset();
                while (valuesEnumer.MoveNext())
                {
                    if (listItemType == null) { listItemType = valuesEnumer.Current.GetType(); }

                    object oldObjEquivalent = null;
                    if (oldDetailObj != null)
                    {
                        // Each new item gets a fresh enumerator over the old list and is matched
                        // by primary key through FindReferenceObject.
                        oldObjEquivalent = FindReferenceObject(((IEnumerable)oldDetailObj).GetEnumerator(), valuesEnumer.Current);
                    }

                    // For many-to-many only a link row is inserted, and only when no stored link
                    // matches. The related item itself is not saved here.
                    if (fieldDetail != null && fieldDetail.ManyToManyTable != null)
                    {
                        if (oldObjEquivalent == null)
                        {
                            InsertDetailManyToManyItem(valuesEnumer.Current, oldObjEquivalent, ownerObj, connection, fieldDetail);
                        }
                    }
                    else
                    {
                        // A one-to-many item with a matching stored item is updated against it.
                        // One without a match goes through Persist's insert-or-update decision.
                        Persist(valuesEnumer.Current, oldObjEquivalent, connection, false);
                    }
                }

                //Apagando objetos antigos que não existem mais na atualização
                if (oldDetailObj != null)
                {
                    // Second pass: each stored item with no key match in the new list is removed.
                    // For many-to-many only the link row is deleted, not the related item.
                    valuesEnumer = ((IEnumerable)oldDetailObj).GetEnumerator();
                    valuesEnumer.Reset();
                    while (valuesEnumer.MoveNext())
                    {
                        if (FindReferenceObject(((IEnumerable)newDetailObj).GetEnumerator(), valuesEnumer.Current) == null)
                        {
                            if (fieldDetail != null && fieldDetail.ManyToManyTable != null)
                            {
                                DeleteDetailManyToManyItem(valuesEnumer.Current, ownerObj, connection, fieldDetail);
                            }
                            else
                            {
                                Delete(valuesEnumer.Current, connection, false);
                            }
                        }
                    }
                }
            }
            else
            {
                // A detail value that is not enumerable cannot be reconciled and raises
                // MException.
                MException e = new MException("[" + typeof(DatabasePersist) + "->PersistDetails(object, bool, connection)] Tipo de objeto para anotação 'FieldDetail' inesperado: " + (newDetailObj != null ? newDetailObj.GetType().FullName : ""));
                if (LogManager.Enabled) { LogManager.Instance.Error((Exception)e); }
                throw e;
            }
        }

        #region Obtem valores do relacionamento N:N

        private static void InsertDetailManyToManyItem(object newObj, object oldObj, object ownerObj, IConnection connection, FieldDetail fieldDetail)
        {
            // Builds the link-table column values from the item and the owner and inserts a single
            // row into the FieldDetail's many-to-many table.
            Dictionary<Field, object> values = DatabaseUtils.GetManyToManyRelationship(newObj, ownerObj, fieldDetail, ConnectionHelper.GetConn(connection).DefaultValues);
            string sql = ConnectionHelper.GetConn(connection).SGDB.GetDML_Insert(fieldDetail.ManyToManyTable, values, null);
            ConnectionHelper.GetConn(connection).ExecuteNonQuery(sql);
        }

        private static void DeleteDetailManyToManyItem(object obj, object ownerObj, IConnection connection, FieldDetail fieldDetail)
        {
            // Uses the same column values as the insert to delete the matching row from the link
            // table.
            Dictionary<Field, object> values = DatabaseUtils.GetManyToManyRelationship(obj, ownerObj, fieldDetail, ConnectionHelper.GetConn(connection).DefaultValues);
            string sql = ConnectionHelper.GetConn(connection).SGDB.GetDML_Delete(fieldDetail.ManyToManyTable, values);
            ConnectionHelper.GetConn(connection).ExecuteNonQuery(sql);
        }
        #endregion

        private static void ExecuteTriggers(PersistTriggerMoment moment, PersistTriggerEvent event_, IConnection connection, object obj)
        {
            // Every matching trigger gets the same args instance, which carries the moment, the
            // event and the connection.
            PersistTriggerArgs args = new PersistTriggerArgs(moment, event_, connection);
            // Scans the public methods of obj's runtime type. A method fires when its
            // PersistTriggerAttribute has the same Moment and its Events flags include this event.
            // For example, Events = Insert | Update fires on both insert and update.
            ArrayHelper.ForEach<MethodInfo>(obj.GetType().GetMethods(), m =>
            {
                PersistTriggerAttribute pta = m.GetCustomAttribute<PersistTriggerAttribute>();
                if (pta != null && pta.Moment == moment && (pta.Events & event_) == event_)
                {
                    ParameterInfo[] pars = m.GetParameters();
                    // A trigger method may take no parameters or a single PersistTriggerArgs. Any
                    // other signature throws MException when the trigger would fire.
                    if (Reflection.CheckMethodArgs(m))
                    {
                        Reflection.ExecuteMemberMethod(obj, m);
                    }
                    else if (Reflection.CheckMethodArgs(m, typeof(PersistTriggerArgs)))
                    {
                        Reflection.ExecuteMemberMethod(obj, m, args);
                    }
                    else
                    {
                        throw new MException("Método '" + m.Name + "' da classe '" + obj.GetType().FullName + "' deve receber somente um parâmetro do tipo 'PersistTriggerAttribute' ou nenhum para ser mapeado como PersistTrigger");
                    }
                }
            });
        }

        private static void CheckConstraints(object obj, IConnection connection)
        {
            // Checks each field that would be persisted, after defaults are applied. The error
            // message uses FieldView.DisplayText when it is set, otherwise the column name.
            foreach(KeyValuePair<Field, object> f in DatabaseUtils.GetFieldsToPersist(obj, ConnectionHelper.GetConn(connection).DefaultValues))
            {
                //Verifica a FieldView para retornar uma mensagem de erro mais amigável (FieldView.DisplayText)
                FieldView fv = DatabaseUtils.GetField<FieldView>(f.Key.PropertyInfo);
                string fieldName = (fv != null && !StringHelper.IsEmpty(fv.DisplayText, true) ? fv.DisplayText : f.Key.Name);

                //Chave primária que faz parte da chave única do objeto
                if ((f.Key.NotNull || f.Key.IsPK) && f.Value == null && (f.Key.Flags & FieldFlags.IgnoreNotNullConstraint) != FieldFlags.IgnoreNotNullConstraint && !f.Key.AutoIncrement)
                {
                    throw new PersistException("Valor não definido para o campo \""+fieldName+"\"!", obj, PersistExceptionType.NotNull, fv);
                }

                // Check text size
                if (DataTypeHelper.IsTextDataType(f.Key.DataType) && f.Key.Size > 0 && f.Value != null && f.Value.ToString().Length > f.Key.Size && (f.Key.Flags & FieldFlags.IgnoreNotNullConstraint) != FieldFlags.IgnoreNotNullConstraint)
                {
                    throw new PersistException("Tamanho máximo do texto no campo \""+fieldName+"\" excedido!\r\nTamanho máximo: " + f.Key.Size + "\r\nTamanho informado: " + f.Value.ToString().Length, obj, PersistExceptionType.MaxSize, fv);
                }
            }
        }

        #region Compara as classes para descobrir se é equivalente

        private static object FindReferenceObject(IEnumerator list, object sourceObj)
        {
            DatabaseUtils.CheckInstance(list, MethodInfo.GetCurrentMethod(), "Parâmetro \"list\" não pode ser nulo");
            DatabaseUtils.CheckInstance(sourceObj, MethodInfo.GetCurrentMethod(), "Parâmetro \"sourceObj\" não pode ser nulo");
            DatabaseUtils.CheckTableAnnotation(sourceObj, MethodInfo.GetCurrentMethod());

            // Collects the primary-key values of sourceObj, and a class with no key fields raises
            // MException below.
            Dictionary<Field, object> sourceObjPks = DatabaseUtils.GetFieldsToPersist(sourceObj, null, (f, value)=> {
                // Every non-AutoIncrement key must be set. A null AutoIncrement key marks an
                // item not yet saved, which matches no existing item.
                if (f.IsPK && value == null && !f.AutoIncrement)
                {
                    MException e = new MException("[" + typeof(DatabasePersist) + "->FindReferenceObject(IEnumerable, object)] Não é permitido valor nulo para um campo marcado como chave primária(IsPK) na execução desde método!\r\nClasse: " + sourceObj.GetType().FullName + "\r\nPropriedade: " + f.PropertyName + " [" + f.Name + "]");
                    if (LogManager.Enabled) { LogManager.Instance.Error((Exception)e); }
                    throw e;
                }
                return f.IsPK;
            });
            if (sourceObjPks == null || sourceObjPks.Count == 0)
            {
                MException e = new MException("[" + typeof(DatabasePersist) + "->FindReferenceObject(IEnumerable, object)] Nenhuma anotação de chave primária(IsPK) encontrada na classe '" + sourceObj.GetType().FullName + "'.");
                if (LogManager.Enabled) { LogManager.Instance.Error((Exception)e); }
                throw e;
            }

            list.Reset();
            while (list.MoveNext())
            {
                // An item matches only if it has the same number of key fields and each source key
                // has a field of the same column name with an equal value. For example, source
                // {ID=3} matches item {ID=3} but not {ID=4}.
                Dictionary<Field, object> itemPKs = DatabaseUtils.GetFieldsToPersist(list.Current, null, (f, value) => f.IsPK);
                if (sourceObjPks.Count == itemPKs.Count)
                {
                    bool equalsEntry = true;

                    foreach (KeyValuePair<Field, object> kEntry in sourceObjPks)
                    {
                        bool FindKeyNameEntry = false;//LOOP verifica se encontrou algum campo com o mesmo nome

                        foreach (KeyValuePair<Field, object> item in itemPKs)
                        {
                            // A null source value never matches, so a new item with an unset
                            // AutoIncrement key gives null and is treated as not stored.
                            if (kEntry.Key.Name.Equals(item.Key.Name) && kEntry.Value != null && kEntry.Value.Equals(item.Value))
                            {
                                FindKeyNameEntry = true;
                                break;
                            }
                        }

                        if (!FindKeyNameEntry)
                        {
                            equalsEntry = false;
                            break;
                        }
                    }

                    if (equalsEntry)
                    {
                        return list.Current;
                    }
                }
            }

            // null means no item with the same key exists in the list.
            return null;
        }
        #endregion

        private static string GetObjectDebugStr(object obj, IConnection connection = null)
        {
            string ret = "";
            // Builds "Name=value, " pairs for each persisted field, leaving a trailing separator,
            // for use in log output only.
            foreach(KeyValuePair<Field, object> f in DatabaseUtils.GetFieldsToPersist(obj, ConnectionHelper.GetConn(connection).DefaultValues))
            {
                ret += f.Key.Name + "=" + f.Value + ", ";
            }
            return ret;
        }

        /// <summary>
        /// Define os valores da cache aos campos do objeto
        /// </summary>
        public static void PrepareObject(object obj, DefaultValues defaultValues)
        {
            // Does nothing when obj is null or there are no default values. Otherwise each mapped
            // field is looked up by its column name. A found default first configures the field,
            // then its value is written to the object over any value already there, unless the
            // configured field is flagged ValueIsSQL.
            if (obj != null && defaultValues != null && defaultValues.Count > 0)
            {
                foreach (KeyValuePair<Field, object> cFields in DatabaseUtils.GetFields<Field>(obj))
                {
                    if (cFields.Key.Name != null)
                    {
                        DefaultValue dv = defaultValues.GetDefaultValue(cFields.Key.Name);
                        if (dv != null)
                        {
                            // ConfigureField runs before the flag check, so the ValueIsSQL test
                            // sees the flags as the default value set them.
                            dv.ConfigureField(cFields.Key);

                            if ((cFields.Key.Flags & FieldFlags.ValueIsSQL) != FieldFlags.ValueIsSQL)
                            {
                                DatabaseUtils.SetValue(obj, cFields.Key, dv.Value, defaultValues);
                            }
                        }
                    }
                }
            }
        }
    }
}
