/*
 * Gives the data layer bulk soft deletes for groups of schedule, visitor, country and warning
 * rows, plus thin create, read, update and delete wrappers for many DTO types. Each bulk delete
 * builds one FROM/WHERE fragment and reuses it twice. It goes into an UPDATE that stamps deletedAt
 * with the current time, and into a SELECT over the same filter. Both statements, with the key
 * column and table name, go to GenericRepository.UpdateDeleteCustom. The per-type wrappers forward
 * to GenericRepository's generic Get, GetAll, Insert, Update and Delete, and the update wrappers
 * stamp UpdatedAt first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using time.track.logic.Dtos;
using DataLayer.Repositories;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        

        #region genericMethods
        /// <summary>
        /// Soft-deletes the live schedule rows of one visitor on one device whose range touches
        /// startDate..endDate. A row matches if it lies wholly inside the range or contains either
        /// end point. For a request of 09:00–13:00, a 10:00–12:00 row matches the first test,
        /// 08:00–10:00 contains 09:00, and 12:00–15:00 contains 13:00. A 14:00–15:00 row matches
        /// none and is kept.
        /// </summary>
        public bool DeleteTimeZoneVisitorScheduleByVisitorAndDevice(Guid idVisitors, Guid idDevices, DateTime startDate, DateTime endDate, int doorsInbio)
        {
            // Stays empty when doorsInbio is zero or negative, so the delete then covers rows for
            // every door.
            string where = "";

            // A positive value is turned by SharedUtils.GetDoorsInbioToQuery into the list placed
            // inside the IN clause, narrowing the match to those doors.
            if(doorsInbio > 0)
            {
                where = $"AND doorsInBio in ({SharedUtils.GetDoorsInbioToQuery(doorsInbio)})";
            }

            // The trailing semicolon ends both statements built from this fragment, so the
            // optional door filter is placed before it. Any further condition must also go before
            // it. All three date literals use the yyyy-MM-dd HH:mm:ss pattern that SET DATEFORMAT
            // ymd expects.
            var query1 = $@"
                FROM TimeZonesVisitorsSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idVisitors = '{idVisitors}' AND ud.idDevices = '{idDevices}'  
                AND ( (ud.startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND ud.endDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}')
                    OR
                    ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                    OR
                    ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                ) {where};";

            // SET DATEFORMAT ymd makes SQL Server read the quoted date strings as year-month-day
            // whatever the session language is. Rows are marked through deletedAt instead of being
            // removed, so they stay in the table.
            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            // Built from the same fragment, so its filter, including deletedAt IS NULL and the
            // door list, is exactly the one the update uses.
            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            // The key column and table name are given separately from the SQL, so they must name
            // the same table as the fragment.
            return GenericRepository.UpdateDeleteCustom(mainQuery, "idTimeZonesVisitorsSchedules", "TimeZonesVisitorsSchedules", lastQuery);
        }

        /// <summary>
        /// Soft-deletes the live GroupsAccessSchedules rows of one time zone dated at or after
        /// fromDate. The bound is inclusive, so a row whose date equals fromDate is deleted too.
        /// </summary>
        public bool DeleteGroupAccessScheduleByTimeZone(Guid idTimeZones, DateTime fromDate)
        {

            // Earlier rows of the same time zone are left untouched.
            var query1 = $@"
                FROM GroupsAccessSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idTimeZones = '{idTimeZones}' AND ud.date >= '{SharedUtils.DateTimeToString(fromDate, "yyyy-MM-dd HH:mm:ss")}';";

            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            return GenericRepository.UpdateDeleteCustom(mainQuery, "idGroupsAccessSchedules", "GroupsAccessSchedules", lastQuery);
        }

        /// <summary>
        /// Soft-deletes every live EmployeesAccessSchedules row of the given employee. No time-zone
        /// or date condition is applied, despite the method name.
        /// </summary>
        public bool DeleteEmployeeAccessScheduleByTimeZone(Guid idEmployees)
        {

            // The filter uses only idEmployees and deletedAt IS NULL.
            var query1 = $@"
                FROM EmployeesAccessSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idEmployees = '{idEmployees}';";

            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            return GenericRepository.UpdateDeleteCustom(mainQuery, "idEmployeesAccessSchedules", "EmployeesAccessSchedules", lastQuery);
        }

        /// <summary>
        /// Soft-deletes all live VisitorsDoors rows of one visitor in a single statement. A visitor
        /// with no live rows leaves the table unchanged.
        /// </summary>
        public bool DeleteVisitorDoorByVisitor(Guid idVisitor)
        {

            var query1 = $@"
                FROM VisitorsDoors as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idVisitors = '{idVisitor}';";

            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            return GenericRepository.UpdateDeleteCustom(mainQuery, "idVisitorsDoors", "VisitorsDoors", lastQuery);
        }

        /// <summary>
        /// Soft-deletes live VisitorsAssociations rows matched through idVisitorsUnder only. Rows
        /// that reference the visitor in any other column are not touched.
        /// </summary>
        public bool DeleteVisitorAssociationByVisitor(Guid idVisitor)
        {

            var query1 = $@"
                FROM VisitorsAssociations as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idVisitorsUnder = '{idVisitor}';";

            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            return GenericRepository.UpdateDeleteCustom(mainQuery, "idVisitorsAssociations", "VisitorsAssociations", lastQuery);
        }

        /// <summary>
        /// Soft-deletes every live TypeExtraHoursByCountry row for one country, using the same
        /// update-then-select pattern as the methods above.
        /// </summary>
        public bool DeleteTypeExtraHourByCountry(Guid idCountry)
        {

            var query1 = $@"
                FROM TypeExtraHoursByCountry as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idCountry = '{idCountry}';";

            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            return GenericRepository.UpdateDeleteCustom(mainQuery, "idTypeExtraHoursByCountry", "TypeExtraHoursByCountry", lastQuery);
        }

        /// <summary>
        /// Soft-deletes the live WarningsDocumentsEmployees rows linked to one warning document.
        /// </summary>
        public bool DeleteWarningDocumentEmployeeDtoByWarningDocument(Guid idWarningsDocuments)
        {

            // Rows already carrying a deletedAt value keep their original timestamp because of the
            // IS NULL test.
            var query1 = $@"
                FROM WarningsDocumentsEmployees as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idWarningsDocuments = '{idWarningsDocuments}';";

            var mainQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString()}'
                {query1}";


            var lastQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {query1}";

            return GenericRepository.UpdateDeleteCustom(mainQuery, "idWarningsDocuments", "WarningsDocumentsEmployees", lastQuery);
        }
        #endregion

        #region customMethods
		
		
		
			/// <summary>
			/// ToList runs the repository query at once and returns a list the caller owns, so
			/// later enumeration does not query again.
			/// </summary>
			public List<AbsenceDto> GetAllAbsenceDto()
		{
			return GenericRepository.GetAll<AbsenceDto>().ToList();
		}


		public AbsenceDto GetAbsenceDto(Guid id)
		{
			return GenericRepository.Get<AbsenceDto>(id);
		}

		/// <summary>
		/// Inserts the DTO exactly as given; nothing here sets ids or timestamps before the insert.
		/// </summary>
		public bool AddAbsenceDto(AbsenceDto dto)
		{
			return GenericRepository.Insert<AbsenceDto>(dto);
		}


		/// <summary>
		/// UpdatedAt is written on the caller's own object with local time from DateTime.Now. The
		/// caller's DTO keeps the new value even when the update returns false.
		/// </summary>
		public bool UpdateAbsenceDto(AbsenceDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AbsenceDto>(dto);
		}


		/// <summary>
		/// Delegates to the repository's generic delete, unlike the bulk deletes above, which
		/// always build their own UPDATE of deletedAt.
		/// </summary>
		public bool DeleteAbsenceDto(Guid id)
		{
			return GenericRepository.Delete<AbsenceDto>(id);
		}





		/// <summary>
		/// Passes no arguments to GetAll, so the repository's default behaviour applies to
		/// justifications.
		/// </summary>
		public List<AbsencesJustificationDto> GetAllAbsencesJustificationDto()
		{
			return GenericRepository.GetAll<AbsencesJustificationDto>().ToList();
		}


		public AbsencesJustificationDto GetAbsencesJustificationDto(Guid id)
		{
			return GenericRepository.Get<AbsencesJustificationDto>(id);
		}

		public bool AddAbsencesJustificationDto(AbsencesJustificationDto dto)
		{
			return GenericRepository.Insert<AbsencesJustificationDto>(dto);
		}


		/// <summary>
		/// The timestamp is set before the call so the stored row and the returned DTO agree on the
		/// edit time.
		/// </summary>
		public bool UpdateAbsencesJustificationDto(AbsencesJustificationDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AbsencesJustificationDto>(dto);
		}


		public bool DeleteAbsencesJustificationDto(Guid id)
		{
			return GenericRepository.Delete<AbsencesJustificationDto>(id);
		}






		/// <summary>
		/// Passes "name" as GetAll's first argument, as the other types in this file that carry a
		/// name do.
		/// </summary>
		public List<AcademicDegreeDto> GetAllAcademicDegreeDto()
		{
			return GenericRepository.GetAll<AcademicDegreeDto>("name").ToList();
		}


		public AcademicDegreeDto GetAcademicDegreeDto(Guid id)
		{
			return GenericRepository.Get<AcademicDegreeDto>(id);
		}

		public bool AddAcademicDegreeDto(AcademicDegreeDto dto)
		{
			return GenericRepository.Insert<AcademicDegreeDto>(dto);
		}


		public bool UpdateAcademicDegreeDto(AcademicDegreeDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AcademicDegreeDto>(dto);
		}


		public bool DeleteAcademicDegreeDto(Guid id)
		{
			return GenericRepository.Delete<AcademicDegreeDto>(id);
		}






		/// <summary>
		/// With onlyEnable true, the fragment AND enable = 1 is handed to GetAll, so only enabled
		/// schedules come back. With false, an empty string is passed and no extra condition
		/// applies. The second argument is always true here.
		/// </summary>
		public List<AccessScheduleDto> GetAllAccessScheduleDto(bool onlyEnable = false)
		{
			return GenericRepository.GetAll<AccessScheduleDto>("name", true, $"{(onlyEnable ? "AND enable = 1" : "")}").ToList();
		}


		public AccessScheduleDto GetAccessScheduleDto(Guid id)
		{
			return GenericRepository.Get<AccessScheduleDto>(id);
		}

		public bool AddAccessScheduleDto(AccessScheduleDto dto)
		{
			return GenericRepository.Insert<AccessScheduleDto>(dto);
		}


		/// <summary>
		/// Same stamping rule as the other update wrappers: the DTO is changed before the
		/// repository is called.
		/// </summary>
		public bool UpdateAccessScheduleDto(AccessScheduleDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AccessScheduleDto>(dto);
		}


		public bool DeleteAccessScheduleDto(Guid id)
		{
			return GenericRepository.Delete<AccessScheduleDto>(id);
		}






		/// <summary>
		/// Uses the same enable switch as the access schedules. Leaving onlyEnable at its default
		/// of false returns disabled zones too.
		/// </summary>
		public List<AccessZoneDto> GetAllAccessZoneDto(bool onlyEnable = false)
		{
			return GenericRepository.GetAll<AccessZoneDto>("name", true, $"{(onlyEnable ? "AND enable = 1" : "")}").ToList();
		}


		public AccessZoneDto GetAccessZoneDto(Guid id)
		{
			return GenericRepository.Get<AccessZoneDto>(id);
		}

		public bool AddAccessZoneDto(AccessZoneDto dto)
		{
			return GenericRepository.Insert<AccessZoneDto>(dto);
		}


		public bool UpdateAccessZoneDto(AccessZoneDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AccessZoneDto>(dto);
		}


		public bool DeleteAccessZoneDto(Guid id)
		{
			return GenericRepository.Delete<AccessZoneDto>(id);
		}






		/// <summary>
		/// Alarms are fetched with the "name" argument, unlike the alert emails and SMS lists
		/// further down.
		/// </summary>
		public List<AlarmDto> GetAllAlarmDto()
		{
			return GenericRepository.GetAll<AlarmDto>("name").ToList();
		}


		public AlarmDto GetAlarmDto(Guid id)
		{
			return GenericRepository.Get<AlarmDto>(id);
		}

		public bool AddAlarmDto(AlarmDto dto)
		{
			return GenericRepository.Insert<AlarmDto>(dto);
		}


		public bool UpdateAlarmDto(AlarmDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AlarmDto>(dto);
		}


		public bool DeleteAlarmDto(Guid id)
		{
			return GenericRepository.Delete<AlarmDto>(id);
		}






		/// <summary>
		/// Same pattern as alarms: "name" is passed and the full result is materialized into a
		/// list.
		/// </summary>
		public List<AlertDto> GetAllAlertDto()
		{
			return GenericRepository.GetAll<AlertDto>("name").ToList();
		}


		public AlertDto GetAlertDto(Guid id)
		{
			return GenericRepository.Get<AlertDto>(id);
		}

		public bool AddAlertDto(AlertDto dto)
		{
			return GenericRepository.Insert<AlertDto>(dto);
		}


		public bool UpdateAlertDto(AlertDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AlertDto>(dto);
		}


		public bool DeleteAlertDto(Guid id)
		{
			return GenericRepository.Delete<AlertDto>(id);
		}






		/// <summary>
		/// No "name" argument is passed for alert emails, so the repository default is used.
		/// </summary>
		public List<AlertsEmailDto> GetAllAlertsEmailDto()
		{
			return GenericRepository.GetAll<AlertsEmailDto>().ToList();
		}


		public AlertsEmailDto GetAlertsEmailDto(Guid id)
		{
			return GenericRepository.Get<AlertsEmailDto>(id);
		}

		public bool AddAlertsEmailDto(AlertsEmailDto dto)
		{
			return GenericRepository.Insert<AlertsEmailDto>(dto);
		}


		public bool UpdateAlertsEmailDto(AlertsEmailDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AlertsEmailDto>(dto);
		}


		public bool DeleteAlertsEmailDto(Guid id)
		{
			return GenericRepository.Delete<AlertsEmailDto>(id);
		}






		/// <summary>
		/// Email templates are fetched with "name" like the other named catalogs.
		/// </summary>
		public List<AlertsEmailTemplateDto> GetAllAlertsEmailTemplateDto()
		{
			return GenericRepository.GetAll<AlertsEmailTemplateDto>("name").ToList();
		}


		public AlertsEmailTemplateDto GetAlertsEmailTemplateDto(Guid id)
		{
			return GenericRepository.Get<AlertsEmailTemplateDto>(id);
		}

		public bool AddAlertsEmailTemplateDto(AlertsEmailTemplateDto dto)
		{
			return GenericRepository.Insert<AlertsEmailTemplateDto>(dto);
		}


		public bool UpdateAlertsEmailTemplateDto(AlertsEmailTemplateDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AlertsEmailTemplateDto>(dto);
		}


		public bool DeleteAlertsEmailTemplateDto(Guid id)
		{
			return GenericRepository.Delete<AlertsEmailTemplateDto>(id);
		}


		/// <summary>
		/// SMS alerts take the plain GetAll call without arguments.
		/// </summary>
		public List<AlertsSMSDto> GetAllAlertsSMSDto()
		{
			return GenericRepository.GetAll<AlertsSMSDto>().ToList();
		}


		public AlertsSMSDto GetAlertsSMSDto(Guid id)
		{
			return GenericRepository.Get<AlertsSMSDto>(id);
		}

		public bool AddAlertsSMSDto(AlertsSMSDto dto)
		{
			return GenericRepository.Insert<AlertsSMSDto>(dto);
		}


		/// <summary>
		/// UpdatedAt is the only field changed here before the repository update.
		/// </summary>
		public bool UpdateAlertsSMSDto(AlertsSMSDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AlertsSMSDto>(dto);
		}


		public bool DeleteAlertsSMSDto(Guid id)
		{
			return GenericRepository.Delete<AlertsSMSDto>(id);
		}






		/// <summary>
		/// Alert types pass "name" to GetAll.
		/// </summary>
		public List<AlertsTypeDto> GetAllAlertsTypeDto()
		{
			return GenericRepository.GetAll<AlertsTypeDto>("name").ToList();
		}


		public AlertsTypeDto GetAlertsTypeDto(Guid id)
		{
			return GenericRepository.Get<AlertsTypeDto>(id);
		}

		public bool AddAlertsTypeDto(AlertsTypeDto dto)
		{
			return GenericRepository.Insert<AlertsTypeDto>(dto);
		}


		public bool UpdateAlertsTypeDto(AlertsTypeDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AlertsTypeDto>(dto);
		}


		public bool DeleteAlertsTypeDto(Guid id)
		{
			return GenericRepository.Delete<AlertsTypeDto>(id);
		}






		/// <summary>
		/// Approvals use the plain GetAll call.
		/// </summary>
		public List<ApprovalDto> GetAllApprovalDto()
		{
			return GenericRepository.GetAll<ApprovalDto>().ToList();
		}


		public ApprovalDto GetApprovalDto(Guid id)
		{
			return GenericRepository.Get<ApprovalDto>(id);
		}

		public bool AddApprovalDto(ApprovalDto dto)
		{
			return GenericRepository.Insert<ApprovalDto>(dto);
		}


		public bool UpdateApprovalDto(ApprovalDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<ApprovalDto>(dto);
		}


		public bool DeleteApprovalDto(Guid id)
		{
			return GenericRepository.Delete<ApprovalDto>(id);
		}






		/// <summary>
		/// Aptitude exams pass "name" to GetAll; their employee links below do not.
		/// </summary>
		public List<AptitudeExamDto> GetAllAptitudeExamDto()
		{
			return GenericRepository.GetAll<AptitudeExamDto>("name").ToList();
		}


		public AptitudeExamDto GetAptitudeExamDto(Guid id)
		{
			return GenericRepository.Get<AptitudeExamDto>(id);
		}

		public bool AddAptitudeExamDto(AptitudeExamDto dto)
		{
			return GenericRepository.Insert<AptitudeExamDto>(dto);
		}


		public bool UpdateAptitudeExamDto(AptitudeExamDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AptitudeExamDto>(dto);
		}


		public bool DeleteAptitudeExamDto(Guid id)
		{
			return GenericRepository.Delete<AptitudeExamDto>(id);
		}






		/// <summary>
		/// Exam-to-employee links are fetched without the "name" argument.
		/// </summary>
		public List<AptitudeExamEmployeeDto> GetAllAptitudeExamEmployeeDto()
		{
			return GenericRepository.GetAll<AptitudeExamEmployeeDto>().ToList();
		}


		public AptitudeExamEmployeeDto GetAptitudeExamEmployeeDto(Guid id)
		{
			return GenericRepository.Get<AptitudeExamEmployeeDto>(id);
		}

		public bool AddAptitudeExamEmployeeDto(AptitudeExamEmployeeDto dto)
		{
			return GenericRepository.Insert<AptitudeExamEmployeeDto>(dto);
		}


		public bool UpdateAptitudeExamEmployeeDto(AptitudeExamEmployeeDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<AptitudeExamEmployeeDto>(dto);
		}


		public bool DeleteAptitudeExamEmployeeDto(Guid id)
		{
			return GenericRepository.Delete<AptitudeExamEmployeeDto>(id);
		}






		/// <summary>
		/// Bio photos use the plain GetAll call.
		/// </summary>
		public List<BioPhotoDto> GetAllBioPhotoDto()
		{
			return GenericRepository.GetAll<BioPhotoDto>().ToList();
		}


		public BioPhotoDto GetBioPhotoDto(Guid id)
		{
			return GenericRepository.Get<BioPhotoDto>(id);
		}

		public bool AddBioPhotoDto(BioPhotoDto dto)
		{
			return GenericRepository.Insert<BioPhotoDto>(dto);
		}


		public bool UpdateBioPhotoDto(BioPhotoDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<BioPhotoDto>(dto);
		}


		/// <summary>
		/// Removal goes through the repository's generic delete by id, like the other per-type
		/// deletes.
		/// </summary>
		public bool DeleteBioPhotoDto(Guid id)
		{
			return GenericRepository.Delete<BioPhotoDto>(id);
		}






		/// <summary>
		/// Breaks use the plain GetAll call, while break types below pass "name".
		/// </summary>
		public List<BreakDto> GetAllBreakDto()
		{
			return GenericRepository.GetAll<BreakDto>().ToList();
		}


		public BreakDto GetBreakDto(Guid id)
		{
			return GenericRepository.Get<BreakDto>(id);
		}

		public bool AddBreakDto(BreakDto dto)
		{
			return GenericRepository.Insert<BreakDto>(dto);
		}


		public bool UpdateBreakDto(BreakDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<BreakDto>(dto);
		}


		public bool DeleteBreakDto(Guid id)
		{
			return GenericRepository.Delete<BreakDto>(id);
		}






		/// <summary>
		/// Break types pass "name" to GetAll.
		/// </summary>
		public List<BreakTypeDto> GetAllBreakTypeDto()
		{
			return GenericRepository.GetAll<BreakTypeDto>("name").ToList();
		}


		public BreakTypeDto GetBreakTypeDto(Guid id)
		{
			return GenericRepository.Get<BreakTypeDto>(id);
		}

		public bool AddBreakTypeDto(BreakTypeDto dto)
		{
			return GenericRepository.Insert<BreakTypeDto>(dto);
		}


		public bool UpdateBreakTypeDto(BreakTypeDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<BreakTypeDto>(dto);
		}


		public bool DeleteBreakTypeDto(Guid id)
		{
			return GenericRepository.Delete<BreakTypeDto>(id);
		}






		/// <summary>
		/// Canteen menus use the plain GetAll call, as do their plates and reservations below.
		/// </summary>
		public List<CanteenMenuDto> GetAllCanteenMenuDto()
		{
			return GenericRepository.GetAll<CanteenMenuDto>().ToList();
		}


		public CanteenMenuDto GetCanteenMenuDto(Guid id)
		{
			return GenericRepository.Get<CanteenMenuDto>(id);
		}

		public bool AddCanteenMenuDto(CanteenMenuDto dto)
		{
			return GenericRepository.Insert<CanteenMenuDto>(dto);
		}


		public bool UpdateCanteenMenuDto(CanteenMenuDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<CanteenMenuDto>(dto);
		}


		public bool DeleteCanteenMenuDto(Guid id)
		{
			return GenericRepository.Delete<CanteenMenuDto>(id);
		}






		/// <summary>
		/// Menu plates are fetched with the default GetAll call.
		/// </summary>
		public List<CanteenMenuPlateDto> GetAllCanteenMenuPlateDto()
		{
			return GenericRepository.GetAll<CanteenMenuPlateDto>().ToList();
		}


		public CanteenMenuPlateDto GetCanteenMenuPlateDto(Guid id)
		{
			return GenericRepository.Get<CanteenMenuPlateDto>(id);
		}

		public bool AddCanteenMenuPlateDto(CanteenMenuPlateDto dto)
		{
			return GenericRepository.Insert<CanteenMenuPlateDto>(dto);
		}


		public bool UpdateCanteenMenuPlateDto(CanteenMenuPlateDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<CanteenMenuPlateDto>(dto);
		}


		public bool DeleteCanteenMenuPlateDto(Guid id)
		{
			return GenericRepository.Delete<CanteenMenuPlateDto>(id);
		}






		/// <summary>
		/// Reservations are fetched with the default GetAll call and returned as a list.
		/// </summary>
		public List<CanteenMenuReservationDto> GetAllCanteenMenuReservationDto()
		{
			return GenericRepository.GetAll<CanteenMenuReservationDto>().ToList();
		}


		public CanteenMenuReservationDto GetCanteenMenuReservationDto(Guid id)
		{
			return GenericRepository.Get<CanteenMenuReservationDto>(id);
		}

		public bool AddCanteenMenuReservationDto(CanteenMenuReservationDto dto)
		{
			return GenericRepository.Insert<CanteenMenuReservationDto>(dto);
		}


		/// <summary>
		/// Reservation edits get the same local-time UpdatedAt stamp before saving.
		/// </summary>
		public bool UpdateCanteenMenuReservationDto(CanteenMenuReservationDto dto)
		{
            dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<CanteenMenuReservationDto>(dto);
		}


		public bool DeleteCanteenMenuReservationDto(Guid id)
		{
			return GenericRepository.Delete<CanteenMenuReservationDto>(id);
		}






		/// <summary>
		/// Canteen movements are fetched with the default GetAll call and materialized into a list.
		/// </summary>
		public List<CanteenMovementDto> GetAllCanteenMovementDto()
		{
			return GenericRepository.GetAll<CanteenMovementDto>().ToList();
		}




		
		

        #endregion
    }
}
