/*
 * Provides the chat and maintenance data access for the data layer. It reads paged conversation
 * messages with a read flag, saves messages and attachments, records reads, counts unread
 * messages, searches conversations and messages, creates two-person conversations, resets
 * parameters and soft-deletes system absences. Reads send raw SQL to GenericRepository.QueryCustom
 * with anonymous parameter objects, and writes build DTOs and pass them to
 * GenericRepository.Insert or Update. Read state is kept as ChatMessageReads rows keyed by message
 * and employee: the mark methods add these rows, and the WasRead flag and the unread counts look
 * for them. Most methods wrap failures in a new Exception that carries the original as inner
 * exception, while CreatePrivateConversation returns Guid.Empty instead.
 */
using log4net;
using System;
using System.Collections.Generic;
using time.track.logic.Dtos;
using System.Linq;
using Dapper;
using time.track.utils;
using DataLayer.Repositories;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        /// <summary>
        /// Returns one page of a conversation's non-deleted messages, newest first, each with the
        /// sender's name and a WasRead flag computed for IdEmployees. For messages that IdEmployees
        /// sent, WasRead is 1 only when no other active participant is missing a non-deleted read
        /// row for that message. Messages sent by anyone else always get 1.
        /// </summary>
        public List<ChatMessageDto> GetChatConversationMessages(Guid idConversation, int skip, int take, Guid IdEmployees)
        {
            try
            {
                // skip and take are ints, so formatting them into the text yields only digits,
                // while the ids stay Dapper parameters. Example: skip 20 and take 10 return the
                // 21st to 30th newest messages. A negative skip or a take of zero is rejected by
                // SQL Server and surfaces as the wrapped exception. The INNER JOIN drops messages
                // whose sender has no Employees row.
                string sql = string.Format(@"
            SELECT 
                m.*,
                e.Name AS SenderName,
                CASE 
                    -- Se a mensagem foi enviada pelo usuário atual, verificamos se foi lida
                    WHEN m.idEmployeeWhoSent = @CurrentUserId THEN
                        CASE WHEN (
                            -- Se não existir nenhum participante que ainda não leu a mensagem, considerar como lida
                            SELECT COUNT(*)
                            FROM ChatConversationParticipants p
                            WHERE p.idChatConversations = m.idChatConversations
                            AND p.idEmployee <> @CurrentUserId
                            AND p.deletedAt IS NULL
                            AND NOT EXISTS (
                                SELECT 1
                                FROM ChatMessageReads r
                                WHERE r.idChatMessages = m.id
                                AND r.idEmployee = p.idEmployee
                                AND r.deletedAt IS NULL
                            )
                        ) = 0 THEN 1 ELSE 0 END
                    -- Se a mensagem foi recebida pelo usuário atual, consideramos como lida
                    ELSE 1
                END AS WasRead
            FROM ChatMessages m
            INNER JOIN Employees e ON m.idEmployeeWhoSent = e.IdEmployees
            WHERE m.IdChatConversations = @IdConversation AND m.DeletedAt IS NULL
            ORDER BY m.SendDate DESC
            OFFSET {0} ROWS
            FETCH NEXT {1} ROWS ONLY", skip, take);

                // CurrentUserId both selects the caller's own messages and excludes the caller
                // from the participant check.
                return GenericRepository.QueryCustom<ChatMessageDto>(sql, new { IdConversation = idConversation, CurrentUserId = IdEmployees }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao obter mensagens da conversa", ex);
            }
        }

        /// <summary>
        /// Inserts a message stamped with local DateTime.Now and returns message.Id as it stands
        /// after Insert. It then moves the conversation's LastMessageAt forward, which is the
        /// column SearchChatConversations sorts by.
        /// </summary>
        public Guid SaveChatMessage(Guid idConversation, Guid idEmployeeSender, string content)
        {
            try
            {
                var message = new ChatMessageDto
                {
                    IdChatConversations = idConversation,
                    IdEmployeeWhoSent = idEmployeeSender,
                    Content = content,
                    SendDate = DateTime.Now
                };

                bool result = GenericRepository.Insert(message);

                // A false from Insert becomes an exception, and the catch below wraps it again, so
                // callers see the outer message with this one as inner.
                if (!result)
                    throw new Exception("Erro ao inserir mensagem");

                var conversation = GenericRepository.Get<ChatConversationDto>(idConversation);
                // A missing conversation leaves the message saved with no timestamps touched.
                // Nothing here undoes the insert if Update throws afterwards.
                if (conversation != null)
                {
                    conversation.LastMessageAt = DateTime.Now;
                    conversation.UpdatedAt = DateTime.Now;
                    GenericRepository.Update(conversation);
                }

                return message.Id;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao salvar mensagem", ex);
            }
        }

        /// <summary>
        /// Records that idEmployee has read idMessage. If a ChatMessageReads row for the pair
        /// already exists, it returns true without writing, so repeated calls do not add more rows.
        /// </summary>
        public bool MarkChatMessageAsRead(Guid idMessage, Guid idEmployee)
        {
            try
            {
                string sqlNote = @"
            SELECT COUNT(1) as Count
            FROM ChatMessageReads
            WHERE IdChatMessages = @IdMessage AND idEmployee = @idEmployee";

                // The value is read through dynamic, so the SQL alias Count must stay in step with
                // existing.Count.
                var existing = GenericRepository.QueryCustom<dynamic>(sqlNote, new { IdMessage = idMessage, idEmployee = idEmployee }).FirstOrDefault();

                if (existing != null && existing.Count > 0)
                    return true; // Já está marcada como lida

                var read = new ChatMessageReadDto
                {
                    IdChatMessages = idMessage,
                    IdEmployee = idEmployee,
                    ReadAt = DateTime.Now
                };

                // Returns Insert's own success flag.
                return GenericRepository.Insert(read);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao marcar mensagem como lida", ex);
            }
        }

        /// <summary>
        /// Finds the conversation's messages that have no read row for idEmployee, using LEFT JOIN
        /// with r.Id IS NULL, and inserts one read row for each. Unlike GetUnreadMessagesCount, it
        /// also includes the employee's own messages. Example: 5 messages with 2 already read gives
        /// 3 inserts.
        /// </summary>
        public bool MarkAllConversationMessagesAsRead(Guid idConversation, Guid idEmployee)
        {
            try
            {
                string sql = @"
            SELECT m.*
            FROM ChatMessages m
            LEFT JOIN ChatMessageReads r ON m.Id = r.IdChatMessages AND r.idEmployee = @idEmployee
            WHERE m.IdChatConversations = @IdConversation 
            AND m.DeletedAt IS NULL 
            AND r.Id IS NULL";

                var messages = GenericRepository.QueryCustom<ChatMessageDto>(sql, new
                {
                    IdConversation = idConversation,
                    idEmployee = idEmployee
                });

                // Stays true when the query finds nothing, so a fully read or empty conversation
                // reports success.
                bool allSuccess = true;

                foreach (var message in messages)
                {
                    var read = new ChatMessageReadDto
                    {
                        IdChatMessages = message.Id,
                        IdEmployee = idEmployee,
                        ReadAt = DateTime.Now
                    };

                    bool result = GenericRepository.Insert(read);
                    // A failed insert only flips the flag; the loop still tries the remaining
                    // messages.
                    if (!result)
                        allSuccess = false;
                }

                return allSuccess;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao marcar mensagens da conversa como lidas", ex);
            }
        }

        /// <summary>
        /// Counts non-deleted messages in the conversation sent by someone other than idEmployee
        /// that have no read row for idEmployee. Example: 10 messages, 4 of them the employee's own
        /// and 3 of the other 6 already read, gives 3.
        /// </summary>
        public int GetUnreadMessagesCount(Guid idConversation, Guid idEmployee)
        {
            try
            {
                string sql = @"
            SELECT COUNT(m.Id) as Count
            FROM ChatMessages m
            LEFT JOIN ChatMessageReads r ON m.Id = r.IdChatMessages AND r.idEmployee = @idEmployee
            WHERE m.IdChatConversations = @IdConversation 
            AND m.idEmployeeWhoSent <> @idEmployee
            AND m.DeletedAt IS NULL 
            AND r.Id IS NULL";

                var result = GenericRepository.QueryCustom<dynamic>(sql, new
                {
                    IdConversation = idConversation,
                    idEmployee = idEmployee
                }).FirstOrDefault();

                // COUNT always returns one row, so the null branch is only a fallback. The dynamic
                // value is cast to int.
                return result != null ? (int)result.Count : 0;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao contar mensagens não lidas", ex);
            }
        }

        /// <summary>
        /// Applies the same unread rule as GetUnreadMessagesCount, but across every conversation
        /// where idEmployee has a non-deleted participant row.
        /// </summary>
        public int GetTotalUnreadMessagesCount(Guid idEmployee)
        {
            try
            {
                string sql = @"
            SELECT COUNT(m.Id) as Count
            FROM ChatMessages m
            INNER JOIN ChatConversationParticipants p 
                ON m.IdChatConversations = p.IdChatConversations AND p.idEmployee = @idEmployee
            LEFT JOIN ChatMessageReads r 
                ON m.Id = r.IdChatMessages AND r.idEmployee = @idEmployee
            WHERE m.idEmployeeWhoSent <> @idEmployee
            AND m.DeletedAt IS NULL 
            AND p.DeletedAt IS NULL
            AND r.Id IS NULL";

                var result = GenericRepository.QueryCustom<dynamic>(sql, new
                {
                    idEmployee = idEmployee
                }).FirstOrDefault();

                return result != null ? (int)result.Count : 0;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao contar total de mensagens não lidas", ex);
            }
        }

        /// <summary>
        /// Returns all columns of the message's non-deleted attachments, mapped onto
        /// ChatAttachmentDto.
        /// </summary>
        public List<ChatAttachmentDto> GetChatMessageAttachments(Guid idMessage)
        {
            try
            {
                string sql = @"
            SELECT *
            FROM ChatAttachments
            WHERE IdChatMessages = @IdMessage AND DeletedAt IS NULL";

                return GenericRepository.QueryCustom<ChatAttachmentDto>(sql, new { IdMessage = idMessage }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao obter anexos da mensagem", ex);
            }
        }

        /// <summary>
        /// Stores the bytes, size and type exactly as the caller gives them; fileSize is not
        /// computed from fileBytes here. A false from Insert is raised and wrapped in the same way
        /// as in SaveChatMessage.
        /// </summary>
        public Guid SaveChatAttachment(Guid idMessage, string fileName, byte[] fileBytes, int fileSize, string fileType)
        {
            try
            {
                var attachment = new ChatAttachmentDto
                {
                    IdChatMessages = idMessage,
                    FileName = fileName,
                    FileBytes = fileBytes,
                    FileSize = fileSize,
                    FileType = fileType
                };

                bool result = GenericRepository.Insert(attachment);

                if (!result)
                    throw new Exception("Erro ao inserir anexo");

                return attachment.Id;
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao salvar anexo da mensagem", ex);
            }
        }

        // Função para buscar conversas por termo de pesquisa
        // Essa função permite buscar conversas com base em um termo de pesquisa, filtrando pelo nome da conversa ou pelo nome do participante e retornando as conversas mais recentes primeiro.
        public List<ChatConversationDto> SearchChatConversations(Guid idEmployee, string searchTerm)
        {
            try
            {
                // p1 restricts results to conversations where idEmployee is an active participant.
                // p2 and e bring in every participant's name, so a match on any member's name,
                // including the caller's, returns the conversation. DISTINCT collapses the one row
                // per participant that p2 produces. A null searchTerm makes the pattern NULL, so
                // nothing matches.
                string sql = @"
            SELECT DISTINCT c.*
            FROM ChatConversations c
            INNER JOIN ChatConversationParticipants p1 ON c.Id = p1.IdChatConversations
            LEFT JOIN ChatConversationParticipants p2 ON c.Id = p2.IdChatConversations
            LEFT JOIN Employees e ON p2.idEmployee = e.idEmployees
            WHERE p1.idEmployee = @idEmployee
            AND p1.DeletedAt IS NULL AND c.DeletedAt IS NULL
            AND (
                c.Name LIKE '%' + @SearchTerm + '%'
                OR e.Name LIKE '%' + @SearchTerm + '%'
            )
            ORDER BY c.LastMessageAt DESC";

                return GenericRepository.QueryCustom<ChatConversationDto>(sql, new { idEmployee = idEmployee, SearchTerm = searchTerm }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao buscar conversas", ex);
            }
        }

        /// <summary>
        /// Busca mensagens com base em um termo de pesquisa, filtrando pelo conteúdo da mensagem.
        /// Essa função permite buscar mensagens que contenham o termo de pesquisa nas conversas do funcionário, retornando as mensagens mais recentes primeiro.
        /// </summary>
        public List<ChatMessageDto> SearchChatMessages(Guid idEmployee, string searchTerm)
        {
            try
            {
                // The pattern is built in SQL from the parameter, so % or _ typed by the user
                // still act as LIKE wildcards. Results are ordered newest first by SendDate.
                string sql = @"
            SELECT m.*
            FROM ChatMessages m
            INNER JOIN ChatConversationParticipants p ON m.IdChatConversations = p.IdChatConversations
            WHERE p.idEmployee = @idEmployee
            AND p.DeletedAt IS NULL AND m.DeletedAt IS NULL
            AND m.Content LIKE '%' + @SearchTerm + '%'
            ORDER BY m.SendDate DESC";

                return GenericRepository.QueryCustom<ChatMessageDto>(sql, new { idEmployee = idEmployee, SearchTerm = searchTerm }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao buscar mensagens", ex);
            }
        }

        /// <summary>
        /// Cria uma nova conversa privada entre o funcionário atual e um funcionário alvo no chat.
        /// </summary>
        public Guid CreatePrivateConversation(string conversationName, Guid idEmployeeCurrent, Guid idEmployeeTarget)
        {
            try
            {
                // The Id is generated here so both participant rows can reference it before
                // anything else is inserted.
                var conversation = new ChatConversationDto
                {
                    Id = Guid.NewGuid(),
                    Name = conversationName,
                    IsGroup = false,
                    IdEmployeeWhoCreated = idEmployeeCurrent,
                    CreatedAt = DateTime.Now,
                    LastMessageAt = DateTime.Now
                };

                AddChatConversationDto(conversation);

                var participantAdmin = new ChatConversationParticipantDto
                {
                    Id = Guid.NewGuid(),
                    IdChatConversations = conversation.Id,
                    IdEmployee = idEmployeeCurrent,
                    IsAdmin = true,
                    JoinDate = DateTime.Now,
                    CreatedAt = DateTime.Now
                };

                // The creator is added as admin and the target as a plain participant.
                var participantUser = new ChatConversationParticipantDto
                {
                    Id = Guid.NewGuid(),
                    IdChatConversations = conversation.Id,
                    IdEmployee = idEmployeeTarget,
                    IsAdmin = false,
                    JoinDate = DateTime.Now,
                    CreatedAt = DateTime.Now
                };

                // Adiciona participantes separadamente
                AddChatConversationParticipantDto(participantAdmin);
                // The conversation and its two participants are written by separate calls. If a
                // later call throws, rows already added stay in place and the catch returns
                // Guid.Empty.
                AddChatConversationParticipantDto(participantUser);

                return conversation.Id;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers must treat Guid.Empty as failure.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Define os parâmetros padrão no banco de dados.
        /// Essa função atualiza todos os parâmetros na tabela Parameters, definindo o valor atual igual ao valor padrão.
        /// </summary>
        public bool SetDefaultParameters()
        {
            // SET DATEFORMAT ymd makes SQL Server read the yyyy-MM-dd literal in year-month-day
            // order. The UPDATE has no WHERE, so every Parameters row is reset and stamped with
            // the same time.
            string sqlSet = "SET DATEFORMAT ymd UPDATE [Parameters] SET value = defaultValue, updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' ";

            return GenericRepository.UpdateDeleteCustom(sqlSet, "idParameters", "Parameters");
        }

        /// <summary>
        /// Exclui todas as faltas de sistema para os colaboradores selecionados em um intervalo de datas.
        /// Essa função é utilizada para remover faltas de sistema de todos os colaboradores selecionados em um intervalo de datas, atualizando a propriedade de exclusão nas tabelas relevantes.
        ///
        /// Parâmetros:
        /// - idEmployeesList: Lista de ids dos colaboradores para os quais as faltas de sistema devem ser excluídas.
        /// - startDate: Data inicial do intervalo de datas.
        /// - endDate: Data final do intervalo de datas.
        ///
        /// Retorna:
        /// - true: Caso a exclusão das faltas de sistema tenha sido bem-sucedida.
        /// </summary>
        public bool DeleteAllEmployeesSystemFaultsDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty list returns true at once, which also avoids building an empty IN ()
            // list.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return true;
            }

            // Shared FROM and WHERE tail that the update and the log select both use, so they
            // match the same rows. These are non-deleted absences of the listed employees with a
            // system-fault reason and no comment, processed between startDate and endDate
            // inclusive. Absences that carry a comment are kept.
            string sql = @"
                FROM Absences as a
                INNER JOIN Reasons as r ON a.reason = r.idReasons
                WHERE a.deletedAt IS NULL 
                    AND a.idEmployees in (" + SharedUtils.ListGuidToStringSql(idEmployeesList) + @")
                    AND r.idReasons in (" + SharedUtils.GetQuerySystemFault() + @")
                    AND (a.comments IS NULL OR a.comments = '')
                    AND a.dateOfProccess BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + @"' and '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + "';";

            // Soft delete: stamps deletedAt with the current time instead of removing rows.
            string sqlSet = @"
                SET DATEFORMAT ymd;
                UPDATE a
                SET a.deletedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + @"'
                " + sql;

            // Selects the same rows as the update; this query is passed to UpdateDeleteCustom
            // together with it.
            string sqlLog = @"
                SET DATEFORMAT ymd;
                SELECT a.*
                " + sql;

            return GenericRepository.UpdateDeleteCustom(sqlSet, "idAbsences", "Absences", sqlLog);
        }

    }
}
