/*
 * Loads per-employee history and reference rows for a batch of employees, one table family per
 * method. Each method builds SQL Server text, in most cases with the ids or dates written straight
 * into it, hands it to GenericRepository and copies the rows into a List. Every query starts with
 * SET DATEFORMAT ymd and keeps only rows whose deletedAt IS NULL; where a link table is
 * inner-joined to its parent, a soft-deleted parent hides the link row as well. Most list methods
 * return an empty list on a null or empty id list without querying, and most order rows so one
 * employee's rows sit together. The methods share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Dapper;

using Newtonsoft.Json.Linq;

using DataLayer.Repositories;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {

        #region Views

        /// <summary>
        /// Returns each accepted movement of the given employees between startDate and endDate,
        /// together with its employee, device and movement type, oldest first. A null or empty id
        /// list yields an empty list without a query.
        /// </summary>
        public List<MovementAggregateDto> GetMovementAggregateListDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<MovementAggregateDto>();

            // SET DATEFORMAT ymd makes SQL Server read the 'yyyy-MM-dd HH:mm:ss' literals below as
            // year-month-day, whatever the session's language. The empty columns Split1, Split2
            // and Split3 mark where the employee, movement, device and type columns end in each
            // row. The inner joins drop any movement whose employee, device or type row is
            // missing. BETWEEN includes both ends, so a movement stamped exactly at endDate is
            // returned. A movement passes only when it is not ignored, its approved value is NULL
            // or 'True', and approvedBySuperior is 1.
            var query = $@"                
                SET DATEFORMAT ymd;
                SELECT e.*, '' AS Split1, m.*, '' AS Split2, d.*, '' AS Split3, mt.*
                FROM Moviments AS m
                JOIN Employees e ON e.idEmployees = m.idEmployee
                JOIN Devices d ON d.idDevices = m.device
                JOIN MovimentsType mt ON mt.idMovimentsType = m.movimentType
                WHERE m.deletedAt IS NULL 
                    AND m.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    AND m.ignored = 0
                    AND m.date BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}'
                    AND (m.approved IS NULL OR m.approved = 'True')
                    AND m.approvedBySuperior = 1
                ORDER BY m.date ASC";

            // The type array and the split names in the last argument belong together. Each row is
            // cut at the Split columns into four objects, and those objects arrive in the order of
            // the array. Adding a table means adding a type, a marker column and a split name, all
            // in the same position.
            return GenericRepository.QueryMultipleObjects<MovementAggregateDto>(
                query,
                new[] { typeof(EmployeeDto), typeof(MovementDto), typeof(DeviceDto), typeof(MovimentTypeDto) },
                objects =>
                {
                    // The indexes 0 to 3 follow the type array order: employee, movement, device,
                    // movement type. Reordering one without the other makes these casts fail.
                    var employee = (EmployeeDto)objects[0];
                    var movement = (MovementDto)objects[1];
                    var device = (DeviceDto)objects[2];
                    var movimentType = (MovimentTypeDto)objects[3];
                    return new MovementAggregateDto() { Employee = employee, Movement = movement, Device = device, MovimentType = movimentType };
                },
                null,
                "Split1,Split2,Split3").ToList();
        }

        /// <summary>
        /// Selects the automatic in/out rules that are due to be processed. Unlike the other list
        /// methods, only a null list returns early.
        /// </summary>
        public List<EmployeeAutomaticInOutDto> GetEmployeeAutomaticInOutListDtoToProcess(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null)
                return new List<EmployeeAutomaticInOutDto>();

            // An empty list drops the employee filter completely, so the query covers every
            // employee who passes the other conditions instead of none.
            var employeesListFilter = idEmployeesList.Count == 0 ? string.Empty : $"AND eaio.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})";

            // A rule is due when it is active and its lastRun is earlier than its own endDate
            // column. Its lastRun must also be earlier than the last second of yesterday. For
            // example, at 14:30 on day D, DateTime.Now.Date is D 00:00:00, and one second less is
            // D-1 23:59:59. The employee must be enabled, and only typeOfApproval values 0, 3 and
            // 4 are accepted. Rows are ordered by employee and then by time.
            var query = $@"
                SET DATEFORMAT ymd;
                SELECT eaio.*
                FROM EmployeesAutomaticInsOuts eaio
                JOIN Employees e ON e.idEmployees = eaio.idEmployee
                WHERE eaio.deletedAt IS NULL
                    AND eaio.active = 1 
                    AND eaio.lastRun < endDate
                    AND eaio.lastRun < '{SharedUtils.DateTimeToString(DateTime.Now.Date.AddSeconds((-1)), "yyyy-MM-dd HH:mm:ss")}'
                    AND e.enable = 1 AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
                    {employeesListFilter}
                ORDER BY eaio.idEmployee, eaio.time ";

            return GenericRepository.QueryCustom<EmployeeAutomaticInOutDto>(query).ToList();
        }

        /// <summary>
        /// Returns the extra-hour types assigned to each employee, ordered by code within each
        /// employee.
        /// </summary>
        public List<EmployeeTypeExtraHourDto> GetEmployeeTypeExtraHourListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeTypeExtraHourDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT etee.*
                FROM EmployeesTypeExtraHours etee
                WHERE etee.deletedAt IS NULL AND etee.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY etee.idEmployees, etee.code ";

            return GenericRepository.QueryCustom<EmployeeTypeExtraHourDto>(query).ToList();
        }

        /// <summary>
        /// Returns the extra-hour types defined for one country, ordered by code. The Guid is
        /// written into the text in its default hyphenated form.
        /// </summary>
        public List<TypeExtraHourByCountryDto> GetTypeExtraHourByCountryListDto(Guid idCountry)
        {
            var query = $@"
                SET DATEFORMAT ymd;
                SELECT t.*
                FROM TypeExtraHoursByCountry t
                WHERE t.deletedAt IS NULL AND t.idCountry = '{idCountry}'
                ORDER BY t.code ";

            return GenericRepository.QueryCustom<TypeExtraHourByCountryDto>(query).ToList();
        }

        /// <summary>
        /// Returns each employee's work-city periods in startDate order. Periods whose city is
        /// soft-deleted are left out because of the join.
        /// </summary>
        public List<EmployeeWorkCityDto> GetEmployeeWorkCityListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeWorkCityDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT e.*
                FROM EmployeeWorkCity e
                JOIN City c ON c.idCity = e.idCity
                WHERE e.deletedAt IS NULL AND c.deletedAt IS NULL 
                AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY e.idEmployees, e.startDate ";

            return GenericRepository.QueryCustom<EmployeeWorkCityDto>(query).ToList();
        }

        /// <summary>
        /// Returns each employee's superior rows, ordered by level. The join to Employees is on
        /// es.idEmployees, so a row is dropped when the subordinate employee is soft-deleted.
        /// </summary>
        public List<EmployeeSuperiorDto> GetEmployeeSuperiorListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeSuperiorDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT es.*
                FROM EmployeeSuperior es
                JOIN Employees e ON e.idEmployees = es.idEmployees
                WHERE es.deletedAt IS NULL AND e.deletedAt IS NULL 
                AND es.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY es.idEmployees, es.level ";

            return GenericRepository.QueryCustom<EmployeeSuperiorDto>(query).ToList();
        }

        /// <summary>
        /// Returns the vacation summary rows per employee, one group per employee ordered by year.
        /// </summary>
        public List<VacationResumeDto> GetVacationResumeListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<VacationResumeDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM VacationsResume 
                WHERE deletedAt IS NULL 
                AND idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY idEmployee, year ";

            return GenericRepository.QueryCustom<VacationResumeDto>(query).ToList();
        }

        /// <summary>
        /// Returns the periods in which each employee may not take vacation, ordered by startDate.
        /// </summary>
        public List<EmployeeNotAllowVacationDto> GetEmployeeNotAllowVacationListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeNotAllowVacationDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeesNotAllowVacations 
                WHERE deletedAt IS NULL 
                AND idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY idEmployees, startDate ";

            return GenericRepository.QueryCustom<EmployeeNotAllowVacationDto>(query).ToList();
        }

        /// <summary>
        /// Returns each employee's profile assignments ordered by dataInit. Assignments to a
        /// soft-deleted profile are excluded.
        /// </summary>
        public List<EmployeeProfileDto> GetEmployeeProfileListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeProfileDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT ep.*
                FROM EmployeeProfile ep 
                JOIN Profile p ON p.idProfile = ep.idProfile
                WHERE ep.deletedAt IS NULL AND p.deletedAt IS NULL
                AND ep.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY ep.idEmployee, ep.dataInit ";

            return GenericRepository.QueryCustom<EmployeeProfileDto>(query).ToList();
        }

        /// <summary>
        /// Returns each employee's scale/service assignments ordered by startDate, skipping those
        /// whose ScalesServices row is soft-deleted.
        /// </summary>
        public List<EmployeeScaleServiceDto> GetEmployeeScaleServiceListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeScaleServiceDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT es.*
                FROM EmployeesScalesServices es
                JOIN ScalesServices s ON s.id_ScalesServices = es.id_ScalesServices
                WHERE es.deletedAt IS NULL AND s.deletedAt IS NULL 
                AND es.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY es.idEmployees, es.startDate ";

            return GenericRepository.QueryCustom<EmployeeScaleServiceDto>(query).ToList();
        }

        /// <summary>
        /// Returns manual hour-package adjustments. year DESC, month DESC puts each employee's
        /// newest adjustment first; for example, month 1 of a year comes before month 12 of the
        /// year before.
        /// </summary>
        public List<HourPackageManualAdjustmentDto> GetHourPackageManualAdjustmentListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<HourPackageManualAdjustmentDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM HoursPackageManualAdjustments 
                WHERE deletedAt IS NULL 
                AND idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY idEmployees, year DESC, month DESC ";

            return GenericRepository.QueryCustom<HourPackageManualAdjustmentDto>(query).ToList();
        }

        /// <summary>
        /// Reads the same table as GetEmployeeAutomaticInOutListDtoToProcess, but returns every
        /// non-deleted rule ordered by beginDate. It has no active, lastRun or employee-state
        /// filter, and an empty list returns nothing.
        /// </summary>
        public List<EmployeeAutomaticInOutDto> GetEmployeeAutomaticInOutListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeAutomaticInOutDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM EmployeesAutomaticInsOuts 
                WHERE deletedAt IS NULL 
                AND idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY idEmployee, beginDate ";

            return GenericRepository.QueryCustom<EmployeeAutomaticInOutDto>(query).ToList();
        }

        /// <summary>
        /// Returns the employee links of one cloud service. The query has no ORDER BY, so callers
        /// cannot rely on the row order.
        /// </summary>
        public List<CloudServiceEmployeeDto> GetCloudServiceEmployeeListDtoByCloudService(Guid idCloudService)
        {
            var query = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM CloudServiceEmployees
                WHERE deletedAt IS NULL 
                AND idCloudService = '{idCloudService}' ";

            return GenericRepository.QueryCustom<CloudServiceEmployeeDto>(query).ToList();
        }

        /// <summary>
        /// Returns the Zone rows themselves, not the link rows, for a single employee, ordered by
        /// zone name.
        /// </summary>
        public List<ZoneDto> GetZoneListDtoByEmployee(Guid idEmployees)
        {
            var query = $@"
                SET DATEFORMAT ymd;
                SELECT z.*
                FROM EmployeesZones ez
                JOIN Zones z ON z.idZones = ez.idZones
                WHERE ez.deletedAt IS NULL AND z.deletedAt IS NULL 
                AND ez.idEmployees = '{idEmployees}'
                ORDER BY z.name ";

            return GenericRepository.QueryCustom<ZoneDto>(query).ToList();
        }

        /// <summary>
        /// Returns the employee-zone link rows for many employees, ordered by the joined zone's
        /// name within each employee.
        /// </summary>
        public List<EmployeeZoneDto> GetEmployeeZoneListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeZoneDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeesZones et
                JOIN Zones t ON t.idZones = et.idZones
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployees, t.name ";

            return GenericRepository.QueryCustom<EmployeeZoneDto>(query).ToList();
        }

        /// <summary>
        /// Returns employee task-management links, ordered by task name within each employee, and
        /// drops links whose task is soft-deleted.
        /// </summary>
        public List<EmployeeTaskManagementDto> GetEmployeeTaskManagementListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeTaskManagementDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeesTaskManagement et
                JOIN TaskManagement t ON t.idTaskManagement = et.idTaskManagement
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployees, t.name ";

            return GenericRepository.QueryCustom<EmployeeTaskManagementDto>(query).ToList();
        }

        /// <summary>
        /// Returns employee document-type links, ordered by type name. The join matches
        /// DocumentsType.id, not an idDocumentsType column.
        /// </summary>
        public List<EmployeeDocumentTypeDto> GetEmployeeDocumentTypeListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeDocumentTypeDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeesDocumentsType et
                JOIN DocumentsType t ON t.id = et.idDocumentsType
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployees, t.name ";

            return GenericRepository.QueryCustom<EmployeeDocumentTypeDto>(query).ToList();
        }

        /// <summary>
        /// Returns employee salary rows, ordered by salary type name within each employee.
        /// </summary>
        public List<EmployeeSalaryDto> GetEmployeeSalaryListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeSalaryDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeesSalary et
                JOIN SalaryType t ON t.idSalaryType = et.idSalaryType
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployees, t.name ";

            return GenericRepository.QueryCustom<EmployeeSalaryDto>(query).ToList();
        }

        /// <summary>
        /// Returns documents for the listed employees, ordered by expiration date. When
        /// allDocuments is false, the type filter uses the single idEmployee argument rather than
        /// each row's own employee.
        /// </summary>
        public List<DocumentDto> GetDocumentListDto(List<Guid> idEmployeesList, bool allDocuments, Guid idEmployee)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<DocumentDto>();

            // With allDocuments false, a document passes when its type is one assigned to
            // idEmployee in EmployeesDocumentsType or when its type id equals Guid.Empty. That
            // assignment subquery does not check deletedAt.
            var empDocTypeQuery = allDocuments ? string.Empty : $"AND (et.idDocumentsType in (SELECT idDocumentsType FROM EmployeesDocumentsType WHERE idEmployees = '{idEmployee}') OR et.idDocumentsType = '{Guid.Empty}')";

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM Documents et
                WHERE et.deletedAt IS NULL 
                AND et.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                {empDocTypeQuery}
                ORDER BY et.idEmployee, et.expirationDate ";

            return GenericRepository.QueryCustom<DocumentDto>(query).ToList();
        }

        /// <summary>
        /// Returns aptitude exam records per employee, ordered by exameDate, skipping records of
        /// soft-deleted exams.
        /// </summary>
        public List<AptitudeExamEmployeeDto> GetAptitudeExamEmployeeListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<AptitudeExamEmployeeDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM AptitudeExamsEmployee et
                JOIN AptitudeExams t ON t.idAptitudeExams = et.idAptitudeExam
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployee, et.exameDate ";

            return GenericRepository.QueryCustom<AptitudeExamEmployeeDto>(query).ToList();
        }

        /// <summary>
        /// Returns each employee's career function periods in startDate order.
        /// </summary>
        public List<EmployeeCareerFunctionDto> GetEmployeeCareerFunctionListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeCareerFunctionDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeeCareerFunction et
                JOIN CareerFunction t ON t.idCareerFunction = et.idCareerFunction
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployee, et.startDate ";

            return GenericRepository.QueryCustom<EmployeeCareerFunctionDto>(query).ToList();
        }

        /// <summary>
        /// Returns operational skills ordered by dateEnd. The join is to OperationalRequirements,
        /// so a skill whose requirement is soft-deleted is left out.
        /// </summary>
        public List<EmployeeOperationalSkillDto> GetEmployeeOperationalSkillListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeOperationalSkillDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeeOperationalSkill et
                JOIN OperationalRequirements t ON t.idOperationalRequirements = et.idOperationalRequirements
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployees, et.dateEnd ";

            return GenericRepository.QueryCustom<EmployeeOperationalSkillDto>(query).ToList();
        }

        /// <summary>
        /// Returns skills per employee ordered by dateEnd, dropping those whose Skill row is
        /// soft-deleted.
        /// </summary>
        public List<EmployeeSkillDto> GetEmployeeSkillListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeSkillDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM EmployeeSkill et
                JOIN Skill t ON t.idSkill = et.idSkill
                WHERE et.deletedAt IS NULL AND t.deletedAt IS NULL 
                AND et.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployee, et.dateEnd ";

            return GenericRepository.QueryCustom<EmployeeSkillDto>(query).ToList();
        }

        /// <summary>
        /// Returns training records per employee in dateTraining order, with no join to a parent
        /// table.
        /// </summary>
        public List<TrainingDto> GetTrainingListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<TrainingDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT et.*
                FROM Training et
                WHERE et.deletedAt IS NULL 
                AND et.idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY et.idEmployee, et.dateTraining ";

            return GenericRepository.QueryCustom<TrainingDto>(query).ToList();
        }

        /// <summary>
        /// Returns card rows only, ordered by card number across all listed employees. The employee
        /// link is not selected, and a card linked to two listed employees appears twice.
        /// </summary>
        public List<RfidCardDto> GetRfidCardListDto(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<RfidCardDto>();

            var query = $@"
                SET DATEFORMAT ymd;
                SELECT r.*
                FROM EmployeesRfidCards er
                JOIN RfidCards r ON r.idRfidCards = er.idRfidCards
                WHERE er.deletedAt IS NULL AND r.deletedAt IS NULL 
                AND er.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY r.number ";

            return GenericRepository.QueryCustom<RfidCardDto>(query).ToList();
        }

        public List<EmployeeRfidCardDto> GetEmployeeRfidCardDtoByCard(string cardNumber)
        {
            var query = @"
                SET DATEFORMAT ymd;
                SELECT er.*
                FROM EmployeesRfidCards er
                JOIN RfidCards r ON r.idRfidCards = er.idRfidCards
                WHERE er.deletedAt IS NULL AND r.deletedAt IS NULL 
                AND r.number = @cardNumber
                ORDER BY r.number ";

            // A null card number is sent as an empty string, so the condition compares against
            // that string rather than against NULL.
            return GenericRepository.QueryCustom<EmployeeRfidCardDto>(query, new { cardNumber = cardNumber ?? string.Empty }).ToList();
        }
        #endregion
    }
}
