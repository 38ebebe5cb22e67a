/*
 * Maps attribute-annotated entity classes to SQL Server tables through Dapper, building SELECT,
 * INSERT, UPDATE and soft-delete statements by reflecting over each type's table attribute, its
 * [Key] property and its mapped properties. Every public method opens its own connection and
 * returns a default, empty or false result when the connection string is null or empty. Each one
 * also logs and swallows its exceptions. Successful writes can add AuditLog rows stamped with the
 * caller context held in the public properties, so that context has to be set before writing. When
 * SendToCloud is on, each successful write is rewritten with its values inlined, Base64-encoded
 * and queued in the SyncToServer table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using time.track.Attributes;
using time.track.logic;
using time.track.logic.Dtos;
using static time.track.utils.Shared;
using Dapper;
using Newtonsoft.Json;

namespace DataLayer.Repositories
{
    /// <summary>
    /// Holds one connection string plus mutable audit context. Each write reads the context
    /// properties when it builds its audit row, so changing them between calls changes who later
    /// rows are attributed to.
    /// </summary>
    public class GenericRepository
    {
        /// <summary>
        /// Applied only to read calls. The Execute calls for writes, audit rows and sync rows pass
        /// no timeout, so they use the provider's default command timeout.
        /// </summary>
        private const int DefaultSelectCommandTimeoutSeconds = 300;
        private readonly string _connectionString;
        /// <summary>
        /// Audit context copied into every AuditLog row. IdEmployees starts from Oids.idEmployee
        /// and the string fields stay empty until the caller sets them.
        /// </summary>
        public Guid IdEmployees { get; set; } = Oids.idEmployee;
        public string IpAddress { get; set; } = string.Empty;
        public string App { get; set; } = string.Empty;
        public string BrowserInfo { get; set; } = string.Empty;
        public string DeviceInfo { get; set; } = string.Empty;
        /// <summary>
        /// Off by default. When true, each successful write, including audit inserts, is handed to
        /// CheckSendToCloud for queueing.
        /// </summary>
        public bool SendToCloud { get; set; } = false;

        public GenericRepository(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Creates a new, unopened SqlConnection on each call. Dapper opens a closed connection for
        /// the command and closes it afterwards, and the callers' using blocks dispose it.
        /// </summary>
        private IDbConnection CreateConnection() => new SqlConnection(_connectionString);

        /// <summary>
        /// Returns the first column of the single row, or default(T) when there is no row, no
        /// connection string or any error. Dapper throws when the query returns more than one row,
        /// which also ends as default(T), so callers cannot tell an error from a missing value.
        /// </summary>
        public T QueryScalar<T>(string sql, object parameters = null)
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return default(T);
                }
                 
                using (IDbConnection conn = CreateConnection())
                {
                    return conn.QuerySingleOrDefault<T>(sql, parameters, commandTimeout: DefaultSelectCommandTimeoutSeconds);
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on query scalar, " + sql, ex);
                return default(T);
            }
        }

        /// <summary>
        /// Returns null when the type lacks the table attribute. Every caller treats that as
        /// unmapped and returns its failure value without running SQL.
        /// </summary>
        private string GetTableName<T>() where T : class
        {
            var tableAttribute = typeof(T).GetCustomAttribute<TableNameAttribute>();
            return tableAttribute?.Name;
        }

        /// <summary>
        /// Uses only the first [Key] property that GetProperties returns, so a composite key is
        /// reduced to one column. Its name serves as both the column name and the parameter name.
        /// </summary>
        private PropertyInfo GetKeyProperty<T>() where T : class
        {
            return typeof(T).GetProperties().FirstOrDefault(p => p.GetCustomAttribute<KeyAttribute>() != null);
        }

        private IEnumerable<PropertyInfo> GetProperties<T>(bool ignoreKey) where T : class
        {
            var properties = typeof(T).GetProperties().Where(p => p.GetCustomAttribute<NotMappedAttribute>() == null).ToList();
            var keyProperty = GetKeyProperty<T>();
            if (ignoreKey && keyProperty != null)
            {
                properties = properties.Where(p => p != keyProperty).ToList();
            }
            return properties;
        }

        /// <summary>
        /// Rows whose deletedAt is not null are invisible here, which is why Update and Delete
        /// record null old values for rows that were already soft-deleted.
        /// </summary>
        public T Get<T>(object id) where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return default(T);
                }

                using (IDbConnection conn = CreateConnection())
                {
                    var tableName = GetTableName<T>();
                    var keyProperty = GetKeyProperty<T>();

                    // An unmapped type, or one without a [Key] property, yields null rather than
                    // an exception.
                    if (string.IsNullOrEmpty(tableName) || keyProperty == null) return default(T);
                    var sql = $"SELECT * FROM {tableName} WHERE deletedAt IS NULL AND {keyProperty.Name} = @Id";
                    // QueryFirstOrDefault takes the first matching row, so duplicate key values
                    // return one row without an error.
                    return conn.QueryFirstOrDefault<T>(sql, new { Id = id }, commandTimeout: DefaultSelectCommandTimeoutSeconds);
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on get, " + id, ex);
                return default(T);
            }
        }

        /// <summary>
        /// An empty connection string or an unmapped type gives an empty sequence, but an exception
        /// gives null, so callers that enumerate the result must check for null.
        /// </summary>
        public IEnumerable<T> GetAll<T>(string orderByField = null, bool orderByAscending = true, string conditions = "") where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return Enumerable.Empty<T>();
                }

                using (IDbConnection conn = CreateConnection())
                {
                    var tableName = GetTableName<T>();
                    if (string.IsNullOrEmpty(tableName)) return Enumerable.Empty<T>();
                    // conditions is appended verbatim after the soft-delete filter, so it has to
                    // start with its own connector. For example, GetAll<T>("name", false, "AND
                    // active = 1") builds SELECT * FROM  table WHERE deletedAt IS NULL AND active
                    // = 1 ORDER BY name DESC.
                    var sql = $"SELECT * FROM  {tableName} WHERE deletedAt IS NULL " + conditions;
                    if (!string.IsNullOrEmpty(orderByField))
                    {
                        var order = orderByAscending ? "ASC" : "DESC";
                        sql += $" ORDER BY {orderByField} {order}";
                    }
                    // Dapper buffers rows by default, so the sequence is fully read before the
                    // connection is disposed.
                    return conn.Query<T>(sql, commandTimeout: DefaultSelectCommandTimeoutSeconds);
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on get all", ex);
                return null;
            }
        }

        /// <summary>
        /// Runs caller SQL with Dapper parameters and adds no soft-delete filter. An error gives
        /// null, while an empty connection string gives an empty sequence.
        /// </summary>
        public IEnumerable<T> QueryCustom<T>(string sql, object parameters = null) where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return Enumerable.Empty<T>();
                }

                using (IDbConnection conn = CreateConnection())
                {
                    return conn.Query<T>(sql, parameters, commandTimeout: DefaultSelectCommandTimeoutSeconds);
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on query custom, " + sql, ex);
                return null;
            }
        }

        /// <summary>
        /// Reads one result set per entry of resultTypes, in the order the SQL produces them. The
        /// dictionary is keyed by type, so passing the same type twice keeps only the later set.
        /// </summary>
        public Dictionary<Type, IEnumerable<object>> QueryMultiple(string sql, params Type[] resultTypes)
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return new Dictionary<Type, IEnumerable<object>>();
                }
                using (IDbConnection conn = CreateConnection())
                {
                    using (var multi = conn.QueryMultiple(sql, commandTimeout: DefaultSelectCommandTimeoutSeconds))
                    {
                        var result = new Dictionary<Type, IEnumerable<object>>();

                        // Leia cada conjunto de resultados na ordem esperada
                        foreach (var type in resultTypes)
                        {
                            // GridReader exposes Read<T> only as a generic method, so the
                            // Read<T>(bool buffered) overload is found by reflection and closed
                            // over the runtime type. Passing true buffers the set so it survives
                            // the reader's disposal.
                            var method = typeof(Dapper.SqlMapper.GridReader).GetMethods().FirstOrDefault(m => m.Name == "Read" && m.IsGenericMethodDefinition && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 1)?.MakeGenericMethod(type);
                            // The IEnumerable<object> pattern matches only reference types,
                            // through covariance. A value type such as int still has its result
                            // set consumed by the Invoke, but it gets no dictionary entry.
                            if (method?.Invoke(multi, new object[] { true }) is IEnumerable<object> data)
                            {
                                result[type] = data; // Adiciona ao dicionário
                            }
                        }

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on query multiple, " + sql, ex);
                return null;
            }
        }

        /// <summary>
        /// Multi-maps each row. Dapper splits the columns into one object per entry of types,
        /// starting a new object at each column named in splitOn, and map folds that array into one
        /// result. For types {A, B} with splitOn "Id", the columns from the second Id column
        /// onwards fill B.
        /// </summary>
        public IEnumerable<TResult> QueryMultipleObjects<TResult>(string sql, Type[] types, Func<object[], TResult> map, object parameters = null, string splitOn = "Id")
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return Enumerable.Empty<TResult>();
                }
                using (IDbConnection conn = CreateConnection())
                {
                    return conn.Query<TResult>(sql, types, objects => map(objects), parameters, splitOn: splitOn, commandTimeout: DefaultSelectCommandTimeoutSeconds);
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on query multiple objects, " + sql, ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the multi-mapped entities from the first result set of sql, plus one list per
        /// extra query keyed by type. Any error gives two empty results, unlike most methods here,
        /// which return null.
        /// </summary>
        public (IEnumerable<TResult>, Dictionary<Type, IEnumerable<object>>) QueryMultipleWithLists<TResult>(string sql, Type[] mainTypes, Func<object[], TResult> mainMap, string splitOn = "Id", Dictionary<Type, string> extraQueries = null)
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return (Enumerable.Empty<TResult>(), new Dictionary<Type, IEnumerable<object>>());
                }
                using (IDbConnection conn = CreateConnection())
                {
                    using (var multi = conn.QueryMultiple(sql, commandTimeout: DefaultSelectCommandTimeoutSeconds))
                    {
                        // 1. Mapeia a entidade principal
                        var mainEntities = multi.Read<TResult>(mainTypes, objects => mainMap(objects), splitOn: splitOn);

                        // 2. Executa queries adicionais de coleções se fornecidas
                        var extraData = new Dictionary<Type, IEnumerable<object>>();

                        if (extraQueries != null && extraQueries.Any())
                        {
                            foreach (var query in extraQueries)
                            {
                                var type = query.Key;
                                var extraSql = query.Value;

                                // The extra queries run as separate commands on the same
                                // connection, not as further result sets of sql. This non-generic
                                // Dapper overload materialises rows as the given runtime type and
                                // returns them as objects, matching the dictionary's value type.
                                var data = conn.Query(type, extraSql, commandTimeout: DefaultSelectCommandTimeoutSeconds);
                                if (data != null)
                                {
                                    extraData[type] = data;
                                }
                            }
                        }

                        return (mainEntities, extraData);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on query multiple with lists, " + sql, ex);
                return (Enumerable.Empty<TResult>(), new Dictionary<Type, IEnumerable<object>>());
            }
        }

        /// <summary>
        /// Inserts every mapped property including the key, then writes an audit row and,
        /// optionally, a sync row. LogAudit and CheckSendToCloud log their own errors without
        /// changing the returned result.
        /// </summary>
        public bool Insert<T>(T entity) where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return false;
                }

                using (IDbConnection conn = CreateConnection())
                {
                    var tableName = GetTableName<T>();

                    var properties = GetProperties<T>(ignoreKey: false);

                    if (string.IsNullOrEmpty(tableName) || !properties.Any()) return false;

                    var columns = string.Join(", ", properties.Select(p => p.Name));
                    // For properties Id and Name this gives INSERT INTO table (Id, Name) VALUES
                    // (@Id, @Name). Dapper binds each @name from the entity property of the same
                    // name.
                    var values = string.Join(", ", properties.Select(p => "@" + p.Name));

                    var sql = $"INSERT INTO {tableName} ({columns}) VALUES ({values})";

                    var success = conn.Execute(sql, entity) > 0;

                    if (success) CheckSendToCloud(sql, entity);

                    // Skipping the AuditLog table stops an audit row inserted through this method
                    // from auditing itself.
                    if (success && tableName != "AuditLog")
                    {
                        var keyProperty = GetKeyProperty<T>();
                        // The key is cast to Guid for RecordId, so audited insert types need a
                        // Guid key.
                        var id = (Guid)keyProperty.GetValue(entity);

                        var auditLog = new AuditLogDto
                        {
                            IdEmployees = IdEmployees,
                            IpAddress = IpAddress,
                            TableName = tableName,
                            RecordId = id,
                            Action = "Insert",
                            ActionDate = DateTime.Now,
                            NewValues = JsonConvert.SerializeObject(entity),
                            App = App,
                            Browser = BrowserInfo,
                            Device = DeviceInfo
                        };

                        LogAudit(auditLog, conn);
                    }

                    return success;
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on insert, " + JsonConvert.SerializeObject(entity), ex);
                return false;
            }
        }

        /// <summary>
        /// Updates every mapped non-key column by key. The current row is read first so that the
        /// audit entry holds both the before and the after JSON.
        /// </summary>
        public bool Update<T>(T entity) where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return false;
                }

                using (IDbConnection conn = CreateConnection())
                {
                    var tableName = GetTableName<T>();
                    var keyProperty = GetKeyProperty<T>();

                    var properties = GetProperties<T>(true); // Ignora a chave na cláusula SET

                    // Returns false without running SQL when the table or key is missing, or when
                    // the key is the only mapped property and the SET clause would be empty.
                    if (!(!string.IsNullOrEmpty(tableName) && keyProperty != null) || !properties.Any()) return false;

                    var setClause = string.Join(", ", properties.Select(p => $"{p.Name} = @{p.Name}"));
                    // With key Id and properties Name and Active this builds UPDATE table SET Name
                    // = @Name, Active = @Active WHERE Id = @Id. There is no deletedAt filter, so
                    // soft-deleted rows are updated too.
                    var sql = $"UPDATE {tableName} SET {setClause} WHERE {keyProperty.Name} = @{keyProperty.Name}";

                    var id = keyProperty.GetValue(entity);
                    // Get opens its own connection and must run before Execute, otherwise it would
                    // read the new values.
                    var oldEntity = Get<T>(id); // Fetch old value for audit

                    var success = conn.Execute(sql, entity) > 0;

                    if (success) CheckSendToCloud(sql, entity);

                    if (success)
                    {
                        var auditLog = new AuditLogDto
                        {
                            IdEmployees = IdEmployees,
                            IpAddress = IpAddress,
                            TableName = tableName,
                            RecordId = (Guid)id,
                            Action = "Update",
                            ActionDate = DateTime.Now,
                            OldValues = JsonConvert.SerializeObject(oldEntity),
                            NewValues = JsonConvert.SerializeObject(entity),
                            App = App,
                            Browser = BrowserInfo,
                            Device = DeviceInfo
                        };

                        LogAudit(auditLog, conn);
                    }

                    return success;
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on update, " + JsonConvert.SerializeObject(entity), ex);
                return false;
            }
        }


        /// <summary>
        /// Soft delete: sets deletedAt to the current time instead of removing the row, which hides
        /// the row from Get and GetAll.
        /// </summary>
        public bool Delete<T>(Guid id, string customKeyProperty = null) where T : class
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return false;
                }

                using (IDbConnection conn = CreateConnection())
                {
                    var tableName = GetTableName<T>();
                    var keyProperty = GetKeyProperty<T>();

                    if (string.IsNullOrEmpty(tableName) || keyProperty == null) return false;

                    // customKeyProperty changes only the WHERE column, so one call can soft-delete
                    // every row sharing that column's value. The old row is still looked up by the
                    // [Key] column, and id is still recorded as RecordId.
                    var keyName = !string.IsNullOrEmpty(customKeyProperty) ? customKeyProperty : keyProperty.Name;

                    var oldEntity = Get<T>(id);

                    var sql = $"UPDATE {tableName} SET deletedAt = @DeletedAt WHERE {keyName} = @Id";

                    var success = conn.Execute(sql, new { DeletedAt = DateTime.Now, Id = id }) > 0;

                    if (success) CheckSendToCloud(sql, new { DeletedAt = DateTime.Now, Id = id });

                    // With App set to "Service" no audit row is written for deletes, while Insert
                    // and Update still audit.
                    if (success && App != "Service")
                    {
                        var auditLog = new AuditLogDto
                        {
                            IdEmployees = IdEmployees,
                            IpAddress = IpAddress,
                            TableName = tableName,
                            RecordId = id,
                            Action = "Delete",
                            ActionDate = DateTime.Now,
                            OldValues = JsonConvert.SerializeObject(oldEntity),
                            App = App,
                            Browser = BrowserInfo,
                            Device = DeviceInfo
                        };

                        LogAudit(auditLog, conn);
                    }

                    return success;
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on delete, " + id, ex);
                return false;
            }
        }

        /// <summary>
        /// Dapper's dynamic rows implement IDictionary&lt;string, object&gt;, so the column is read
        /// by name. A missing column gives Guid.Empty.
        /// </summary>
        private Guid GetDynamicValue(dynamic obj, string propertyName)
        {
            var dict = (IDictionary<string, object>)obj;
            return dict.ContainsKey(propertyName) ? (Guid)dict[propertyName] : Guid.Empty;
        }

        /// <summary>
        /// Runs caller-written UPDATE or DELETE SQL. When sqlAudit, idColumn and tableName are all
        /// given, sqlAudit runs first with the same parameters to capture the affected rows. Each
        /// captured row becomes one audit entry, with RecordId taken from its idColumn.
        /// </summary>
        public bool UpdateDeleteCustom(string sql, string idColumn = "", string tableName = "", string sqlAudit = "", object parameters = null, bool update = false)
        {
            try
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    return false;
                }

                using (IDbConnection conn = CreateConnection())
                {
                    var oldValues = new List<dynamic>();

                    // Obter valores antigos antes da operação
                    if (!string.IsNullOrEmpty(sqlAudit) && !string.IsNullOrEmpty(idColumn) && !string.IsNullOrEmpty(tableName))
                    {
                        // Must run before Execute so that the captured values are the state before
                        // the change.
                        oldValues = conn.Query(sqlAudit, param: parameters, commandTimeout: DefaultSelectCommandTimeoutSeconds).ToList();
                    }

                    // A statement touching zero rows still counts as success. Only a negative
                    // count, which ADO.NET returns when no row count is reported, for example
                    // under SET NOCOUNT ON, gives false.
                    var success = conn.Execute(sql, param: parameters) >= 0;

                    if (success) CheckSendToCloud(sql, parameters);

                    // Registrar auditoria em lote
                    if (success && oldValues.Count > 0 && App != "Service")
                    {
                        var auditLogs = oldValues.Select(oldValue => new AuditLogDto
                        {
                            IdEmployees = IdEmployees,
                            IpAddress = IpAddress,
                            TableName = tableName,
                            RecordId = GetDynamicValue(oldValue, idColumn),
                            Action = update ? "Update" : "Delete",
                            ActionDate = DateTime.Now,
                            OldValues = JsonConvert.SerializeObject(oldValue),
                            App = App,
                            Browser = BrowserInfo,
                            Device = DeviceInfo
                        }).ToList();
                        BulkInsertAuditLogs(auditLogs, conn);
                    }

                    return success;
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Error on custom query, " + sql, ex);
                return false;
            }
        }

        /// <summary>
        /// Writes one AuditLog row on the caller's connection. Errors are logged and not rethrown,
        /// so a failed audit does not change the result of the write that triggered it.
        /// </summary>
        private void LogAudit(AuditLogDto auditLog, IDbConnection connection)
        {
            try
            {
                // Table names are compared lower-cased, so this method skips the two work-resume
                // tables whatever casing their table attribute uses.
                if (auditLog.TableName.ToLower() == "workresume" || auditLog.TableName.ToLower() == "workresumeextrahours" )
                {                    
                    return;
                }

                var strAudit = @"
                INSERT INTO AuditLog 
                (id, idEmployees, app, ipAddress, tableName, recordId, action, actionDate, oldValues, newValues, operationType, operationResult, pageName, browser, device, searchCriteria, searchResults)
                VALUES 
                (@Id, @IdEmployees, @App, @IpAddress, @TableName, @RecordId, @Action, @ActionDate, @OldValues, @NewValues, @OperationType, @OperationResult, @PageName, @Browser, @Device, @SearchCriteria, @SearchResults)";                
                var success = connection.Execute(strAudit, auditLog) > 0;
                // The audit insert is itself queued for sync when SendToCloud is on.
                if(success) CheckSendToCloud(strAudit, auditLog);
            }
            catch (Exception ex)
            {
                Log.Error("Erro LogAudit: " + System.Reflection.MethodBase.GetCurrentMethod().Name + ", message: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Dapper runs the statement once per list element and sums the affected rows, so success
        /// means at least one audit row was written. Each entry is then handed to CheckSendToCloud
        /// separately.
        /// </summary>
        private void BulkInsertAuditLogs(List<AuditLogDto> auditLogs, IDbConnection connection)
        {
            try
            {
                var strAudit = @"
                    INSERT INTO AuditLog 
                    (id, idEmployees, app, ipAddress, tableName, recordId, action, actionDate, oldValues, newValues, operationType, operationResult, pageName, browser, device, searchCriteria, searchResults)
                    VALUES 
                    (@Id, @IdEmployees, @App, @IpAddress, @TableName, @RecordId, @Action, @ActionDate, @OldValues, @NewValues, @OperationType, @OperationResult, @PageName, @Browser, @Device, @SearchCriteria, @SearchResults)";
                var success = connection.Execute(strAudit, auditLogs) > 0;
                if (success) foreach (var auditLog in auditLogs) CheckSendToCloud(strAudit, auditLog);
            }
            catch (Exception ex)
            {
                Log.Error("Erro BulkInsertAuditLogs: " + System.Reflection.MethodBase.GetCurrentMethod().Name + ", message: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts the statement to literal SQL, encodes the text as UTF-8 Base64 and inserts it
        /// into SyncToServer with state 0 and the current time in both timestamps. Errors are
        /// logged under "SendToCloud" and never reach the caller.
        /// </summary>
        private void CheckSendToCloud(string strSql, object parameters)
        {
            try
            {
                if (SendToCloud)
                {
                    // Adds a fixed 100 ms pause to each write while sync is enabled.
                    System.Threading.Thread.Sleep(100);

                    // Verifica se é um INSERT, UPDATE ou DELETE
                    if (strSql.ToUpper().Contains("INSERT") || strSql.ToUpper().Contains("UPDATE") || strSql.ToUpper().Contains("DELETE"))
                    {
                        string query = ReplaceParametersWithValues(strSql, parameters);

                        // Se ainda contiver parâmetros não substituídos (ex: parâmetros complexos não tratados), aborta
                        if (query.Contains("(@"))
                        {
                            return;
                        }

                        // SET DATEFORMAT ymd makes SQL Server read the yyyy-MM-dd timestamp
                        // strings below as year, month, day, whatever the session language.
                        string strInsert = "SET DATEFORMAT ymd;\r\n" +
                                           "                               INSERT INTO [SyncToServer] ([oid],[query],[crt_at],[upl_at],[state]) \r\n" +
                                           "                               VALUES (@Oid, @Query, @CreatedAt, @UpdatedAt, 0)";
                        
                        string strEncripted = Base64Encode(query);

                        using (IDbConnection conn = CreateConnection())
                        {
                            // Opens a separate connection rather than using the caller's, so the
                            // queued row is written on its own.
                            conn.Execute(strInsert, new {
                                Oid = Guid.NewGuid(),
                                Query = strEncripted,
                                CreatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                UpdatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")
                            });
                        }
                    }
                }
            }
            catch (Exception inner)
            {
                Log.Error("SendToCloud", inner);
            }
        }

        private string ReplaceParametersWithValues(string query, object parameters)
        {
            try
            {
                if (parameters == null)
                    return query;

                var parameterDictionary = parameters.GetType()
                    .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetIndexParameters().Length == 0)
                    .Where(p => p.GetCustomAttribute<NotMappedAttribute>() == null)
                    .ToDictionary(p => p.Name, p => p.GetValue(parameters));

                foreach (var keyValuePair in parameterDictionary)
                {
                    try
                    {
                        var value = keyValuePair.Value;
                        string formattedValue;

                        // null becomes NULL, and a DateTime becomes a quoted, invariant yyyy-MM-dd
                        // HH:mm:ss.fff string, so the text reads the same under any culture.
                        if (value == null)
                        {
                            formattedValue = "NULL";
                        }
                        else if (value is DateTime date)
                        {
                            // SEMPRE usa ISO format para datas no trafego, independente de DateFormat no DB.
                           formattedValue = $"'{((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)}'";
                        }
                        else if (value.GetType().IsEnum)
                        {
                            // Enums are written as their underlying integer, unquoted, not as
                            // their name.
                            formattedValue = Convert.ToInt32(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else if (value is string || value is Guid)
                        {
                            // Strings and Guids are quoted, with embedded single quotes doubled,
                            // so the string it's becomes 'it''s'.
                            formattedValue = $"'{value.ToString().Replace("'", "''")}'";
                        }
                        else if (value is bool b)
                        {
                            formattedValue = b ? "1" : "0";
                        }
                        else if (value is float || value is double || value is decimal)
                        {
                            // Invariant culture keeps the decimal point, so 1.5 stays 1.5 even
                            // where the current culture uses a comma.
                            formattedValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Remaining types, such as integers, use their default ToString text,
                            // unquoted.
                            formattedValue = value.ToString();
                        }

                        // \B before @ requires the preceding character not to be a word character,
                        // and \b after the name stops prefix matches. So replacing @Id leaves
                        // @IdEmployees untouched, while both (@Id and = @Id are replaced.
                        var pattern = $@"\B@{keyValuePair.Key}\b";
                        query = System.Text.RegularExpressions.Regex.Replace(query, pattern, formattedValue);
                    }
                    catch (Exception exInner)
                    {
                        // A failing parameter is logged and skipped, which leaves its placeholder
                        // in the text; CheckSendToCloud may then discard the statement.
                        Log.Error("Erro ao processar parâmetro: " + keyValuePair.Key, exInner);
                    }
                }

                return query;
            }
            catch (Exception ex)
            {
                Log.Error("Erro em ReplaceParametersWithValues", ex);
                return query;
            }
        }

        /// <summary>
        /// Plain Base64 of the UTF-8 bytes, which can be reversed without any key.
        /// </summary>
        private static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
