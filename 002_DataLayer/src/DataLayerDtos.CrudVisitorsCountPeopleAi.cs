/*
 * Exposes create, read, update and delete calls for visitor, people-counting and Ai record types,
 * each a one-line pass-through to GenericRepository keyed by a Guid. It also has four queries that
 * fetch Ai rows for a set of employees. Most Update methods stamp UpdatedAt with local time on the
 * caller's object before handing it to the repository. The employee queries share one pattern: a
 * null or empty id list returns an empty list at once. Otherwise they build SQL text that parses
 * dates as year-month-day, skips rows with a deletedAt value and sorts by a date column.
 */
namespace DataLayer
{
    using Dapper;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using time.track.logic.Dtos;

    public partial class DataLayerDtos
    {
        /// <summary>
        /// Reads a single alert by its Guid key and returns the repository's result unchanged.
        /// </summary>
        public VisitorAlertDto GetVisitorAlertDto(Guid id)
        {
              return GenericRepository.Get<VisitorAlertDto>(id);
        }

        /// <summary>
        /// Inserts the DTO exactly as the caller filled it, including its key and UpdatedAt, and
        /// passes the repository's bool result back unchanged.
        /// </summary>
        public bool AddVisitorAlertDto(VisitorAlertDto dto)
        {
              return GenericRepository.Insert<VisitorAlertDto>(dto);
        }

        /// <summary>
        /// UpdatedAt is overwritten with DateTime.Now, which is local time and not UTC. The change
        /// is made on the caller's own object, so any value the caller set is discarded and the new
        /// stamp is visible to them after the call.
        /// </summary>
        public bool UpdateVisitorAlertDto(VisitorAlertDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorAlertDto>(dto);
        }

        /// <summary>
        /// Removes the row whose key matches id and returns the repository's bool result.
        /// </summary>
        public bool DeleteVisitorAlertDto(Guid id)
        {
              return GenericRepository.Delete<VisitorAlertDto>(id);
        }

        /// <summary>
        /// ToList materializes the repository's sequence, so callers get a list they can index,
        /// count and change without touching the repository.
        /// </summary>
        public List<VisitorAssociationRelationDto> GetAllVisitorAssociationRelationDto()
        {
            return GenericRepository.GetAll<VisitorAssociationRelationDto>().ToList();
        }

        /// <summary>
        /// Fetches one association relation row by its Guid key.
        /// </summary>
        public VisitorAssociationRelationDto GetVisitorAssociationRelationDto(Guid id)
        {
              return GenericRepository.Get<VisitorAssociationRelationDto>(id);
        }

        public bool AddVisitorAssociationRelationDto(VisitorAssociationRelationDto dto)
        {
              return GenericRepository.Insert<VisitorAssociationRelationDto>(dto);
        }

        /// <summary>
        /// Same timestamp rule as the other updates: UpdatedAt is set to local now on the passed
        /// object before saving.
        /// </summary>
        public bool UpdateVisitorAssociationRelationDto(VisitorAssociationRelationDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorAssociationRelationDto>(dto);
        }

        public bool DeleteVisitorAssociationRelationDto(Guid id)
        {
              return GenericRepository.Delete<VisitorAssociationRelationDto>(id);
        }

        /// <summary>
        /// Returns every card charge row as a new list.
        /// </summary>
        public List<VisitorCardChargeMovimentDto> GetAllVisitorCardChargeMovimentDto()
        {
            return GenericRepository.GetAll<VisitorCardChargeMovimentDto>().ToList();
        }

        public VisitorCardChargeMovimentDto GetVisitorCardChargeMovimentDto(Guid id)
        {
              return GenericRepository.Get<VisitorCardChargeMovimentDto>(id);
        }

        public bool AddVisitorCardChargeMovimentDto(VisitorCardChargeMovimentDto dto)
        {
              return GenericRepository.Insert<VisitorCardChargeMovimentDto>(dto);
        }

        /// <summary>
        /// Stamps UpdatedAt before the repository update, so the saved row carries the call time
        /// rather than any caller-supplied value.
        /// </summary>
        public bool UpdateVisitorCardChargeMovimentDto(VisitorCardChargeMovimentDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorCardChargeMovimentDto>(dto);
        }

        public bool DeleteVisitorCardChargeMovimentDto(Guid id)
        {
              return GenericRepository.Delete<VisitorCardChargeMovimentDto>(id);
        }

        /// <summary>
        /// Returns every visitor door row as a new list.
        /// </summary>
        public List<VisitorDoorDto> GetAllVisitorDoorDto()
        {
            return GenericRepository.GetAll<VisitorDoorDto>().ToList();
        }

        public VisitorDoorDto GetVisitorDoorDto(Guid id)
        {
              return GenericRepository.Get<VisitorDoorDto>(id);
        }

        public bool AddVisitorDoorDto(VisitorDoorDto dto)
        {
              return GenericRepository.Insert<VisitorDoorDto>(dto);
        }

        /// <summary>
        /// UpdatedAt is refreshed to local now before the door row is written.
        /// </summary>
        public bool UpdateVisitorDoorDto(VisitorDoorDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorDoorDto>(dto);
        }

        public bool DeleteVisitorDoorDto(Guid id)
        {
              return GenericRepository.Delete<VisitorDoorDto>(id);
        }

        /// <summary>
        /// Returns every VisitorInDeviceDto row as a new list.
        /// </summary>
        public List<VisitorInDeviceDto> GetAllVisitorInDeviceDto()
        {
            return GenericRepository.GetAll<VisitorInDeviceDto>().ToList();
        }

        public VisitorInDeviceDto GetVisitorInDeviceDto(Guid id)
        {
              return GenericRepository.Get<VisitorInDeviceDto>(id);
        }

        public bool AddVisitorInDeviceDto(VisitorInDeviceDto dto)
        {
              return GenericRepository.Insert<VisitorInDeviceDto>(dto);
        }

        /// <summary>
        /// UpdatedAt is refreshed before the row is written back.
        /// </summary>
        public bool UpdateVisitorInDeviceDto(VisitorInDeviceDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorInDeviceDto>(dto);
        }

        public bool DeleteVisitorInDeviceDto(Guid id)
        {
              return GenericRepository.Delete<VisitorInDeviceDto>(id);
        }

        /// <summary>
        /// Returns every visitor notification row as a new list.
        /// </summary>
        public List<VisitorNotificationDto> GetAllVisitorNotificationDto()
        {
            return GenericRepository.GetAll<VisitorNotificationDto>().ToList();
        }

        public VisitorNotificationDto GetVisitorNotificationDto(Guid id)
        {
              return GenericRepository.Get<VisitorNotificationDto>(id);
        }

        public bool AddVisitorNotificationDto(VisitorNotificationDto dto)
        {
              return GenericRepository.Insert<VisitorNotificationDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the notification before saving it.
        /// </summary>
        public bool UpdateVisitorNotificationDto(VisitorNotificationDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorNotificationDto>(dto);
        }

        public bool DeleteVisitorNotificationDto(Guid id)
        {
              return GenericRepository.Delete<VisitorNotificationDto>(id);
        }

        /// <summary>
        /// Returns every visitor picture row as a new list.
        /// </summary>
        public List<VisitorPictureDto> GetAllVisitorPictureDto()
        {
            return GenericRepository.GetAll<VisitorPictureDto>().ToList();
        }

        public VisitorPictureDto GetVisitorPictureDto(Guid id)
        {
              return GenericRepository.Get<VisitorPictureDto>(id);
        }

        public bool AddVisitorPictureDto(VisitorPictureDto dto)
        {
              return GenericRepository.Insert<VisitorPictureDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the picture row before saving it.
        /// </summary>
        public bool UpdateVisitorPictureDto(VisitorPictureDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorPictureDto>(dto);
        }

        public bool DeleteVisitorPictureDto(Guid id)
        {
              return GenericRepository.Delete<VisitorPictureDto>(id);
        }

        /// <summary>
        /// Returns every print ticket row as a new list.
        /// </summary>
        public List<VisitorPrintTicketDto> GetAllVisitorPrintTicketDto()
        {
            return GenericRepository.GetAll<VisitorPrintTicketDto>().ToList();
        }

        public VisitorPrintTicketDto GetVisitorPrintTicketDto(Guid id)
        {
              return GenericRepository.Get<VisitorPrintTicketDto>(id);
        }

        public bool AddVisitorPrintTicketDto(VisitorPrintTicketDto dto)
        {
              return GenericRepository.Insert<VisitorPrintTicketDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the ticket before saving it.
        /// </summary>
        public bool UpdateVisitorPrintTicketDto(VisitorPrintTicketDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorPrintTicketDto>(dto);
        }

        public bool DeleteVisitorPrintTicketDto(Guid id)
        {
              return GenericRepository.Delete<VisitorPrintTicketDto>(id);
        }

        /// <summary>
        /// In this class this type has just GetAll, Add and Update, and nothing here looks it up or
        /// deletes it by Guid.
        /// </summary>
        public List<VisitorPrintTicketLastNumberDto> GetAllVisitorPrintTicketLastNumberDto()
        {
            return GenericRepository.GetAll<VisitorPrintTicketLastNumberDto>().ToList();
        }

        public bool AddVisitorPrintTicketLastNumberDto(VisitorPrintTicketLastNumberDto dto)
        {
              return GenericRepository.Insert<VisitorPrintTicketLastNumberDto>(dto);
        }

        /// <summary>
        /// Unlike the other Update methods in this class, this one does not set UpdatedAt, so the
        /// repository receives whatever value the caller left on the DTO.
        /// </summary>
        public bool UpdateVisitorPrintTicketLastNumberDto(VisitorPrintTicketLastNumberDto dto)
        {
              return GenericRepository.Update<VisitorPrintTicketLastNumberDto>(dto);
        }

        /// <summary>
        /// Returns every QR code row as a new list.
        /// </summary>
        public List<VisitorQrCodeDto> GetAllVisitorQrCodeDto()
        {
            return GenericRepository.GetAll<VisitorQrCodeDto>().ToList();
        }

        public VisitorQrCodeDto GetVisitorQrCodeDto(Guid id)
        {
              return GenericRepository.Get<VisitorQrCodeDto>(id);
        }

        public bool AddVisitorQrCodeDto(VisitorQrCodeDto dto)
        {
              return GenericRepository.Insert<VisitorQrCodeDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the QR code row before saving it.
        /// </summary>
        public bool UpdateVisitorQrCodeDto(VisitorQrCodeDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorQrCodeDto>(dto);
        }

        public bool DeleteVisitorQrCodeDto(Guid id)
        {
              return GenericRepository.Delete<VisitorQrCodeDto>(id);
        }

        /// <summary>
        /// Returns every visitor sport row as a new list.
        /// </summary>
        public List<VisitorSportDto> GetAllVisitorSportDto()
        {
            return GenericRepository.GetAll<VisitorSportDto>().ToList();
        }

        public VisitorSportDto GetVisitorSportDto(Guid id)
        {
              return GenericRepository.Get<VisitorSportDto>(id);
        }

        public bool AddVisitorSportDto(VisitorSportDto dto)
        {
              return GenericRepository.Insert<VisitorSportDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the sport row before saving it.
        /// </summary>
        public bool UpdateVisitorSportDto(VisitorSportDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorSportDto>(dto);
        }

        public bool DeleteVisitorSportDto(Guid id)
        {
              return GenericRepository.Delete<VisitorSportDto>(id);
        }

        /// <summary>
        /// Returns every sport access zone row as a new list.
        /// </summary>
        public List<VisitorSportAccessZoneDto> GetAllVisitorSportAccessZoneDto()
        {
            return GenericRepository.GetAll<VisitorSportAccessZoneDto>().ToList();
        }

        public VisitorSportAccessZoneDto GetVisitorSportAccessZoneDto(Guid id)
        {
              return GenericRepository.Get<VisitorSportAccessZoneDto>(id);
        }

        public bool AddVisitorSportAccessZoneDto(VisitorSportAccessZoneDto dto)
        {
              return GenericRepository.Insert<VisitorSportAccessZoneDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the access zone row before saving it.
        /// </summary>
        public bool UpdateVisitorSportAccessZoneDto(VisitorSportAccessZoneDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorSportAccessZoneDto>(dto);
        }

        public bool DeleteVisitorSportAccessZoneDto(Guid id)
        {
              return GenericRepository.Delete<VisitorSportAccessZoneDto>(id);
        }

        /// <summary>
        /// Returns every sport team class row as a new list.
        /// </summary>
        public List<VisitorSportTeamClassDto> GetAllVisitorSportTeamClassDto()
        {
            return GenericRepository.GetAll<VisitorSportTeamClassDto>().ToList();
        }

        public VisitorSportTeamClassDto GetVisitorSportTeamClassDto(Guid id)
        {
              return GenericRepository.Get<VisitorSportTeamClassDto>(id);
        }

        public bool AddVisitorSportTeamClassDto(VisitorSportTeamClassDto dto)
        {
              return GenericRepository.Insert<VisitorSportTeamClassDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the team class row before saving it.
        /// </summary>
        public bool UpdateVisitorSportTeamClassDto(VisitorSportTeamClassDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<VisitorSportTeamClassDto>(dto);
        }

        public bool DeleteVisitorSportTeamClassDto(Guid id)
        {
              return GenericRepository.Delete<VisitorSportTeamClassDto>(id);
        }

        /// <summary>
        /// Returns every CountPeopleDto row as a new list.
        /// </summary>
        public List<CountPeopleDto> GetAllCountPeopleDto()
        {
            return GenericRepository.GetAll<CountPeopleDto>().ToList();
        }

        public CountPeopleDto GetCountPeopleDto(Guid id)
        {
              return GenericRepository.Get<CountPeopleDto>(id);
        }

        public bool AddCountPeopleDto(CountPeopleDto dto)
        {
              return GenericRepository.Insert<CountPeopleDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the count row before saving it.
        /// </summary>
        public bool UpdateCountPeopleDto(CountPeopleDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<CountPeopleDto>(dto);
        }

        public bool DeleteCountPeopleDto(Guid id)
        {
              return GenericRepository.Delete<CountPeopleDto>(id);
        }

        /// <summary>
        /// Returns every manual count value row as a new list.
        /// </summary>
        public List<CountPeopleManualValueDto> GetAllCountPeopleManualValueDto()
        {
            return GenericRepository.GetAll<CountPeopleManualValueDto>().ToList();
        }

        public CountPeopleManualValueDto GetCountPeopleManualValueDto(Guid id)
        {
              return GenericRepository.Get<CountPeopleManualValueDto>(id);
        }

        public bool AddCountPeopleManualValueDto(CountPeopleManualValueDto dto)
        {
              return GenericRepository.Insert<CountPeopleManualValueDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the manual value row before saving it.
        /// </summary>
        public bool UpdateCountPeopleManualValueDto(CountPeopleManualValueDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<CountPeopleManualValueDto>(dto);
        }

        public bool DeleteCountPeopleManualValueDto(Guid id)
        {
              return GenericRepository.Delete<CountPeopleManualValueDto>(id);
        }

        /// <summary>
        /// Returns every row of this type with no employee or deletedAt filter. For rows of
        /// selected employees that are not soft-deleted, use GetAiEmployeeParametersByEmployee.
        /// </summary>
        public List<AiEmployeeParameterDto> GetAllAiEmployeeParameterDto()
        {
            return GenericRepository.GetAll<AiEmployeeParameterDto>().ToList();
        }

        public AiEmployeeParameterDto GetAiEmployeeParameterDto(Guid id)
        {
              return GenericRepository.Get<AiEmployeeParameterDto>(id);
        }

        public bool AddAiEmployeeParameterDto(AiEmployeeParameterDto dto)
        {
              return GenericRepository.Insert<AiEmployeeParameterDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the parameter row before saving it.
        /// </summary>
        public bool UpdateAiEmployeeParameterDto(AiEmployeeParameterDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<AiEmployeeParameterDto>(dto);
        }

        public bool DeleteAiEmployeeParameterDto(Guid id)
        {
              return GenericRepository.Delete<AiEmployeeParameterDto>(id);
        }

        /// <summary>
        /// Returns all allowed-schedule rows with no employee or deletedAt filter, unlike the
        /// by-employee query below.
        /// </summary>
        public List<AiEmployeeAllowedScheduleDto> GetAllAiEmployeeAllowedScheduleDto()
        {
            return GenericRepository.GetAll<AiEmployeeAllowedScheduleDto>().ToList();
        }

        public AiEmployeeAllowedScheduleDto GetAiEmployeeAllowedScheduleDto(Guid id)
        {
              return GenericRepository.Get<AiEmployeeAllowedScheduleDto>(id);
        }

        public bool AddAiEmployeeAllowedScheduleDto(AiEmployeeAllowedScheduleDto dto)
        {
              return GenericRepository.Insert<AiEmployeeAllowedScheduleDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the allowed-schedule row before saving it.
        /// </summary>
        public bool UpdateAiEmployeeAllowedScheduleDto(AiEmployeeAllowedScheduleDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<AiEmployeeAllowedScheduleDto>(dto);
        }

        public bool DeleteAiEmployeeAllowedScheduleDto(Guid id)
        {
              return GenericRepository.Delete<AiEmployeeAllowedScheduleDto>(id);
        }

        /// <summary>
        /// Returns all AiScheduleDto rows with no filter. The two GetAiSchedulesByEmployee
        /// overloads restrict them by employee and optionally by date.
        /// </summary>
        public List<AiScheduleDto> GetAllAiScheduleDto()
        {
            return GenericRepository.GetAll<AiScheduleDto>().ToList();
        }

        public AiScheduleDto GetAiScheduleDto(Guid id)
        {
              return GenericRepository.Get<AiScheduleDto>(id);
        }

        public bool AddAiScheduleDto(AiScheduleDto dto)
        {
              return GenericRepository.Insert<AiScheduleDto>(dto);
        }

        /// <summary>
        /// Sets UpdatedAt to local now on the schedule row before saving it.
        /// </summary>
        public bool UpdateAiScheduleDto(AiScheduleDto dto)
        {
            dto.UpdatedAt = System.DateTime.Now;
            return GenericRepository.Update<AiScheduleDto>(dto);
        }

        public bool DeleteAiScheduleDto(Guid id)
        {
              return GenericRepository.Delete<AiScheduleDto>(id);
        }

        /// <summary>
        /// Returns parameter rows for the given employees that have no deletedAt value, ordered by
        /// startDate across all employees together, so rows of different employees interleave.
        /// </summary>
        public List<AiEmployeeParameterDto> GetAiEmployeeParametersByEmployee(List<Guid> idEmployeesList)
        {
              // A null or empty list returns a fresh empty list without querying, which also keeps
              // the SQL from ending up with an empty IN () list.
              if (idEmployeesList == null || !idEmployeesList.Any())
                  return new List<AiEmployeeParameterDto>();
              // SET DATEFORMAT ymd is a SQL Server setting that makes the session read date
              // strings as year-month-day. The IN list text comes from
              // SharedUtils.ListGuidToStringSql, so its quoting follows that helper.
              var command = @"SET DATEFORMAT ymd; SELECT * FROM AiEmployeeParameters WHERE deletedAt IS NULL AND idEmployee IN (" +
                  SharedUtils.ListGuidToStringSql(idEmployeesList) +
                  ") ORDER BY startDate;";

              // QueryCustom runs the raw text and maps each column onto AiEmployeeParameterDto
              // properties. SELECT * means every table column is returned and mapped.
              return GenericRepository.QueryCustom<AiEmployeeParameterDto>(command).ToList();
        }

        /// <summary>
        /// Same shape as the parameter query, against the AiEmployeeAllowedSchedule table. It keeps
        /// only rows without deletedAt, ordered by startDate.
        /// </summary>
        public List<AiEmployeeAllowedScheduleDto> GetAiEmployeeAllowedSchedulesByEmployee(List<Guid> idEmployeesList)
        {
              // A null or empty id list returns an empty list with no database call.
              if (idEmployeesList == null || !idEmployeesList.Any())
                  return new List<AiEmployeeAllowedScheduleDto>();
              // The table name here is singular, AiEmployeeAllowedSchedule. Rows are sorted by
              // startDate with no employee grouping.
              var command = @"SET DATEFORMAT ymd; SELECT * FROM AiEmployeeAllowedSchedule WHERE deletedAt IS NULL AND idEmployee IN (" +
                  SharedUtils.ListGuidToStringSql(idEmployeesList) +
                  ") ORDER BY startDate;";

              // Each result row is mapped onto AiEmployeeAllowedScheduleDto.
              return GenericRepository.QueryCustom<AiEmployeeAllowedScheduleDto>(command).ToList();
        }

        /// <summary>
        /// Fetches every schedule row without deletedAt for the given employees, with no date
        /// limit, sorted by the date column alone.
        /// </summary>
        public List<AiScheduleDto> GetAiSchedulesByEmployee(List<Guid> idEmployeesList)
        {
              // A null or empty list short-circuits to an empty result.
              if (idEmployeesList == null || !idEmployeesList.Any())
                  return new List<AiScheduleDto>();
              // Sorting is by date only, so rows for several employees come back interleaved by
              // day.
              var command = @"SET DATEFORMAT ymd; SELECT * FROM AiSchedules WHERE deletedAt IS NULL AND idEmployee IN (" +
                  SharedUtils.ListGuidToStringSql(idEmployeesList) +
                  ") ORDER BY date;";

              // Each result row is mapped onto AiScheduleDto.
              return GenericRepository.QueryCustom<AiScheduleDto>(command).ToList();
        }
        /// <summary>
        /// The overload with startDate and endDate limits the rows to that day range and sorts by
        /// idEmployee and then date, so each employee's schedule comes back as one contiguous run
        /// in day order.
        /// </summary>
        public List<AiScheduleDto> GetAiSchedulesByEmployee(
    List<Guid> idEmployeesList,
    DateTime startDate,
    DateTime endDate)
        {
            // The same empty-input rule applies: a null or empty id list returns an empty list
            // before any SQL is built.
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<AiScheduleDto>();

            // The :yyyy-MM-dd format drops the time of day, so a startDate of 14:30 on some day
            // becomes that day's bare date. BETWEEN includes both ends, so rows dated on startDate
            // and on endDate are both returned. The ymd DATEFORMAT matches the year-month-day text
            // written here.
            var command = $@"SET DATEFORMAT ymd; 
            SELECT * 
            FROM AiSchedules 
            WHERE deletedAt IS NULL 
                AND idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)}) 
                AND date BETWEEN '{startDate:yyyy-MM-dd}' AND '{endDate:yyyy-MM-dd}' 
            ORDER BY idEmployee, date;";

            // Each result row is mapped onto AiScheduleDto and returned as a new list in the
            // idEmployee, date order set by the query.
            return GenericRepository.QueryCustom<AiScheduleDto>(command).ToList();
        }
    }
}
