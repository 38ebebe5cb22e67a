/*
 * Turns raw audit log records into report entries that list per-field changes. GetData loads the
 * logs through the database layer and resolves each user's name from the cached employees. It
 * deserializes the old and new JSON snapshots into dictionaries and compares them key by key.
 * GetNotMappedProperties maps the table name to a DTO type and uses reflection to collect the
 * names of its [NotMapped] properties. Those names, and the timestamp fields in fieldsToIgnore,
 * are excluded from the comparison. Records left with no changes are dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using time.track.logic.Dtos;
using Newtonsoft.Json;
using SharedUtils = time.track.logic.utils.SharedUtils;

namespace time.track.logic.Reporting
{
    public class GenerateAuditReportList
    {
        // Lista de campos que devem ser ignorados
        private static readonly List<string> fieldsToIgnore = new List<string> { "CreatedAt", "UpdatedAt", "DeletedAt" };

        /// <summary>
        /// The three optional filters are passed unchanged to GetAuditLogDto; the translated action
        /// and table names are produced here.
        /// </summary>
        public static List<AuditReport> GetData(Logic pLogic, DateTime? startDate = null, DateTime? endDate = null, string actionFilter = null)
        {
            List<AuditLogDto> data = pLogic.Database.GetAuditLogDto(startDate, endDate, actionFilter);
            List<AuditReport> auditReports = new List<AuditReport>();

            foreach (var auditLog in data)
            {
                // Buscar o utilizador
                EmployeeDto user = pLogic.AuxiliarTables.Employees.FirstOrDefault(e => e.IdEmployees == auditLog.IdEmployees);

                // A record whose employee id matches no cached employee shows "Unknown" as the
                // user.
                AuditReport auditReport = new AuditReport
                {
                    Action = Utils.GetTranslatedName(auditLog.Action),
                    User = user?.Name ?? "Unknown",  // Nome do utilizador da tabela Employees
                    App = auditLog.App,
                    IpAddress = auditLog.IpAddress,
                    Browser = auditLog.Browser,
                    Device = auditLog.Device,
                    Date = auditLog.ActionDate,
                    Table = Utils.GetTranslatedName(auditLog.TableName),
                    RecordId = auditLog.RecordId
                };

                // A null or empty JSON string gives a null dictionary, and which side is null
                // decides below whether the record is treated as an update, an insertion or a
                // deletion.
                var oldValues = !string.IsNullOrEmpty(auditLog.OldValues) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(auditLog.OldValues) : null;
                var newValues = !string.IsNullOrEmpty(auditLog.NewValues) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(auditLog.NewValues) : null;

                // Remove o primeiro campo se for 'Id'
                if (oldValues?.Count > 0 && oldValues.Keys.First().StartsWith("Id"))
                {
                    // Only the first key in the dictionary's enumeration order is dropped; for
                    // example, with IdEmployees first and IdSchedules later, only IdEmployees goes
                    // and IdSchedules is still compared.
                    oldValues.Remove(oldValues.Keys.First());
                }
                if (newValues?.Count > 0 && newValues.Keys.First().StartsWith("Id"))
                {
                    newValues.Remove(newValues.Keys.First());
                }
                
                // Obter as propriedades e verificar se são [NotMapped]
                HashSet<string> notMappedFields = GetNotMappedProperties(auditLog.TableName);

                // Both snapshots present: every key from either side is checked, and a key found
                // on only one side counts as an empty string on the other.
                if (oldValues != null && newValues != null)
                {
                    // Comparar os valores antigos e novos
                    foreach (var key in oldValues.Keys.Union(newValues.Keys).Where(k => 
                             !notMappedFields.Contains(k))) // Filtra os campos NotMapped
                    {
                        // Ignorar campos da lista
                        if (fieldsToIgnore.Contains(key))
                        {
                            continue;
                        }

                        // Values are compared as strings, so 8 and "8" count as equal and null
                        // counts as empty; a change from 8 to 7 becomes one item.
                        var oldValue = oldValues.ContainsKey(key) ? oldValues[key]?.ToString() ?? string.Empty : string.Empty;
                        var newValue = newValues.ContainsKey(key) ? newValues[key]?.ToString() ?? string.Empty : string.Empty;

                        if (oldValue != newValue)
                        {
                            auditReport.Changes.Add(new AuditReportItem
                            {
                                FieldName = Utils.GetTranslatedName(key),
                                OldValue = oldValue,
                                NewValue = newValue
                            });
                        }
                    }
                }
                else if (newValues != null)
                {
                    // Se newValues não for null, adiciona os campos que foram adicionados, excluindo [NotMapped] e os campos da lista
                    foreach (var key in newValues.Keys.Where(k => 
                             !notMappedFields.Contains(k) && !fieldsToIgnore.Contains(k))) // Filtra os campos NotMapped
                    {
                        // Only new values: every remaining field is listed with an empty old
                        // value.
                        auditReport.Changes.Add(new AuditReportItem
                        {
                            FieldName = Utils.GetTranslatedName(key),
                            OldValue = string.Empty,  // Valor antigo será vazio para inserções
                            NewValue = newValues[key]?.ToString() ?? string.Empty
                        });
                    }
                }
                else if (oldValues != null)
                {
                    // Se oldValues não for null, adiciona os campos que foram removidos, excluindo [NotMapped] e os campos da lista
                    foreach (var key in oldValues.Keys.Where(k => 
                             !notMappedFields.Contains(k) && !fieldsToIgnore.Contains(k))) // Filtra os campos NotMapped
                    {
                        // Only old values: every remaining field is listed with an empty new
                        // value.
                        auditReport.Changes.Add(new AuditReportItem
                        {
                            FieldName = Utils.GetTranslatedName(key),
                            OldValue = oldValues[key]?.ToString() ?? string.Empty,
                            NewValue = string.Empty  // Valor novo será vazio para exclusões
                        });
                    }
                }

                // Adiciona os logs de auditoria apenas se houver alterações relevantes
                if (auditReport.Changes.Count > 0)
                {
                    // A record with no JSON on either side, or whose only differences are excluded
                    // fields, never reaches the report.
                    auditReports.Add(auditReport);
                }
            }

            return auditReports;
        }

        /// <summary>
        /// Returns only the properties that carry NotMappedAttribute, not all properties; a null
        /// type yields an empty sequence.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetProperties(Type entityType)
        {
            if (entityType == null)
            {
                return Enumerable.Empty<PropertyInfo>();
            }
    
            return entityType.GetProperties()
                .Where(p => p.GetCustomAttribute<NotMappedAttribute>() != null)
                .ToList();
        }

        private static Type GetEntityTypeByTableName(string tableName)
        {
            // Lookup ignores case, so "employees" also matches; the map is rebuilt on every call.
            var entityMap = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
            {
                { "Employees", typeof(EmployeeDto) },
                { "AuditLogs", typeof(AuditLogDto) },
                { "Absences", typeof(AbsenceDto) },
                { "Schedules", typeof(ScheduleDto) }
            };

            // An unlisted table gives null, so none of its fields are excluded beyond
            // fieldsToIgnore.
            return entityMap.TryGetValue(tableName, out var entityType) ? entityType : null;
        }

        /// <summary>
        /// Always returns a set, possibly empty, so callers can call Contains without a null check.
        /// </summary>
        private static HashSet<string> GetNotMappedProperties(string tableName)
        {
            HashSet<string> notMappedFields = new HashSet<string>();

            Type entityType = GetEntityTypeByTableName(tableName);

            if (entityType == null)
            {
                return notMappedFields;
            }
    
            // Obter as propriedades do tipo e filtrar as que não são mapeadas
            notMappedFields = GetProperties(entityType)
                .Select(p => p.Name)
                .ToHashSet();
      
            return notMappedFields;
        }
    }
}
