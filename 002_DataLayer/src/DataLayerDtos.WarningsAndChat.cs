/*
 * Reads and writes SQL Server rows for scale services, month balances, statistics, warnings,
 * pending alert emails and chat conversations, returning DTOs through GenericRepository. Most
 * reads filter out soft-deleted rows (deletedAt IS NULL). Most read queries begin with SET
 * DATEFORMAT ymd, so formatted date literals are read as year-month-day. The chat methods build on
 * each other: CreateDirectConversation calls GetDirectConversationBetweenEmployees before
 * inserting, and AddParticipantToConversation calls IsUserInConversation before inserting. Chat
 * methods wrap any failure in a new Exception with a Portuguese message and keep the original as
 * the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        #region ScaleService
        /// <summary>
        /// Returns the active rules of one scale service, or an empty list when it has none.
        /// </summary>
        public List<ScaleServiceRuleDto> GetScaleServiceRuleListDtoByScaleService(Guid IdScalesServices)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM ScalesServicesRules
                WHERE deletedAt IS NULL AND idScalesServices = '{0}'", IdScalesServices);
            return GenericRepository.QueryCustom<ScaleServiceRuleDto>(query).ToList();
        }

        /// <summary>
        /// The link column here is id_ScalesServices, unlike idScalesServices in the rules table
        /// above.
        /// </summary>
        public List<EmployeeScaleServiceDto> GetEmployeeScaleServiceListDtoByScaleService(Guid IdScalesServices)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeesScalesServices
                WHERE deletedAt IS NULL AND id_ScalesServices = '{0}'", IdScalesServices);
            return GenericRepository.QueryCustom<EmployeeScaleServiceDto>(query).ToList();
        }

        /// <summary>
        /// Returns the Scale rows of one scale service that belong to any of the given employees.
        /// </summary>
        public List<ScaleDto> GetScaleListDtoByEmployeeScaleService(List<Guid> idEmployeesList, Guid IdScalesServices)
        {
            // An empty list would render as "IN ()", which is not valid SQL, so an empty result is
            // returned without querying.
            if (idEmployeesList.Count == 0)
            {
                return new List<ScaleDto>();
            }

            // SharedUtils.ListGuidToStringSql supplies the contents of the IN list.
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM Scale
                WHERE deletedAt IS NULL
                AND id_scalesServices = '{0}'
                AND idEmployees IN ({1})", IdScalesServices, SharedUtils.ListGuidToStringSql(idEmployeesList));
            return GenericRepository.QueryCustom<ScaleDto>(query).ToList();
        }

        /// <summary>
        /// Filters by employee, month and year together, so a list normally holds the balance rows
        /// of a single month.
        /// </summary>
        public List<EmployeeMonthBalanceDto> GetEmployeeMonthBalanceListDtoByEmployee(Guid idEmployee, int month, int year)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeesMonthBalance
                WHERE deletedAt IS NULL
                AND idEmployees = '{0}'
                AND month = '{1}' AND year = '{2}';", idEmployee, month, year);
            return GenericRepository.QueryCustom<EmployeeMonthBalanceDto>(query).ToList();
        }

        /// <summary>
        /// Sums the compensation hours of the schedules an employee is scaled to within a service
        /// and date range.
        /// </summary>
        public int GetNumberOfHoursCompensation(Guid idScalesServices, Guid idEmployees, DateTime startDate, DateTime endDate)
        {
            // The join matches both the service and the schedule, so only schedule rows for the
            // same service and schedule as the employee's Scale rows count. BETWEEN includes both
            // ends, so a Scale dated exactly at endDate is summed.
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT 
                    SUM(sss.numberOfHoursCompensation)
                FROM ScalesServicesSchedules sss
                INNER JOIN Scale s 
                    ON sss.id_ScalesServices = s.id_scalesServices 
                   AND sss.idSchedules = s.idSchedules
                WHERE sss.deletedAt IS NULL
                  AND s.deletedAt IS NULL
                  AND s.id_scalesServices = '{0}'
                  AND s.idEmployees = '{1}'
                  AND s.date BETWEEN '{2}' AND '{3}';
            ",
                 idScalesServices, idEmployees, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
            // SUM over no rows yields NULL, which arrives as a null int? and becomes 0. For
            // example, with no Scale rows in the range the method returns 0 rather than throwing.
            return GenericRepository.QueryScalar<int?>(query) ?? 0;
        }
        #endregion

        #region Statistic
        /// <summary>
        /// Returns the first Statistics row dated within the given day, or null when none exists.
        /// </summary>
        public StatisticDto GetStatisticListDtoByDate(DateTime date)
        {
            // The range runs from midnight of the given day (date.Date) up to whatever
            // SharedUtils.GetEndDay returns for it. Both ends are formatted as yyyy-MM-dd HH:mm:ss
            // to match SET DATEFORMAT ymd.
            var query = @"
                SET DATEFORMAT ymd;
                SELECT *
                FROM [Statistics]
                WHERE deletedAt IS NULL
                AND date BETWEEN '" + SharedUtils.DateTimeToString(date.Date, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(SharedUtils.GetEndDay(date), "yyyy-MM-dd HH:mm:ss") + "';";
            return GenericRepository.QueryCustom<StatisticDto>(query).FirstOrDefault();
        }
        #endregion

        #region Warning
        /// <summary>
        /// Returns warnings aimed at the employee either directly through Warnings.idEmployees or
        /// through a link row in EmployeeWarnings.
        /// </summary>
        public List<WarningDto> GetWarningListDtoByEmployee(Guid idEmployee)
        {
            // The same id fills both placeholders. Because the link is tested with IN rather than
            // a join, a warning that matches both conditions appears once. Results are ordered by
            // publish date, then title.
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM Warnings
                WHERE deletedAt IS NULL
                AND (idEmployees = '{0}' OR (idWarnings in (SELECT idWarnings FROM EmployeeWarnings WHERE deletedAt IS NULL AND idEmployees = '{1}')))
                ORDER BY publishDate, title;", idEmployee, idEmployee);
            return GenericRepository.QueryCustom<WarningDto>(query).ToList();
        }

        /// <summary>
        /// Returns the active documents attached to one warning.
        /// </summary>
        public List<WarningDocumentDto> GetWarningDocumentListDtoByWarning(Guid idWarning)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM WarningsDocuments
                WHERE deletedAt IS NULL
                AND idWarnings = '{0}';", idWarning);
            return GenericRepository.QueryCustom<WarningDocumentDto>(query).ToList();
        }

        /// <summary>
        /// Returns the active employee links of one warning, the same table that
        /// GetWarningListDtoByEmployee checks.
        /// </summary>
        public List<EmployeeWarningDto> GetEmployeeWarningListDtoByWarning(Guid idWarning)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeeWarnings
                WHERE deletedAt IS NULL
                AND idWarnings = '{0}';", idWarning);
            return GenericRepository.QueryCustom<EmployeeWarningDto>(query).ToList();
        }
        #endregion

        #region WarningDocument
        /// <summary>
        /// Returns the active employee rows tied to one warning document.
        /// </summary>
        public List<WarningDocumentEmployeeDto> GetWarningDocumentEmployeeListDtoByWarningDocument(Guid idWarningsDocuments)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM WarningsDocumentsEmployees
                WHERE deletedAt IS NULL
                AND idWarningsDocuments = '{0}';", idWarningsDocuments);
            return GenericRepository.QueryCustom<WarningDocumentEmployeeDto>(query).ToList();
        }
        #endregion

        #region AlertsEmail
        /// <summary>
        /// Returns alert emails of one employee alert that are neither deleted nor sent yet
        /// (dateSend IS NULL).
        /// </summary>
        public List<AlertsEmailDto> GetAlertsEmailListDtoByEmployeesAlerts(Guid idEmployeesAlerts)
        {
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM AlertsEmail
                WHERE deletedAt IS NULL AND dateSend IS NULL
                AND idEmployeesAlerts = '{0}';", idEmployeesAlerts);
            return GenericRepository.QueryCustom<AlertsEmailDto>(query).ToList();
        }
        /// <summary>
        /// Same unsent filter as above, matched on the exact recipient string. The value goes in as
        /// a query parameter rather than being formatted into the SQL.
        /// </summary>
        public List<AlertsEmailDto> GetAlertsEmailListDtoByEmail(string emailsToSend)
        {
            var query = @"
                SET DATEFORMAT ymd;
                SELECT *
                FROM AlertsEmail
                WHERE deletedAt IS NULL AND dateSend IS NULL
                AND emailsToSend = @emailsToSend;";
            return GenericRepository.QueryCustom<AlertsEmailDto>(query, new { emailsToSend = emailsToSend }).ToList();
        }
        /// <summary>
        /// Finds alert emails with the same recipient, subject and body created on today's date,
        /// whether sent or not, since dateSend is not filtered. Today comes from DateTime.Now on
        /// the application side, and both sides are cast to DATE so the time of day is ignored.
        /// </summary>
        public List<AlertsEmailDto> GetAlertsEmailListDtoBySendOnDate(string emailsToSend, string subjecToSend, string bodyToSend)
        {
            var query = @"
                SET DATEFORMAT ymd;
                SELECT *
                FROM AlertsEmail
                WHERE deletedAt IS NULL
                AND emailsToSend = @emailsToSend AND subjecToSend = @subjecToSend AND bodyToSend = @bodyToSend AND CAST(createdAt as DATE) = CAST('" + DateTime.Now.ToString("yyyy-MM-dd") + "' as DATE);";
            return GenericRepository.QueryCustom<AlertsEmailDto>(query, new { emailsToSend = emailsToSend, subjecToSend = subjecToSend, bodyToSend = bodyToSend }).ToList();
        }
        /// <summary>
        /// Like the previous method but limited to unsent emails and without any date limit.
        /// </summary>
        public List<AlertsEmailDto> GetAlertsEmailListDtoByDetails(string emailsToSend, string subjecToSend, string bodyToSend)
        {
            var query = @"
                SET DATEFORMAT ymd;
                SELECT *
                FROM AlertsEmail
                WHERE deletedAt IS NULL AND dateSend IS NULL
               AND emailsToSend = @emailsToSend AND subjecToSend = @subjecToSend AND bodyToSend = @bodyToSend;";
            return GenericRepository.QueryCustom<AlertsEmailDto>(query, new { emailsToSend = emailsToSend, subjecToSend = subjecToSend, bodyToSend = bodyToSend }).ToList();
        }
        #endregion

        #region ChatConversation

        /// <summary>
        /// Obtém conversas de um funcionário com dados agregados
        /// </summary>
        /// <param name="idEmployees">ID do funcionário</param>
        /// <returns>Lista de conversas com dados agregados</returns>
        public List<ChatConversationAggregateDto> GetChatConversationsByEmployee(Guid idEmployees)
        {
            // The '' AS SplitN columns mark where each object's columns begin. The five groups are
            // the creator (e), the last message's sender (e1), the conversation plus UnreadCount
            // (c), the last message (m) and another participant (e2), matching the order of the
            // Type array below. Inserting or reordering a column group requires changing the split
            // list and the casts together.
            var query = string.Format(@"
                SET DATEFORMAT ymd;
                SELECT 
                    e.*, 
                    '' AS Split1, 
                    e1.*, 
                    '' AS Split2, 
                    c.*, 
                    ISNULL(unread.Count, 0) AS UnreadCount,
                    '' AS Split3, 
                    m.*, 
                    '' AS Split4, 
                    e2.*
                FROM ChatConversations c
                INNER JOIN ChatConversationParticipants p ON c.Id = p.IdChatConversations
                INNER JOIN Employees e ON e.idemployees = c.idEmployeeWhoCreated
                OUTER APPLY (
                    SELECT TOP 1 *
                    FROM ChatMessages m
                    WHERE m.idChatConversations = c.Id
                      AND m.DeletedAt IS NULL
                    ORDER BY m.sendDate DESC
                ) m
                LEFT JOIN Employees e1 ON e1.idEmployees = m.idEmployeeWhoSent
                OUTER APPLY (
                    SELECT TOP 1 p2.*
                    FROM ChatConversationParticipants p2
                    WHERE p2.IdChatConversations = c.Id 
                      AND p2.IdEmployee <> p.IdEmployee
                ) pOther
                LEFT JOIN Employees e2 ON e2.IdEmployees = pOther.IdEmployee
                OUTER APPLY (
                    SELECT COUNT(*) AS Count
                    FROM ChatMessages m2
                    LEFT JOIN ChatMessageReads r ON m2.Id = r.IdChatMessages AND r.idEmployee = p.IdEmployee
                    WHERE m2.IdChatConversations = c.Id 
                      AND m2.idEmployeeWhoSent <> p.IdEmployee
                      AND m2.DeletedAt IS NULL
                      AND r.Id IS NULL
                ) unread

                WHERE 
                    c.deletedAt IS NULL 
                    AND p.DeletedAt IS NULL
                    AND p.idEmployee = '{0}'
                ORDER BY c.lastMessageAt DESC ", idEmployees);

            // UnreadCount sits inside the conversation group, between c.* and Split3, so it is
            // mapped along with ChatConversationDto.
            var result = GenericRepository.QueryMultipleObjects<ChatConversationAggregateDto>(query,
                new Type[] { typeof(EmployeeDto), typeof(EmployeeDto), typeof(ChatConversationDto), typeof(ChatMessageDto), typeof(EmployeeDto) },
                objects =>
                {
                    // The creator comes from an inner join and is used as is. The last-message
                    // sender, last message and other participant come from outer applies or left
                    // joins, and are replaced with empty instances when null. The aggregate
                    // therefore always carries non-null objects for those three.
                    var createdByEmp = (EmployeeDto)objects[0];
                    var sendLastMsgEmp = (EmployeeDto)objects[1] ?? new EmployeeDto();
                    var convo = (ChatConversationDto)objects[2];
                    var lastMsg = (ChatMessageDto)objects[3] ?? new ChatMessageDto();
                    var otherEmp = (EmployeeDto)objects[4] ?? new EmployeeDto();

                    return new ChatConversationAggregateDto
                    {
                        EmployeeWhoCreated = createdByEmp,
                        EmployeeWhoSendLastMessage = sendLastMsgEmp,
                        EmployeeOther = otherEmp,
                        ChatConversation = convo,
                        LastChatMessage = lastMsg
                    };
                }, null, "Split1,Split2,Split3,Split4");

            return result.ToList();
        }

        /// <summary>
        /// Obtém conversas de um funcionário paginado
        /// </summary>
        /// <param name="idEmployee">ID do funcionário</param>
        /// <param name="skip">Número de registros para pular</param>
        /// <param name="take">Número de registros para tomar</param>
        /// <returns>Lista paginada de conversas</returns>
        public List<track.Dtos.ChatConversationListItemDto> GetChatConversationsByEmployeePaginated(Guid idEmployee, int skip, int take)
        {
            // Returns the same conversations as GetChatConversationsByEmployee, but as flat list
            // items with only the last message's content and the unread count, one page at a time.
            var query = string.Format(@"
        SET DATEFORMAT ymd;
        SELECT 
            c.Id,
            c.Name,
            c.IsGroup,
            c.LastMessageAt,
            ISNULL(unread.Count, 0) AS UnreadCount,
            m.Content AS LastMessage
        FROM ChatConversations c
        INNER JOIN ChatConversationParticipants p ON c.Id = p.IdChatConversations
        OUTER APPLY (
            SELECT TOP 1 m.Content
            FROM ChatMessages m
            WHERE m.idChatConversations = c.Id
              AND m.DeletedAt IS NULL
            ORDER BY m.sendDate DESC
        ) m
        OUTER APPLY (
            SELECT COUNT(*) AS Count
            FROM ChatMessages m2
            LEFT JOIN ChatMessageReads r ON m2.Id = r.IdChatMessages AND r.idEmployee = p.IdEmployee
            WHERE m2.IdChatConversations = c.Id 
              AND m2.idEmployeeWhoSent <> p.IdEmployee
              AND m2.DeletedAt IS NULL
              AND r.Id IS NULL
        ) unread
        WHERE 
            c.deletedAt IS NULL 
            AND p.DeletedAt IS NULL
            AND p.idEmployee = '{0}'
        ORDER BY c.lastMessageAt DESC
        OFFSET {1} ROWS FETCH NEXT {2} ROWS ONLY
    ", idEmployee, skip, take);

            return GenericRepository.QueryCustom<track.Dtos.ChatConversationListItemDto>(query).ToList();
        }
        /// <summary>
        /// Obtém a conversa direta entre dois funcionários
        /// </summary>
        /// <param name="idEmployee1">ID do primeiro funcionário</param>
        /// <param name="idEmployee2">ID do segundo funcionário</param>
        /// <returns>Conversa encontrada ou null</returns>
        public ChatConversationDto GetDirectConversationBetweenEmployees(Guid idEmployee1, Guid idEmployee2)
        {
            // Returns a non-group conversation in which both employees have an active participant
            // row, or null when there is none.
            try
            {
                // Each participant table alias must match one of the two ids, so swapping the
                // arguments finds the same conversations. If both ids are equal, one participant
                // row can satisfy both joins, so any direct conversation of that employee matches.
                var query = @"
            SELECT c.*
            FROM ChatConversations c
            INNER JOIN ChatConversationParticipants p1 ON c.Id = p1.IdChatConversations
            INNER JOIN ChatConversationParticipants p2 ON c.Id = p2.IdChatConversations
            WHERE c.IsGroup = 0
            AND p1.idEmployee = @idEmployee1 AND p2.idEmployee = @idEmployee2
            AND c.DeletedAt IS NULL AND p1.DeletedAt IS NULL AND p2.DeletedAt IS NULL";

                var result = GenericRepository.QueryCustom<ChatConversationDto>(query, new
                {
                    idEmployee1 = idEmployee1,
                    idEmployee2 = idEmployee2
                });

                // If more than one direct conversation matches, only the first row returned is
                // used.
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao verificar conversa direta entre funcionários", ex);
            }
        }

        /// <summary>
        /// Cria uma conversa direta entre dois funcionários
        /// </summary>
        public Guid CreateDirectConversation(Guid idEmployee1, Guid idEmployee2)
        {
            // Returns the id of the existing direct conversation if there is one. Otherwise it
            // creates the conversation and then its two participant rows.
            try
            {
                // Verificar se já existe conversa
                var existingConversation = GetDirectConversationBetweenEmployees(idEmployee1, idEmployee2);

                if (existingConversation != null)
                {
                    return existingConversation.Id;
                }

                // Buscar nome do funcionário destinatário
                var employee = GenericRepository.Get<EmployeeDto>(idEmployee2);
                // The conversation is named after idEmployee2, the recipient. "Conversa Privada"
                // is used when that employee cannot be loaded or has no name.
                var conversationName = employee?.Name ?? "Conversa Privada";

                // Criar nova conversa
                var conversation = new ChatConversationDto
                {
                    IdEmployeeWhoCreated = idEmployee1,
                    Name = conversationName,
                    IsGroup = false,
                    LastMessageAt = DateTime.Now
                };

                // The participant rows below take conversation.Id after this insert, so they point
                // at the row just written.
                var success = GenericRepository.Insert(conversation);
                if (!success) throw new Exception("Erro ao criar conversa");

                // Adicionar participantes
                var participant1 = new ChatConversationParticipantDto
                {
                    IdChatConversations = conversation.Id,
                    IdEmployee = idEmployee1,
                    IsAdmin = true
                };

                // Only the creator (idEmployee1) is admin of a direct conversation.
                var participant2 = new ChatConversationParticipantDto
                {
                    IdChatConversations = conversation.Id,
                    IdEmployee = idEmployee2,
                    IsAdmin = false
                };

                // With && the second participant is inserted only when the first insert succeeds.
                success = GenericRepository.Insert(participant1) && GenericRepository.Insert(participant2);
                if (!success) throw new Exception("Erro ao adicionar participantes");

                return conversation.Id;
            }
            catch (Exception ex)
            {
                // The exceptions thrown above are caught here as well, so callers see "Erro ao
                // criar conversa direta" with the specific message as the inner exception.
                throw new Exception("Erro ao criar conversa direta", ex);
            }
        }

        /// <summary>
        /// Cria uma conversa em grupo
        /// </summary>
        public Guid CreateGroupConversation(string name, Guid creatorId, List<Guid> participantIds)
        {
            // The creator is not added automatically. They become a participant, and admin, only
            // if their id is in participantIds.
            try
            {
                // Criar conversa
                var conversation = new ChatConversationDto
                {
                    IdEmployeeWhoCreated = creatorId,
                    Name = name,
                    IsGroup = true,
                    LastMessageAt = DateTime.Now
                };

                var success = GenericRepository.Insert(conversation);
                if (!success) throw new Exception("Erro ao criar grupo");

                // Adicionar participantes
                foreach (var participantId in participantIds)
                {
                    var participant = new ChatConversationParticipantDto
                    {
                        IdChatConversations = conversation.Id,
                        IdEmployee = participantId,
                        IsAdmin = participantId == creatorId // O criador é admin
                    };

                    success = GenericRepository.Insert(participant);
                    if (!success) throw new Exception($"Erro ao adicionar participante {participantId}");
                }

                return conversation.Id;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao criar conversa em grupo", ex);
            }
        }

        /// <summary>
        /// Obtém os participantes de uma conversa
        /// </summary>
        public List<ChatConversationParticipantDto> GetChatConversationParticipants(Guid idConversation)
        {
            try
            {
                // The inner join with Employees leaves out participants whose employee row is
                // missing. The employee's name is returned in the ParticipantName column.
                var query = @"
            SELECT p.*, e.name as ParticipantName
            FROM ChatConversationParticipants p
            JOIN Employees e ON p.idEmployee = e.IdEmployees
            WHERE p.IdChatConversations = @IdConversation AND p.DeletedAt IS NULL";

                return GenericRepository.QueryCustom<ChatConversationParticipantDto>(query,
                    new
                    {
                        IdConversation = idConversation,

                    }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao obter participantes da conversa", ex);
            }
        }

        /// <summary>
        /// Verifica se um usuário é participante de uma conversa
        /// </summary>
        public bool IsUserInConversation(Guid idConversation, Guid idEmployee)
        {
            try
            {
                // COUNT always returns one row, so result is null only if the query itself returns
                // nothing. Membership is true when at least one active participant row exists.
                var query = @"
            SELECT COUNT(1) as Count
            FROM ChatConversationParticipants
            WHERE IdChatConversations = @IdConversation 
            AND idEmployee = @idEmployee
            AND DeletedAt IS NULL";

                var result = GenericRepository.QueryCustom<dynamic>(query, new
                {
                    IdConversation = idConversation,
                    idEmployee = idEmployee
                }).FirstOrDefault();

                // result is dynamic, so Count is resolved at run time from the column alias in the
                // query.
                return result != null && result.Count > 0;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao verificar participação na conversa", ex);
            }
        }

        /// <summary>
        /// Adiciona um participante a uma conversa de grupo
        /// </summary>
        public bool AddParticipantToConversation(Guid idConversation, Guid idEmployee, bool isAdmin)
        {
            // Refuses conversations that do not exist or are not groups. The exception is
            // rewrapped by the catch below.
            try
            {
                // Verificar se a conversa é de grupo
                var conversation = GenericRepository.Get<ChatConversationDto>(idConversation);
                if (conversation == null || !conversation.IsGroup)
                    throw new Exception("Só é possível adicionar participantes a conversas em grupo");

                // Verificar se o usuário já é participante
                if (IsUserInConversation(idConversation, idEmployee))
                    return true; // Já é participante

                var participant = new ChatConversationParticipantDto
                {
                    IdChatConversations = idConversation,
                    IdEmployee = idEmployee,
                    IsAdmin = isAdmin
                };

                return GenericRepository.Insert(participant);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao adicionar participante ao grupo", ex);
            }
        }

        /// <summary>
        /// Remove um participante de uma conversa de grupo
        /// </summary>
        public bool RemoveParticipantFromConversation(Guid idConversation, Guid idEmployee)
        {
            // Removal is a soft delete: the active participant row gets DeletedAt set and is
            // updated, so the queries above that filter on DeletedAt stop seeing it.
            try
            {
                var query = @"
            SELECT *
            FROM ChatConversationParticipants
            WHERE IdChatConversations = @IdConversation 
            AND idEmployee = @idEmployee
            AND DeletedAt IS NULL";

                var participant = GenericRepository.QueryCustom<ChatConversationParticipantDto>(query, new
                {
                    IdConversation = idConversation,
                    idEmployee = idEmployee
                }).FirstOrDefault();

                // Returns false when the employee has no active row in the conversation, instead
                // of throwing.
                if (participant == null)
                    return false;

                participant.DeletedAt = DateTime.Now;
                return GenericRepository.Update(participant);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao remover participante do grupo", ex);
            }
        }


        #endregion
    }
}
