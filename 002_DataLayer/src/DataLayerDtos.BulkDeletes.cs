/*
 * Soft-deletes rows in many tables by stamping deletedAt with the current time. One method instead
 * moves employees to a fixed department and stamps updatedAt. Each method builds one filter
 * fragment and reuses it in two statements: an UPDATE that changes the rows and an audit SELECT
 * over the same rows. Both strings go to GenericRepository.UpdateDeleteCustom together with a key
 * column name and a table name, and its bool is returned. Ids and dates are written straight into
 * the SQL text, and dates are formatted by SharedUtils as year-month-day with seconds. Every
 * filter includes deletedAt IS NULL, so rows that are already deleted are left alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DataLayer.Repositories;
using Microsoft.ApplicationBlocks.Data;

namespace DataLayer
{
    public partial class DataLayerDtos
    {

        /// <summary>
        /// Soft-deletes the live ExtraHours rows of the listed employees that fall inside the
        /// startDate..endDate window, and passes a SELECT over the same rows as the audit query.
        /// </summary>
        public bool DeleteExtraHoursFromEmployeeOnPeriodDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty list returns true without touching the database, so "nothing to
            // delete" is reported as success.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return true;
            }

            // The date check prefers dateOfProccess and uses date only when dateOfProccess IS
            // NULL. Example with a window of day 1 to day 15: a row processed on day 20 but dated
            // day 5 is skipped, while a row with no processing date dated day 5 is matched.
            // BETWEEN includes both ends to the second. An endDate at 00:00:00 therefore leaves
            // out the rest of that day.
            string where = $@"
                WHERE deletedAt IS NULL 
                    AND idEmployees in ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                    AND (dateOfProccess BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' OR (dateOfProccess IS NULL AND date BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}'));";

            // This fragment has no FROM, so the UPDATE names the table directly. The trailing
            // semicolon in the filter ends the statement, so nothing can be appended after it.
            string sqlQuery = $@"
                SET DATEFORMAT ymd UPDATE ExtraHours SET deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}' 
                {where}";

            // The audit SELECT reuses the same filter, including deletedAt IS NULL. It matches the
            // affected rows only while they are still undeleted, so it is only useful if it runs
            // before the UPDATE.
            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT * 
                FROM ExtraHours
                {where}";
            // The two extra arguments, null and false, are passed only here and in
            // DeleteExceptionsDto. Later methods use the shorter overload.
            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idExtraHours", "ExtraHours", sqlQueryAudit, null, false);
        }

        /// <summary>
        /// Soft-deletes the listed employees' Exceptions rows dated within startDate..endDate,
        /// inclusive at both ends. It also marks them ignored.
        /// </summary>
        public bool DeleteExceptionsDto(List<Guid> idEmployeesList, DateTime startDate, DateTime endDate)
        {
            // A null or empty list short-circuits to true, the same as in
            // DeleteExtraHoursFromEmployeeOnPeriodDto.
            if (idEmployeesList == null || !idEmployeesList.Any())
            {
                return true;
            }

            // Only the date column is checked here; there is no fallback column as there is for
            // ExtraHours. The column is idEmployee (singular), unlike idEmployees in ExtraHours.
            string where = $@"
                WHERE deletedAt IS NULL 
                    AND idEmployee IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)}) 
                    AND date BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}';";

            // The UPDATE sets ignored = '1' together with deletedAt, so both changes land in the
            // same statement.
            string sqlQuery = $@"
                SET DATEFORMAT ymd UPDATE [Exceptions] SET ignored = '1', deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}' 
                {where}";

            // The table is bracketed in the UPDATE but not here. Both statements refer to the same
            // table.
            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT * 
                FROM Exceptions
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idExceptions", "Exceptions", sqlQueryAudit, null, false);
        }

        /// <summary>
        /// Soft-deletes every live FunctionsRoles row of one role.
        /// </summary>
        public bool DeleteFunctionRoleDtoByRole(Guid idRoles)
        {
            // The FROM clause with its alias lives inside the filter so one string serves both
            // statements. That makes "UPDATE fr ... FROM FunctionsRoles as fr WHERE ..." and
            // "SELECT fr.* FROM ... WHERE ..." valid. Most later methods use this same shape.
            string where = $@"
                FROM FunctionsRoles as fr
                WHERE fr.deletedAt IS NULL 
                    AND fr.idRoles = '{idRoles}';";


            // SET DATEFORMAT ymd makes SQL Server read the 'yyyy-MM-dd HH:mm:ss' literal as
            // year-month-day whatever the session language is.
            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE fr
                SET fr.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT fr.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idFunctionsRoles", "FunctionsRoles", sqlQueryAudit);
        }

        /// <summary>
        /// Not a soft delete. Every live employee in the given department is moved to the fixed
        /// department id below, and updatedAt is stamped with the current time. deletedAt is left
        /// as it is.
        /// </summary>
        public bool SetDefaultDepartmentToEmployees(Guid idDepartment)
        {
            string where = $@"
                FROM Employees as e
                WHERE e.deletedAt IS NULL 
                    AND e.idDepartment = '{idDepartment}';";


            // The target department id is hard-coded. Calling this with that same id rewrites
            // those employees to the department they already have and refreshes their updatedAt.
            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE e
                SET e.updatedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}',
                    e.idDepartment = '623e6c22-5f51-469d-851e-818b95d5bf33'
                {where}";

            // The audit SELECT filters on the old department. Once the UPDATE has run, the moved
            // rows no longer match it.
            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT e.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployees", "Employees", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes UsersDepartment links by user, by department, or by the exact pair when
        /// both ids are given.
        /// </summary>
        public bool DeleteUserDepartment(Guid? idUsers, Guid? idDepartment)
        {
            // With both ids null the filter would be only "ud.deletedAt IS NULL" and would delete
            // every live link in the table. The method returns false instead.
            if (idUsers == null && idDepartment == null) return false;

            // The filter is built up one condition at a time. Example: an idUsers and a null
            // idDepartment give "ud.deletedAt IS NULL AND ud.idUsers = '<id>'", which removes all
            // of that user's departments.
            string filter = "ud.deletedAt IS NULL";
            if (idUsers != null) filter += $" AND ud.idUsers = '{idUsers.Value}'";
            if (idDepartment != null) filter += $" AND ud.idDepartment = '{idDepartment.Value}'";

            // Unlike the verbatim multi-line fragments, this one-line form puts a leading space
            // before FROM so it joins cleanly to the SET clause.
            string where = $" FROM UsersDepartment as ud WHERE {filter};";
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}' {where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.* {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idUsersDepartment", "UsersDepartment", sqlQueryAudit);
        }
        /// <summary>
        /// Same pattern as DeleteUserDepartment for UsersDevices. Either id narrows the match, and
        /// both together target one pair.
        /// </summary>
        public bool DeleteUserDevice(Guid? idUsers, Guid? idDevice)
        {
            // The both-null guard stops the filter from matching every live UsersDevices row.
            if (idUsers == null && idDevice == null) return false;
            string filter = "ud.deletedAt IS NULL";
            if (idUsers != null) filter += $" AND ud.idUsers = '{idUsers.Value}'";
            // The parameter is idDevice, but the column is idDevices.
            if (idDevice != null) filter += $" AND ud.idDevices = '{idDevice.Value}'";

            string where = $" FROM UsersDevices as ud WHERE {filter};";
            // No space is written before {where}; the fragment supplies its own leading space.
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'{where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.*{where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idUsersDevices", "UsersDevices", sqlQueryAudit);
        }
        /// <summary>
        /// Same pattern for GroupsEmployees. The alias ud is reused even though this table is not a
        /// user table.
        /// </summary>
        public bool DeleteGroupEmployee(Guid? idEmployees, Guid? idGroups)
        {
            // Returning false when both ids are null keeps the filter from matching every live
            // GroupsEmployees row.
            if (idEmployees == null && idGroups == null) return false;
            string filter = "ud.deletedAt IS NULL";
            if (idEmployees != null) filter += $" AND ud.idEmployees = '{idEmployees.Value}'";
            if (idGroups != null) filter += $" AND ud.idGroups = '{idGroups.Value}'";

            string where = $" FROM GroupsEmployees as ud WHERE {filter};";
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'{where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.*{where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idGroupsEmployees", "GroupsEmployees", sqlQueryAudit);
        }
        /// <summary>
        /// Same pattern for GroupsVisitors. The visitor id goes to the idVisitors column.
        /// </summary>
        public bool DeleteGroupVisitor(Guid? idVisitor, Guid? idGroups)
        {
            // The both-null guard applies here too; without it every live GroupsVisitors row would
            // match.
            if (idVisitor == null && idGroups == null) return false;
            string filter = "ud.deletedAt IS NULL";
            if (idVisitor != null) filter += $" AND ud.idVisitors = '{idVisitor.Value}'";
            if (idGroups != null) filter += $" AND ud.idGroups = '{idGroups.Value}'";

            string where = $" FROM GroupsVisitors as ud WHERE {filter};";
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'{where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.*{where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idGroupsVisitors", "GroupsVisitors", sqlQueryAudit);
        }
        /// <summary>
        /// Same pattern for UsersReasons, filtering by user, by reason, or by both.
        /// </summary>
        public bool DeleteUserReason(Guid? idUsers, Guid? idReasons)
        {
            // The both-null guard prevents a filter that matches every live UsersReasons row.
            if (idUsers == null && idReasons == null) return false;
            string filter = "ud.deletedAt IS NULL";
            if (idUsers != null) filter += $" AND ud.idUsers = '{idUsers.Value}'";
            if (idReasons != null) filter += $" AND ud.idReasons = '{idReasons.Value}'";

            string where = $" FROM UsersReasons as ud WHERE {filter};";
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'{where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.*{where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idUsersReasons", "UsersReasons", sqlQueryAudit);
        }
        /// <summary>
        /// Same pattern for UsersScales. The scale id is matched against id_ScalesServices, and the
        /// key column given to UpdateDeleteCustom is "id".
        /// </summary>
        public bool DeleteUserScale(Guid? idUsers, Guid? idScale)
        {
            // The both-null guard prevents a filter that matches every live UsersScales row.
            if (idUsers == null && idScale == null) return false;
            string filter = "ud.deletedAt IS NULL";
            if (idUsers != null) filter += $" AND ud.idUsers = '{idUsers.Value}'";
            if (idScale != null) filter += $" AND ud.id_ScalesServices = '{idScale.Value}'";

            string where = $" FROM UsersScales as ud WHERE {filter};";
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'{where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.*{where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "id", "UsersScales", sqlQueryAudit);
        }
        /// <summary>
        /// Same pattern for UsersSectors, filtering by user, by sector, or by both.
        /// </summary>
        public bool DeleteUserSector(Guid? idUsers, Guid? idSectors)
        {
            // The both-null guard prevents a filter that matches every live UsersSectors row.
            if (idUsers == null && idSectors == null) return false;
            string filter = "ud.deletedAt IS NULL";
            if (idUsers != null) filter += $" AND ud.idUsers = '{idUsers.Value}'";
            if (idSectors != null) filter += $" AND ud.idSectors = '{idSectors.Value}'";

            string where = $" FROM UsersSectors as ud WHERE {filter};";
            string sqlQuery = $" SET DATEFORMAT ymd; UPDATE ud SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'{where}";
            string sqlQueryAudit = $" SET DATEFORMAT ymd; SELECT ud.*{where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idUsersSectors", "UsersSectors", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes all live Breaks rows of one schedule. The FROM sits in the filter, so the
        /// UPDATE and the audit SELECT share it.
        /// </summary>
        public bool DeleteScheduleBreakDtoBySchedule(Guid idSchedules)
        {
            string where = $@"
                FROM Breaks as b
                WHERE b.deletedAt IS NULL 
                    AND b.idSchedules = '{idSchedules}';";

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE b
                SET b.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT b.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idBreaks", "Breaks", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes every live SchedulesDepartments link of one schedule, whatever the
        /// department.
        /// </summary>
        public bool DeleteScheduleDepartmentDtoBySchedule(Guid idSchedules)
        {
            string where = $@"
                FROM SchedulesDepartments as b
                WHERE b.deletedAt IS NULL 
                    AND b.idSchedules = '{idSchedules}';";

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE b
                SET b.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT b.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idSchedulesDepartments", "SchedulesDepartments", sqlQueryAudit);
        }

        /// <summary>
        /// Narrower form of the previous method that removes one schedule/department link.
        /// </summary>
        public bool DeleteScheduleDepartmentDtoByScheduleAndDepartment(Guid idSchedules, Guid idDepartment)
        {
            // idDepartment is written without the b. alias. It still resolves because
            // SchedulesDepartments is the only table in the FROM.
            string where = $@"
                FROM SchedulesDepartments as b
                WHERE b.deletedAt IS NULL 
                    AND b.idSchedules = '{idSchedules}' AND idDepartment = '{idDepartment}';";

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE b
                SET b.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT b.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idSchedulesDepartments", "SchedulesDepartments", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes every live ZonesGeofences row of one zone. The key column passed on is
        /// "id".
        /// </summary>
        public bool DeleteZoneGeofenceByZone(Guid idZones)
        {
            string where = $@"
                FROM ZonesGeofences as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idZones = '{idZones}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "id", "ZonesGeofences", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live EmployeesRfidCards links of one card, then deletes the card
        /// itself.
        /// </summary>
        public bool DeleteEmployeeRfidCardByRfidCard(Guid idRfidCards)
        {
            string where = $@"
                FROM EmployeesRfidCards as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idRfidCards = '{idRfidCards}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            // DeleteRfidCardDto runs only when the link update reports success. The method returns
            // true after calling it whatever it returns. If the link update fails, the card is
            // left as it is and false is returned.
            if (GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployeesRfidCards", "EmployeesRfidCards", sqlQueryAudit))
            {
                DeleteRfidCardDto(idRfidCards);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Soft-deletes the live EmployeesPicture rows of one employee. The filter column here is
        /// idEmployee, while the key passed on is idEmployeesPictures.
        /// </summary>
        public bool DeleteEmployeePictureByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM EmployeesPicture as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployee = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployeesPictures", "EmployeesPicture", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live VisitorsPicture rows of one visitor, matched on idVisitors.
        /// </summary>
        public bool DeleteVisitorPictureByVisitor(Guid idVisitor)
        {
            string where = $@"
                FROM VisitorsPicture as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idVisitors = '{idVisitor}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idVisitorsPictures", "VisitorsPicture", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live EmployeesFingerPrint rows of one employee. This table and the
        /// biometric tables that follow are filtered on idEmployees, plural.
        /// </summary>
        public bool DeleteEmployeeFingerPrintByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM EmployeesFingerPrint as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployees = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployeesFingerPrint", "EmployeesFingerPrint", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live EmployeesFace rows of one employee, using the same shape as the
        /// fingerprint method.
        /// </summary>
        public bool DeleteEmployeeFaceByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM EmployeesFace as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployees = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployeesFace", "EmployeesFace", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live EmployeesBioPhoto rows of one employee.
        /// </summary>
        public bool DeleteEmployeeBioPhotoByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM EmployeesBioPhoto as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployees = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployeesBioPhoto", "EmployeesBioPhoto", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live EmployeesFaceVisibleLight rows of one employee.
        /// </summary>
        public bool DeleteEmployeeFaceVisibleLightPhotoByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM EmployeesFaceVisibleLight as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployees = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idEmployeesFaceVisibleLight", "EmployeesFaceVisibleLight", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live Palm rows of one employee. The key column is idPalm.
        /// </summary>
        public bool DeletePalmByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM Palm as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployees = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idPalm", "Palm", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live HoursPackage rows of one employee. This table is filtered on
        /// idEmployee, singular.
        /// </summary>
        public bool DeleteHourPackageByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM HoursPackage as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployee = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idHoursPackage", "HoursPackage", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes the live HoursPackageResume rows of one employee. It has the same shape as
        /// HoursPackage and is a separate call, so deleting one leaves the other untouched.
        /// </summary>
        public bool DeleteHourPackageResumeByEmployee(Guid idEmployee)
        {
            string where = $@"
                FROM HoursPackageResume as ud
                WHERE ud.deletedAt IS NULL 
                    AND ud.idEmployee = '{idEmployee}';";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idHoursPackageResume", "HoursPackageResume", sqlQueryAudit);
        }

        /// <summary>
        /// Soft-deletes one employee's live schedules for a time zone when they overlap the
        /// startDate..endDate window.
        /// </summary>
        public bool DeleteTimeZoneEmployeeScheduleByEmployeeAndTimeZone(Guid idEmployee, Guid idTimeZones, DateTime startDate, DateTime endDate)
        {
            // A row matches if it lies wholly inside the window, if it contains startDate, or if
            // it contains endDate. Example with a window of 10 to 20: a row 12–15 matches the
            // first test, 5–12 the second, 18–25 the third, and 5–25 the second and third. A row
            // 1–9 touches none and survives. All bounds are inclusive, so a row ending exactly at
            // startDate is deleted.
            string where = $@"
                FROM TimeZonesEmployeesSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idEmployees = '{idEmployee}' AND ud.idTimeZones = '{idTimeZones}'  
                AND ( (ud.startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND ud.endDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}')
                    OR
                    ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                    OR
                    ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                );";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idTimeZonesEmployeesSchedules", "TimeZonesEmployeesSchedules", sqlQueryAudit);
        }

        /// <summary>
        /// Same overlap rule as the employee version, applied to a group's TimeZonesGroupsSchedules
        /// for one time zone.
        /// </summary>
        public bool DeleteTimeZoneGroupScheduleByGroupAndTimeZones(Guid idGroups, Guid idTimeZones, DateTime startDate, DateTime endDate)
        {
            string where = $@"
                FROM TimeZonesGroupsSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idGroups = '{idGroups}' AND ud.idTimeZones = '{idTimeZones}'  
                AND ( (ud.startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND ud.endDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}')
                    OR
                    ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                    OR
                    ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                );";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idTimeZonesGroupsSchedules", "TimeZonesGroupsSchedules", sqlQueryAudit);
        }

        /// <summary>
        /// Same overlap rule applied to a visitor's TimeZonesVisitorsSchedules for one time zone.
        /// </summary>
        public bool DeleteTimeZoneVisitorScheduleByVisitorAndTimeZone(Guid idVisitors, Guid idTimeZones, DateTime startDate, DateTime endDate)
        {
            string where = $@"
                FROM TimeZonesVisitorsSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idVisitors = '{idVisitors}' AND ud.idTimeZones = '{idTimeZones}'  
                AND ( (ud.startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND ud.endDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}')
                    OR
                    ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                    OR
                    ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                );";


            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idTimeZonesVisitorsSchedules", "TimeZonesVisitorsSchedules", sqlQueryAudit);
        }

        /// <summary>
        /// Same overlap deletion for an employee's schedules, keyed by device instead of time zone,
        /// with an optional door filter.
        /// </summary>
        public bool DeleteTimeZoneEmployeeScheduleByEmployeeAndDevice(Guid idEmployee, Guid idDevices, DateTime startDate, DateTime endDate, int doorsInbio)
        {
            string where_inbio = "";
            // Zero or a negative doorsInbio adds no door condition, so the employee's overlapping
            // schedules on that device are deleted for all doors. A positive value limits the
            // match to the door values that SharedUtils.GetDoorsInbioToQuery writes into the IN
            // list.
            if (doorsInbio > 0)
            {
                where_inbio = $"AND doorsInBio in ({SharedUtils.GetDoorsInbioToQuery(doorsInbio)})";
            }
            // where_inbio is placed after the closing parenthesis of the overlap group and before
            // the semicolon, so it is ANDed with the whole filter.
            string where = $@"
                FROM TimeZonesEmployeesSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idEmployees = '{idEmployee}' AND ud.idDevices = '{idDevices}'  
                AND ( (ud.startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND ud.endDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}')
                    OR
                    ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                    OR
                    ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                ) {where_inbio};";

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idTimeZonesEmployeesSchedules", "TimeZonesEmployeesSchedules", sqlQueryAudit);
        }

        /// <summary>
        /// Group counterpart of the device-and-door deletion. It uses the same overlap rule and the
        /// same optional door filter.
        /// </summary>
        public bool DeleteTimeZoneGroupScheduleByGroupAndDevice(Guid idGroups, Guid idDevices, DateTime startDate, DateTime endDate, int doorsInbio)
        {
            string where_inbio = "";
            // Zero or a negative doorsInbio leaves out the door condition entirely; a positive
            // value restricts the match to the listed doors.
            if (doorsInbio > 0)
            {
                where_inbio = $"AND doorsInBio in ({SharedUtils.GetDoorsInbioToQuery(doorsInbio)})";
            }
            string where = $@"
                FROM TimeZonesGroupsSchedules as ud
                WHERE ud.deletedAt IS NULL 
                AND ud.idGroups = '{idGroups}' AND ud.idDevices = '{idDevices}'  
                AND ( (ud.startDate >= '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND ud.endDate <= '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}')
                    OR
                    ('{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                    OR
                    ('{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}' BETWEEN ud.startDate AND ud.endDate)
                ) {where_inbio};";

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                UPDATE ud
                SET ud.deletedAt = '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}'
                {where}";

            string sqlQueryAudit = $@"
                SET DATEFORMAT ymd;
                SELECT ud.*
                {where}";

            // The key column and table name match the time-zone group method, so both paths report
            // to UpdateDeleteCustom under the same table.
            return GenericRepository.UpdateDeleteCustom(sqlQuery, "idTimeZonesGroupsSchedules", "TimeZonesGroupsSchedules", sqlQueryAudit);
        }

    }
}
