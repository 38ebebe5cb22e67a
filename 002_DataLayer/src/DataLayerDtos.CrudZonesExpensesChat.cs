/*
 * Gives the rest of the program create, read, update and delete operations for many DTO types,
 * including work resumes, zones, expenses, chat, access zones, articles and authentication paths.
 * Each method passes its call to the shared GenericRepository and returns the repository's result
 * as is. Get and Delete take a Guid id, and the type argument picks the entity. Add and Update
 * take a DTO and return the repository's bool. Every Update method first stamps UpdatedAt on the
 * caller's object. Each GetAll method turns the repository's sequence into a new List before
 * returning it.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        // WorkResumeDto zivotni ciklus 
        public WorkResumeDto GetWorkResumeDto(Guid id)
        {
            // Nothing here checks the id or the result, so whatever the repository returns for an
            // empty or unknown Guid reaches the caller unchanged.
            return GenericRepository.Get<WorkResumeDto>(id);
        }

        /// <summary>
        /// Add sets no id and no timestamps, so the DTO reaches Insert exactly as the caller built
        /// it. Any required fields must already be filled in.
        /// </summary>
        public bool AddWorkResumeDto(WorkResumeDto dto)
        {
            // The bool from Insert is passed straight back. A caller that ignores it cannot tell a
            // failed insert from a successful one.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateWorkResumeDto(WorkResumeDto dto)
        {
            // The stamp has to be set before Update is called, or the new time would not be sent
            // with the row. It replaces any UpdatedAt the caller set. For example, an update run
            // at 14:05 local time sends 14:05 whatever the DTO held before.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            // The timestamp is written on the caller's own object, so it stays changed even when
            // Update returns false. Callers that retry then send a fresh stamp.
            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteWorkResumeDto(Guid id)
        {
            // Only the id is passed. The generic argument alone decides which entity type the
            // repository deletes from, so changing it points the same id at a different type.
            var status = GenericRepository.Delete<WorkResumeDto>(id);
            return status;
        }
        // WorkResumeDto zivotni ciklus


        // WorkResumeExtraHourDto zivotni ciklus
        public List<WorkResumeExtraHourDto> GetAllWorkResumeExtraHourDto()
        {
            // ToList consumes the repository's sequence inside this call. Callers get a separate
            // List they can add to or sort without touching the repository's result.
            return GenericRepository.GetAll<WorkResumeExtraHourDto>().ToList();
        }
        public WorkResumeExtraHourDto GetWorkResumeExtraHourDto(Guid id)
        {
            // Reads one extra-hour record by its Guid. As with the other Get methods, no null or
            // existence check is made here.
            return GenericRepository.Get<WorkResumeExtraHourDto>(id);
        }

        public bool AddWorkResumeExtraHourDto(WorkResumeExtraHourDto dto)
        {
            // Inserts the extra-hour DTO as given. The returned bool is the only sign of success
            // this method gives.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateWorkResumeExtraHourDto(WorkResumeExtraHourDto dto)
        {
            // This overwrites any UpdatedAt the caller set. DateTime.Now returns local time with
            // Kind Local, so the stored value follows the server's time zone.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteWorkResumeExtraHourDto(Guid id)
        {
            // Deletes by id only. No related records are looked up or removed in this method.
            var status = GenericRepository.Delete<WorkResumeExtraHourDto>(id);
            return status;
        }
        // WorkResumeExtraHourDto zivotni ciklus


        // ZoneDto zivotni ciklus
        public List<ZoneDto> GetAllZoneDto()
        {
            // Prosledi property name i ASC/DESC redosled
            return GenericRepository.GetAll<ZoneDto>("name", true).ToList();
        }
        /// <summary>
        /// GetAllZoneDto above is the only list method in this file that passes a sort column and
        /// direction to GetAll. Every other GetAll call passes no arguments, so its order is left
        /// to the repository.
        /// </summary>
        public ZoneDto GetZoneDto(Guid id)
        {
            return GenericRepository.Get<ZoneDto>(id);
        }

        public bool AddZoneDto(ZoneDto dto)
        {
            // A new zone goes to Insert untouched, so the name used for sorting in GetAllZoneDto
            // has to be set by the caller.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateZoneDto(ZoneDto dto)
        {
            // Renaming a zone through this method also moves it in the name-sorted list that
            // GetAllZoneDto returns.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteZoneDto(Guid id)
        {
            // The zone row is deleted by id alone. Records of other types that hold this zone's id
            // are not touched here.
            var status = GenericRepository.Delete<ZoneDto>(id);
            return status;
        }
        // ZoneDto zivotni ciklus


        // ZoneGeofenceDto zivotni ciklus
        public List<ZoneGeofenceDto> GetAllZoneGeofenceDto()
        {
            // The list has no filter and no requested order. Every geofence row comes back,
            // materialized by ToList.
            return GenericRepository.GetAll<ZoneGeofenceDto>().ToList();
        }
        public ZoneGeofenceDto GetZoneGeofenceDto(Guid id)
        {
            // Reads one geofence by id and returns the repository's object directly, with no copy
            // made.
            return GenericRepository.Get<ZoneGeofenceDto>(id);
        }

        public bool AddZoneGeofenceDto(ZoneGeofenceDto dto)
        {
            // Passes the geofence DTO to Insert unchanged and returns its status.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateZoneGeofenceDto(ZoneGeofenceDto dto)
        {
            // Stamps the edit time on the passed geofence object before it is saved, following the
            // same order as every other Update here.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteZoneGeofenceDto(Guid id)
        {
            // Removes one geofence by id. The returned bool comes from the repository unchanged.
            var status = GenericRepository.Delete<ZoneGeofenceDto>(id);
            return status;
        }
        // ZoneGeofenceDto zivotni ciklus


        // ZoneTaskManagementDto zivotni ciklus
        public List<ZoneTaskManagementDto> GetAllZoneTaskManagementDto()
        {
            // Loads all task-management rows for every zone. Any filtering by zone has to happen
            // after this call.
            return GenericRepository.GetAll<ZoneTaskManagementDto>().ToList();
        }
        public ZoneTaskManagementDto GetZoneTaskManagementDto(Guid id)
        {
            return GenericRepository.Get<ZoneTaskManagementDto>(id);
        }

        public bool AddZoneTaskManagementDto(ZoneTaskManagementDto dto)
        {
            // Inserts the task-management DTO as built by the caller. No timestamp is set on
            // insert.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateZoneTaskManagementDto(ZoneTaskManagementDto dto)
        {
            // UpdatedAt changes on the caller's instance even if the following Update fails.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteZoneTaskManagementDto(Guid id)
        {
            // The generic argument ZoneTaskManagementDto decides which entity the id is deleted
            // from.
            var status = GenericRepository.Delete<ZoneTaskManagementDto>(id);
            return status;
        }
        // ZoneTaskManagementDto zivotni ciklus

        // AuditLogDto zivotni ciklus
        // AuditLogDto zivotni ciklus
        // AuditLogDto zivotni ciklus
        // AuditLogDto zivotni ciklus

        public bool AddAuditLogDto(AuditLogDto dto)
        {
            // For audit logs this group offers only insert. Nothing here reads, edits or deletes
            // an AuditLogDto, and no UpdatedAt stamp is applied.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        // AuditLogDto zivotni ciklus
        // AuditLogDto zivotni ciklus
        // AuditLogDto zivotni ciklus
        // AuditLogDto zivotni ciklus


        // EmployeeWorkCityDto zivotni ciklus
        public List<EmployeeWorkCityDto> GetAllEmployeeWorkCityDto()
        {
            // Returns every employee work-city row as a new List. No ordering is requested.
            return GenericRepository.GetAll<EmployeeWorkCityDto>().ToList();
        }
        public EmployeeWorkCityDto GetEmployeeWorkCityDto(Guid id)
        {
            // Looks up one employee work-city link by its own Guid, not by an employee or city id.
            return GenericRepository.Get<EmployeeWorkCityDto>(id);
        }

        public bool AddEmployeeWorkCityDto(EmployeeWorkCityDto dto)
        {
            // Inserts the link DTO as passed and returns the repository's bool.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateEmployeeWorkCityDto(EmployeeWorkCityDto dto)
        {
            // The edit time is stamped before the save, so the stored row carries the server's
            // local time of this call.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteEmployeeWorkCityDto(Guid id)
        {
            // Deletes the link row by its own id. Nothing about the employee record itself is done
            // here.
            var status = GenericRepository.Delete<EmployeeWorkCityDto>(id);
            return status;
        }
        // EmployeeWorkCityDto zivotni ciklus

        // ParameterDto zivotni ciklus
        public List<ParameterDto> GetAllParameterDto()
        {
            // Loads all parameter rows in one call. Callers that want a single parameter by
            // something other than its Guid must search this list.
            return GenericRepository.GetAll<ParameterDto>().ToList();
        }
        public ParameterDto GetParameterDto(Guid id)
        {
            // Returns the parameter the repository finds for the id, passed through with no
            // default value supplied.
            return GenericRepository.Get<ParameterDto>(id);
        }

        public bool AddParameterDto(ParameterDto dto)
        {
            // The parameter DTO is inserted exactly as given, and the result is returned without a
            // check.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateParameterDto(ParameterDto dto)
        {
            // Overwrites UpdatedAt on the parameter object before it is saved, even if the caller
            // set a different time.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteParameterDto(Guid id)
        {
            // Deletes the parameter by id only. The caller receives the repository's bool.
            var status = GenericRepository.Delete<ParameterDto>(id);
            return status;
        }
        // ParameterDto zivotni ciklus


        // ExpenseTypeDto zivotni ciklus
        public List<ExpenseTypeDto> GetAllExpenseTypeDto()
        {
            // Lists every expense type in repository order, copied into a new List.
            return GenericRepository.GetAll<ExpenseTypeDto>().ToList();
        }
        public ExpenseTypeDto GetExpenseTypeDto(Guid id)
        {
            return GenericRepository.Get<ExpenseTypeDto>(id);
        }

        public bool AddExpenseTypeDto(ExpenseTypeDto dto)
        {
            // Inserts a new expense type as given by the caller.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateExpenseTypeDto(ExpenseTypeDto dto)
        {
            // Local time is written to UpdatedAt before the save, the same step every Update
            // method here takes first.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteExpenseTypeDto(Guid id)
        {
            // Deletes one expense type by id. Expenses that refer to it are not changed here.
            var status = GenericRepository.Delete<ExpenseTypeDto>(id);
            return status;
        }
        // ExpenseTypeDto zivotni ciklus


        // ExpenseDto zivotni ciklus
        public List<ExpenseDto> GetAllExpenseDto()
        {
            // Returns all expenses without filtering by employee, status or date, so large tables
            // are loaded in full into memory.
            return GenericRepository.GetAll<ExpenseDto>().ToList();
        }
        public ExpenseDto GetExpenseDto(Guid id)
        {
            return GenericRepository.Get<ExpenseDto>(id);
        }

        public bool AddExpenseDto(ExpenseDto dto)
        {
            // The expense DTO is inserted unchanged. This method adds no approval or attachment
            // records.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateExpenseDto(ExpenseDto dto)
        {
            // Editing an expense stamps UpdatedAt on the caller's copy first. A failed Update
            // still leaves the new stamp on that object.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteExpenseDto(Guid id)
        {
            // Deletes only the expense row. Attachments and approvals have their own Delete
            // methods further down.
            var status = GenericRepository.Delete<ExpenseDto>(id);
            return status;
        }
        // ExpenseDto zivotni ciklus

        // ExpenseAttachmentDto zivotni ciklus
        public List<ExpenseAttachmentDto> GetAllExpenseAttachmentDto()
        {
            // Loads every expense attachment for all expenses into one List.
            return GenericRepository.GetAll<ExpenseAttachmentDto>().ToList();
        }
        public ExpenseAttachmentDto GetExpenseAttachmentDto(Guid id)
        {
            return GenericRepository.Get<ExpenseAttachmentDto>(id);
        }

        public bool AddExpenseAttachmentDto(ExpenseAttachmentDto dto)
        {
            // Inserts one attachment record as given and returns the repository's status.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateExpenseAttachmentDto(ExpenseAttachmentDto dto)
        {
            // Sets the edit time on the attachment before it is saved.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteExpenseAttachmentDto(Guid id)
        {
            // Deletes the attachment row by id. This method touches no stored file.
            var status = GenericRepository.Delete<ExpenseAttachmentDto>(id);
            return status;
        }
        // ExpenseAttachmentDto zivotni ciklus


        // ExpenseApprovalDto zivotni ciklus
        public List<ExpenseApprovalDto> GetAllExpenseApprovalDto()
        {
            // Returns all approval rows for every expense, with no order requested.
            return GenericRepository.GetAll<ExpenseApprovalDto>().ToList();
        }
        public ExpenseApprovalDto GetExpenseApprovalDto(Guid id)
        {
            return GenericRepository.Get<ExpenseApprovalDto>(id);
        }

        public bool AddExpenseApprovalDto(ExpenseApprovalDto dto)
        {
            // Adds the approval DTO as passed. No expense record is updated here as a side effect.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateExpenseApprovalDto(ExpenseApprovalDto dto)
        {
            // The approval's UpdatedAt is replaced with local time before Update runs.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteExpenseApprovalDto(Guid id)
        {
            // Removes one approval by id and returns the repository's bool unchanged.
            var status = GenericRepository.Delete<ExpenseApprovalDto>(id);
            return status;
        }
        // ExpenseApprovalDto zivotni ciklus


        // ChatAttachmentDto zivotni ciklus
        public List<ChatAttachmentDto> GetAllChatAttachmentDto()
        {
            // Every chat attachment in the store is loaded. Nothing limits the result to one
            // conversation or message.
            return GenericRepository.GetAll<ChatAttachmentDto>().ToList();
        }
        public ChatAttachmentDto GetChatAttachmentDto(Guid id)
        {
            return GenericRepository.Get<ChatAttachmentDto>(id);
        }

        public bool AddChatAttachmentDto(ChatAttachmentDto dto)
        {
            // Inserts the chat attachment DTO without setting any timestamp.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateChatAttachmentDto(ChatAttachmentDto dto)
        {
            // Stamps local time on the attachment object, and it keeps that value whatever Update
            // returns.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteChatAttachmentDto(Guid id)
        {
            // Deletes a chat attachment by its own id.
            var status = GenericRepository.Delete<ChatAttachmentDto>(id);
            return status;
        }
        // ChatAttachmentDto zivotni ciklus


        // ChatConversationParticipantDto zivotni ciklus
        public List<ChatConversationParticipantDto> GetAllChatConversationParticipantDto()
        {
            // Lists all participants of all conversations. Grouping by conversation is left to the
            // caller.
            return GenericRepository.GetAll<ChatConversationParticipantDto>().ToList();
        }
        public ChatConversationParticipantDto GetChatConversationParticipantDto(Guid id)
        {
            return GenericRepository.Get<ChatConversationParticipantDto>(id);
        }

        public bool AddChatConversationParticipantDto(ChatConversationParticipantDto dto)
        {
            // Adds one participant row as given. Duplicate participants are not checked here.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateChatConversationParticipantDto(ChatConversationParticipantDto dto)
        {
            // Sets UpdatedAt on the participant object before saving it.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteChatConversationParticipantDto(Guid id)
        {
            // Removes the participant row by its id, not by a conversation and employee pair.
            var status = GenericRepository.Delete<ChatConversationParticipantDto>(id);
            return status;
        }
        // ChatConversationParticipantDto zivotni ciklus


        // ChatConversationDto zivotni ciklus
        public List<ChatConversationDto> GetAllChatConversationDto()
        {
            // Returns every conversation, materialized by ToList, with no filter by participant.
            return GenericRepository.GetAll<ChatConversationDto>().ToList();
        }
        public ChatConversationDto GetChatConversationDto(Guid id)
        {
            return GenericRepository.Get<ChatConversationDto>(id);
        }

        public bool AddChatConversationDto(ChatConversationDto dto)
        {
            // Inserts the conversation DTO. Participants are added separately with
            // AddChatConversationParticipantDto.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateChatConversationDto(ChatConversationDto dto)
        {
            // Replaces the conversation's UpdatedAt with the server's local time before the save.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteChatConversationDto(Guid id)
        {
            // Deletes only the conversation row. Its messages and participants are not removed by
            // this method.
            var status = GenericRepository.Delete<ChatConversationDto>(id);
            return status;
        }
        // ChatConversationDto zivotni ciklus


        // ChatMessageDto zivotni ciklus
        public List<ChatMessageDto> GetAllChatMessageDto()
        {
            // Loads every chat message across all conversations into one List, with no paging.
            return GenericRepository.GetAll<ChatMessageDto>().ToList();
        }
        public ChatMessageDto GetChatMessageDto(Guid id)
        {
            return GenericRepository.Get<ChatMessageDto>(id);
        }

        public bool AddChatMessageDto(ChatMessageDto dto)
        {
            // Inserts the message DTO as the caller built it. No read records are created here.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateChatMessageDto(ChatMessageDto dto)
        {
            // Editing a message stamps UpdatedAt first, so the saved row shows when this call ran.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteChatMessageDto(Guid id)
        {
            // Deletes one message by id. Its read records stay unless they are removed through
            // DeleteChatMessageReadDto.
            var status = GenericRepository.Delete<ChatMessageDto>(id);
            return status;
        }
        // ChatMessageDto zivotni ciklus


        // ChatMessageReadDto zivotni ciklus
        public List<ChatMessageReadDto> GetAllChatMessageReadDto()
        {
            // Returns all message-read rows for all users and messages.
            return GenericRepository.GetAll<ChatMessageReadDto>().ToList();
        }
        public ChatMessageReadDto GetChatMessageReadDto(Guid id)
        {
            return GenericRepository.Get<ChatMessageReadDto>(id);
        }

        public bool AddChatMessageReadDto(ChatMessageReadDto dto)
        {
            // Adds one read record as given. Repeated calls for the same message and reader are
            // not blocked here.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateChatMessageReadDto(ChatMessageReadDto dto)
        {
            // The read record's UpdatedAt is set to local time before Update.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteChatMessageReadDto(Guid id)
        {
            // Deletes a read record by its own Guid.
            var status = GenericRepository.Delete<ChatMessageReadDto>(id);
            return status;
        }
        // ChatMessageReadDto zivotni ciklus


        // AccessZoneCapacityLogDto zivotni ciklus
        public List<AccessZoneCapacityLogDto> GetAllAccessZoneCapacityLogDto()
        {
            // Loads the entire capacity log history in one call, with no date range.
            return GenericRepository.GetAll<AccessZoneCapacityLogDto>().ToList();
        }
        public AccessZoneCapacityLogDto GetAccessZoneCapacityLogDto(Guid id)
        {
            return GenericRepository.Get<AccessZoneCapacityLogDto>(id);
        }

        public bool AddAccessZoneCapacityLogDto(AccessZoneCapacityLogDto dto)
        {
            // Inserts one capacity log entry unchanged.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateAccessZoneCapacityLogDto(AccessZoneCapacityLogDto dto)
        {
            // Even log rows get their UpdatedAt overwritten on edit, the same as every other
            // Update method here.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteAccessZoneCapacityLogDto(Guid id)
        {
            // Deletes a capacity log entry by id and returns the repository's bool.
            var status = GenericRepository.Delete<AccessZoneCapacityLogDto>(id);
            return status;
        }
        // AccessZoneCapacityLogDto zivotni ciklus


        // AccessZoneDeviceDto zivotni ciklus
        public List<AccessZoneDeviceDto> GetAllAccessZoneDeviceDto()
        {
            // Lists every access-zone device link without any filter.
            return GenericRepository.GetAll<AccessZoneDeviceDto>().ToList();
        }
        public AccessZoneDeviceDto GetAccessZoneDeviceDto(Guid id)
        {
            return GenericRepository.Get<AccessZoneDeviceDto>(id);
        }

        public bool AddAccessZoneDeviceDto(AccessZoneDeviceDto dto)
        {
            // Inserts the device link DTO as passed.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateAccessZoneDeviceDto(AccessZoneDeviceDto dto)
        {
            // Stamps the edit time on the device link before saving it.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteAccessZoneDeviceDto(Guid id)
        {
            // Removes the device link by its own id. The device record itself is not deleted here.
            var status = GenericRepository.Delete<AccessZoneDeviceDto>(id);
            return status;
        }
        // AccessZoneDeviceDto zivotni ciklus


        // AccessZoneEmployeeDto zivotni ciklus
        public List<AccessZoneEmployeeDto> GetAllAccessZoneEmployeeDto()
        {
            // Returns all access-zone employee rows as a new List.
            return GenericRepository.GetAll<AccessZoneEmployeeDto>().ToList();
        }
        public AccessZoneEmployeeDto GetAccessZoneEmployeeDto(Guid id)
        {
            return GenericRepository.Get<AccessZoneEmployeeDto>(id);
        }

        public bool AddAccessZoneEmployeeDto(AccessZoneEmployeeDto dto)
        {
            // Adds the access-zone employee row exactly as given by the caller.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateAccessZoneEmployeeDto(AccessZoneEmployeeDto dto)
        {
            // Overwrites UpdatedAt with local time before the row is sent to Update.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteAccessZoneEmployeeDto(Guid id)
        {
            // Deletes the access-zone employee row by id.
            var status = GenericRepository.Delete<AccessZoneEmployeeDto>(id);
            return status;
        }
        // AccessZoneEmployeeDto zivotni ciklus


        // AccessZoneGroupDto zivotni ciklus
        public List<AccessZoneGroupDto> GetAllAccessZoneGroupDto()
        {
            // Loads every access-zone group, with no order requested.
            return GenericRepository.GetAll<AccessZoneGroupDto>().ToList();
        }
        public AccessZoneGroupDto GetAccessZoneGroupDto(Guid id)
        {
            return GenericRepository.Get<AccessZoneGroupDto>(id);
        }

        public bool AddAccessZoneGroupDto(AccessZoneGroupDto dto)
        {
            // Inserts a group DTO unchanged and returns the repository's status.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateAccessZoneGroupDto(AccessZoneGroupDto dto)
        {
            // The group object's UpdatedAt changes here before the save, and it stays changed if
            // Update fails.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteAccessZoneGroupDto(Guid id)
        {
            // Deletes one access-zone group by id.
            var status = GenericRepository.Delete<AccessZoneGroupDto>(id);
            return status;
        }
        // AccessZoneGroupDto zivotni ciklus


        // ArticleDto zivotni ciklus
        public List<ArticleDto> GetAllArticleDto()
        {
            // Returns all articles with no ordering. Callers that show a sorted list must sort the
            // result themselves.
            return GenericRepository.GetAll<ArticleDto>().ToList();
        }
        public ArticleDto GetArticleDto(Guid id)
        {
            return GenericRepository.Get<ArticleDto>(id);
        }

        public bool AddArticleDto(ArticleDto dto)
        {
            // Inserts the article as given. No ArticleHistoryDto entry is written by this method.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateArticleDto(ArticleDto dto)
        {
            // Editing an article only stamps UpdatedAt. No history row is added alongside the
            // update.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteArticleDto(Guid id)
        {
            // Deletes the article by id. Its history rows are left as they are.
            var status = GenericRepository.Delete<ArticleDto>(id);
            return status;
        }
        // ArticleDto zivotni ciklus


        // ArticleTypeDto zivotni ciklus
        public List<ArticleTypeDto> GetAllArticleTypeDto()
        {
            // Loads every article type in repository order.
            return GenericRepository.GetAll<ArticleTypeDto>().ToList();
        }
        public ArticleTypeDto GetArticleTypeDto(Guid id)
        {
            return GenericRepository.Get<ArticleTypeDto>(id);
        }

        public bool AddArticleTypeDto(ArticleTypeDto dto)
        {
            // Inserts the article type DTO unchanged.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateArticleTypeDto(ArticleTypeDto dto)
        {
            // Sets local time on the article type before Update runs.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteArticleTypeDto(Guid id)
        {
            // Removes one article type by id.
            var status = GenericRepository.Delete<ArticleTypeDto>(id);
            return status;
        }
        // ArticleTypeDto zivotni ciklus


        // ArticleHistoryDto zivotni ciklus
        public List<ArticleHistoryDto> GetAllArticleHistoryDto()
        {
            // Returns the full article history for all articles, with no filter.
            return GenericRepository.GetAll<ArticleHistoryDto>().ToList();
        }
        public ArticleHistoryDto GetArticleHistoryDto(Guid id)
        {
            return GenericRepository.Get<ArticleHistoryDto>(id);
        }

        public bool AddArticleHistoryDto(ArticleHistoryDto dto)
        {
            // A history row is inserted only when a caller passes one here.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateArticleHistoryDto(ArticleHistoryDto dto)
        {
            // History rows can be edited through this method, and each edit restamps UpdatedAt.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteArticleHistoryDto(Guid id)
        {
            // Deletes a history entry by id.
            var status = GenericRepository.Delete<ArticleHistoryDto>(id);
            return status;
        }
        // ArticleHistoryDto zivotni ciklus


        // DeviceAuthenticationTypeDto zivotni ciklus
        public List<DeviceAuthenticationTypeDto> GetAllDeviceAuthenticationTypeDto()
        {
            // Loads every device authentication type into a new List.
            return GenericRepository.GetAll<DeviceAuthenticationTypeDto>().ToList();
        }
        public DeviceAuthenticationTypeDto GetDeviceAuthenticationTypeDto(Guid id)
        {
            return GenericRepository.Get<DeviceAuthenticationTypeDto>(id);
        }

        public bool AddDeviceAuthenticationTypeDto(DeviceAuthenticationTypeDto dto)
        {
            // Inserts the authentication type as given by the caller.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateDeviceAuthenticationTypeDto(DeviceAuthenticationTypeDto dto)
        {
            // Stamps the edit time on the authentication type before it is saved.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteDeviceAuthenticationTypeDto(Guid id)
        {
            // Deletes one authentication type by id.
            var status = GenericRepository.Delete<DeviceAuthenticationTypeDto>(id);
            return status;
        }
        // DeviceAuthenticationTypeDto zivotni ciklus


        // AuthenticationPathDto zivotni ciklus
        public List<AuthenticationPathDto> GetAllAuthenticationPathDto()
        {
            // Returns all authentication paths with no order requested.
            return GenericRepository.GetAll<AuthenticationPathDto>().ToList();
        }
        public AuthenticationPathDto GetAuthenticationPathDto(Guid id)
        {
            return GenericRepository.Get<AuthenticationPathDto>(id);
        }

        public bool AddAuthenticationPathDto(AuthenticationPathDto dto)
        {
            // Inserts the authentication path DTO unchanged.
            var status = GenericRepository.Insert(dto);
            return status; 
        }

        public bool UpdateAuthenticationPathDto(AuthenticationPathDto dto)
        {
            // Replaces UpdatedAt on the path object with local time before Update.
            dto.UpdatedAt = DateTime.Now; // azuriranje datuma izmene

            var status = GenericRepository.Update(dto);
            return status;
        }

        public bool DeleteAuthenticationPathDto(Guid id)
        {
            // Deletes the authentication path row by id. Its device links are not removed here.
            var status = GenericRepository.Delete<AuthenticationPathDto>(id);
            return status;
        }
        // AuthenticationPathDto zivotni ciklus


        // AuthenticationPathDeviceDto zivotni ciklus
        public List<AuthenticationPathDeviceDto> GetAllAuthenticationPathDeviceDto()
        {
            // For path-device links this group offers only reads: the full list here and the
            // single lookup below.
            return GenericRepository.GetAll<AuthenticationPathDeviceDto>().ToList();
        }
        public AuthenticationPathDeviceDto GetAuthenticationPathDeviceDto(Guid id)
        {
            // Returns the path-device link for the id as the repository gives it, with no check.
            return GenericRepository.Get<AuthenticationPathDeviceDto>(id);
        }
    }
}
