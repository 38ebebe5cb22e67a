/*
 * Builds raw T-SQL report and lookup queries as interpolated strings, runs them through
 * GenericRepository, and returns the rows mapped onto DTOs and report view models. Each method
 * stands alone: it checks or reshapes its inputs, splices them into the SQL text, and returns
 * either QueryCustom rows as a list or a single QueryScalar value. Id lists go in through
 * SharedUtils.ListGuidToStringSql and dates through SharedUtils.DateTimeToString. Most queries
 * begin with SET DATEFORMAT ymd so the yyyy-MM-dd literals are read as year-month-day, and most
 * drop soft-deleted rows with deletedAt IS NULL. Methods that take an id list return an empty list
 * without querying when it is null or empty, because an empty IN () list is not valid SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer.Repositories;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils.ReportViewModel;

namespace DataLayer
{
    public partial class DataLayerDtos
    {

        /// <summary>
        /// Produces one row per calendar day in the range, holding 24 hourly sums H0 to H23 and a
        /// Total for that day. Only CountPeople rows with typeRegister = 1, on the listed devices,
        /// are counted. For example, with type 1, a record at 14:30 with entryValue 5 adds 5 to H14
        /// and 5 to Total in its day's row. Days with no records produce no row rather than a row
        /// of zeros.
        /// </summary>
        public List<ReportCountPeopleDto> GetReportCountPeopleByDayListDto(List<Guid> listIdDevices, DateTime startDate, DateTime endDate , int type)
        {
            // A null or empty device list would leave the IN clause empty, so the method returns
            // an empty result instead of querying.
            if (listIdDevices == null || !listIdDevices.Any())
                return new List<ReportCountPeopleDto>();

            string typeValue;
            // Chooses the SQL expression that is summed. Type 1 uses entries, 2 uses exits, and 3
            // uses both: a record with entryValue 2 and exitValue 3 counts as 5. Any other value
            // falls back to entries, so the query always has a valid column.
            switch (type)
            {
                case 1:
                    typeValue = "c.entryValue";
                    break;
                case 2:
                    typeValue = "c.exitValue";
                    break;
                case 3:
                    typeValue = "(c.entryValue + c.exitValue)";
                    break;
                default:
                    typeValue = "c.entryValue";
                    break;
            }

            // The same expression feeds every hourly SUM and the Total, so for each day H0 through
            // H23 add up to Total. Style 23 formats the day as yyyy-MM-dd text, which sorts in
            // date order, so ORDER BY Date is chronological. BETWEEN includes both ends, so a
            // record stamped exactly at endDate is counted.
            var sqlQuery = $@"
        SET DATEFORMAT ymd;
        SELECT 
            CONVERT(varchar(10), CAST(c.registerDate AS DATE), 23) AS Date,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 0 THEN {typeValue} ELSE 0 END) AS H0,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 1 THEN {typeValue} ELSE 0 END) AS H1,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 2 THEN {typeValue} ELSE 0 END) AS H2,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 3 THEN {typeValue} ELSE 0 END) AS H3,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 4 THEN {typeValue} ELSE 0 END) AS H4,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 5 THEN {typeValue} ELSE 0 END) AS H5,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 6 THEN {typeValue} ELSE 0 END) AS H6,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 7 THEN {typeValue} ELSE 0 END) AS H7,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 8 THEN {typeValue} ELSE 0 END) AS H8,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 9 THEN {typeValue} ELSE 0 END) AS H9,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 10 THEN {typeValue} ELSE 0 END) AS H10,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 11 THEN {typeValue} ELSE 0 END) AS H11,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 12 THEN {typeValue} ELSE 0 END) AS H12,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 13 THEN {typeValue} ELSE 0 END) AS H13,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 14 THEN {typeValue} ELSE 0 END) AS H14,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 15 THEN {typeValue} ELSE 0 END) AS H15,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 16 THEN {typeValue} ELSE 0 END) AS H16,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 17 THEN {typeValue} ELSE 0 END) AS H17,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 18 THEN {typeValue} ELSE 0 END) AS H18,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 19 THEN {typeValue} ELSE 0 END) AS H19,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 20 THEN {typeValue} ELSE 0 END) AS H20,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 21 THEN {typeValue} ELSE 0 END) AS H21,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 22 THEN {typeValue} ELSE 0 END) AS H22,
            SUM(CASE WHEN DATEPART(HOUR, c.registerDate) = 23 THEN {typeValue} ELSE 0 END) AS H23,
            SUM({typeValue}) AS Total
        FROM CountPeople c
        INNER JOIN Devices d ON c.idDevices = d.idDevices
        WHERE c.deletedAt IS NULL
          AND d.deletedAt IS NULL
          AND c.typeRegister = 1
          AND c.registerDate BETWEEN '{SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss")}' AND '{SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")}'
          AND c.idDevices IN ({SharedUtils.ListGuidToStringSql(listIdDevices)})
        GROUP BY CAST(c.registerDate AS DATE)
        ORDER BY Date;";

            return this.GenericRepository.QueryCustom<ReportCountPeopleDto>(sqlQuery).ToList();
        }

        /// <summary>
        /// Finds card requisitions that are still open, meaning returnDate is null, for the given
        /// card number, joined with the visitor who holds each one. If several open requisitions
        /// share the number, all of them are returned.
        /// </summary>
        public List<ReturnCardDto> GetVisitorUnreturnedCard(string cardNumber)
        {
            // Trims the number, removes CR and LF, and doubles single quotes so the value stays
            // inside the quoted SQL literal. A null cardNumber throws at Trim before any query
            // runs.
            string cardNumberStr = cardNumber.Trim().Replace("\n", "").Replace("\r", "").Replace("'", "''");
            // The ISNULL wrappers mean neither date column comes back null, with 1900-01-01
            // standing for no value. The WHERE clause keeps only rows whose returnDate is null, so
            // ReturnDate is always that 1900-01-01 value here.
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT 
                    v.idVisitors AS IdVisitor,
                    cReq.idVisitorCardRequisition AS IdVisitorCardRequisition,
                    v.number AS Number,
                    v.name AS Name,
                    v.company AS Company,
                    v.allowMasterAssociation AS AllowMasterAssociation,
                    v.master AS Master,
                    cReq.cardNumber AS CardNumber,
                    cReq.balance AS Balance,
                    cReq.requisitionDate AS RequisitionDate,
                    ISNULL(cReq.returnDate, '1900-01-01') AS ReturnDate,
                    ISNULL(cReq.expiringDate, '1900-01-01') AS ExpiringDate
                FROM VisitorCardRequisition cReq
                INNER JOIN Visitors v ON cReq.idVisitor = v.idVisitors
                WHERE cReq.deletedAt IS NULL
                  AND cReq.returnDate IS NULL
                  AND cReq.cardNumber = '{cardNumberStr}'";

            return this.GenericRepository.QueryCustom<ReturnCardDto>(sqlQuery).ToList();
        }

        /// <summary>
        /// Returns every non-deleted VisitorsInDevice row for one visitor. The Guid is written in
        /// its default hyphenated form inside quotes.
        /// </summary>
        public List<VisitorInDeviceDto> GetVisitorInDeviceListDtoByVisitor(Guid idVisitor)
        {
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM VisitorsInDevice
                WHERE deletedAt IS NULL
                    AND idVisitors = '{idVisitor}' ";

            return this.GenericRepository.QueryCustom<VisitorInDeviceDto>(sqlQuery).ToList();
        }

        /// <summary>
        /// Returns the non-deleted visitors with this number as a list, so callers receive every
        /// match when a number occurs more than once.
        /// </summary>
        public List<VisitorDto> GetVisitorListDtoByNumber(int number)
        {
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM Visitors
                WHERE deletedAt IS NULL
                    AND number = '{number}' ";

            return this.GenericRepository.QueryCustom<VisitorDto>(sqlQuery).ToList();
        }

        /// <summary>
        /// Picks the visitor with the smallest number above currentNumber, for stepping forward
        /// through visitors. With numbers 3, 5 and 9 and currentNumber 5, it returns the id of
        /// visitor 9.
        /// </summary>
        public Guid? GetNextVisitorId(int currentNumber)
        {
            var sqlQuery = $@"
                SELECT TOP 1 idVisitors
                FROM Visitors
                WHERE number > {currentNumber}
                ORDER BY number ASC;";

            return this.GenericRepository.QueryScalar<Guid?>(sqlQuery);
        }

        /// <summary>
        /// Mirrors GetNextVisitorId and takes the largest number below currentNumber. With numbers
        /// 3, 5 and 9 and currentNumber 5, it returns the id of visitor 3.
        /// </summary>
        public Guid? GetPreviousVisitorId(int currentNumber)
        {
            var sqlQuery = $@"
                SELECT TOP 1 idVisitors
                FROM Visitors
                WHERE number < {currentNumber}
                ORDER BY number DESC;";

            return this.GenericRepository.QueryScalar<Guid?>(sqlQuery);
        }

        /// <summary>
        /// Sums each listed employee's salary entries for the month that contains date. Any day in
        /// that month gives the same result, because only YEAR and MONTH are compared. The Date
        /// column is the text yyyy-MM taken from the argument. Employees with no salary rows in
        /// that month produce no row, because of the inner join.
        /// </summary>
        public List<EmployeeSalaryReportViewModel> GetEmployeeSalaryReportViewModelList(List<Guid> idEmployeesList, DateTime date)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeeSalaryReportViewModel>();

            // Every non-aggregated selected column appears in the GROUP BY, which gives exactly
            // one row per employee.
            var sqlQuery = $@"
            SET DATEFORMAT ymd;
            SELECT e.idEmployees, e.number, e.name, e.rhEmployeeNumber, e.idDepartment, d.name AS depName, SUM(es.value) AS total, '{date:yyyy-MM}' AS Date
            FROM EmployeesSalary es
            INNER JOIN Employees e ON es.idEmployees = e.idEmployees
            INNER JOIN Department d ON e.idDepartment = d.idDepartment
            WHERE es.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL 
                AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)}) 
                AND YEAR(es.date) = {date.Year} AND MONTH(es.date) = {date.Month}
            GROUP BY e.idEmployees, e.number, e.name, e.idDepartment, d.name, e.rhEmployeeNumber
            ORDER BY e.number;";

            return this.GenericRepository.QueryCustom<EmployeeSalaryReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Lists contracts of the listed employees whose endDate falls between the current time and
        /// date, inclusive at both ends. If date is earlier than now, the range is empty and
        /// nothing is returned. Results are ordered by employee number and then endDate, so each
        /// employee's expiring contracts appear in date order.
        /// </summary>
        public List<EmployeesContractsReportViewModel> GetEmployeesContractsReportViewModelList(List<Guid> idEmployeesList, DateTime date)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeesContractsReportViewModel>();

            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT ec.idEmployee, e.number, e.name, e.rhEmployeeNumber, e.idDepartment, d.name AS Department, ec.endDate, c.name AS ContractName
                FROM EmployeeContract ec
                INNER JOIN Contracts c ON ec.idContract = c.idContract
                INNER JOIN Employees e ON ec.idEmployee = e.idEmployees
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE ec.deletedAt IS NULL AND c.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL 
                    AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)}) 
                    AND ec.endDate BETWEEN '{SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false)}' AND '{SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss")}'
                ORDER BY e.number, ec.endDate;";

            return this.GenericRepository.QueryCustom<EmployeesContractsReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Builds one export row per listed employee. Fixed columns come from Employees and its
        /// lookup tables, and correlated subqueries pick the latest related record for each extra
        /// column. Vacations uses the most recent year's total minus used plus older. HoursPackage
        /// uses the balance of the latest year and month. Contract name, contract start and
        /// category come from the record with the latest startDate. Salary comes from the entry
        /// with the latest date. Each of these falls back to 0 or an empty string when the employee
        /// has no such record.
        /// </summary>
        public List<EmployeesCustomExportReportViewModel> GetEmployeesCustomExport(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeesCustomExportReportViewModel>();

            // Gender 0 maps to one label and any other value to the other; marital status 0 to 5
            // map to fixed labels and anything else to an empty string. Training treats the summed
            // numberOfHours as minutes: 150 gives 150 / 60 = 2, padded to 0002, and 150 % 60 = 30,
            // giving 0002:30. Because every lookup table is inner joined and filtered on
            // deletedAt, an employee whose city, country, nationality, profile or academic degree
            // reference has no live match is left out.
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name,
                       CASE WHEN e.gender = 0 THEN 'Masculino' ELSE 'Feminino' END AS Gender,
                       CASE WHEN e.maritalStatus = 0 THEN 'Solteiro' WHEN e.maritalStatus = 1 THEN 'Casado' WHEN e.maritalStatus = 2 THEN 'Divorciado' WHEN e.maritalStatus = 3 THEN 'Viúvo' WHEN e.maritalStatus = 4 THEN 'União de fato' WHEN e.maritalStatus = 5 THEN 'Separado' ELSE '' END AS MaritalStatus,
                       e.dateBirth AS DateBirth, e.joinDate AS JoinDate, e.rhEmployeeNumber AS RhEmployeeNumber,
                       d.name AS Department, e.identityTicket AS IdentityTicket, e.identityTicketDate AS IdentityTicketDate,
                       e.fiscalNumber AS FiscalNumber, e.socialSecurity AS SocialSecurity,
                       acaDegree.name AS AcademicDegreeName, nat.name AS NationalityName,
                       e.address AS Address, e.postalCode AS PostalCode, city1.name AS CityName,
                       e.companyMobilePhone AS CompanyMobilePhone, e.companyEmail AS CompanyEmail,
                       ISNULL((SELECT TOP(1)(total - used + older) FROM VacationsResume vr WHERE vr.deletedAt IS NULL AND vr.idEmployee = e.idEmployees ORDER BY vr.year DESC), 0) AS Vacations,
                       ISNULL((SELECT TOP(1)balance FROM HoursPackage hp WHERE hp.deletedAt IS NULL AND hp.idEmployee = e.idEmployees ORDER BY hp.year DESC, hp.month DESC), 0) AS HoursPackage,
                       ISNULL((SELECT RIGHT('0000' + CAST((SUM(t.numberOfHours) / 60) AS VARCHAR(8)), 4) + ':' + RIGHT('00' + CAST((SUM(t.numberOfHours) % 60) AS VARCHAR(2)), 2) FROM Training t WHERE t.deletedAt IS NULL AND t.idEmployee = e.idEmployees GROUP BY t.idEmployee), 0) AS Training,
                       ISNULL((SELECT TOP(1)c.name FROM EmployeeContract ec INNER JOIN Contracts c ON ec.idContract = c.idContract WHERE ec.deletedAt IS NULL AND c.deletedAt IS NULL AND ec.idEmployee = e.idEmployees ORDER BY ec.startDate DESC), '') AS ContractName,
                       ISNULL((SELECT TOP(1)ec.startDate FROM EmployeeContract ec WHERE ec.deletedAt IS NULL AND ec.idEmployee = e.idEmployees ORDER BY ec.startDate DESC), '') AS ContractDate,
                       ISNULL((SELECT TOP(1)c.name FROM EmployeeCareerFunction ec INNER JOIN CareerFunction c ON ec.idCareerFunction = c.idCareerFunction WHERE ec.deletedAt IS NULL AND c.deletedAt IS NULL AND ec.idEmployee = e.idEmployees ORDER BY ec.startDate DESC), '') AS Category,
                       ISNULL((SELECT TOP(1)es.value FROM EmployeesSalary es WHERE es.deletedAt IS NULL AND es.idEmployees = e.idEmployees ORDER BY es.date DESC), 0) AS Salary,
                       e.exitDate AS ExitDate
                FROM Employees e
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                INNER JOIN [Profile] p ON e.idProfile = p.idProfile
                INNER JOIN City c ON e.identityTicketCity = c.idCity
                INNER JOIN Country country ON e.passportCountry = country.idCountry
                INNER JOIN Nationality nat ON e.nationality = nat.idNationality
                INNER JOIN City city1 ON e.city = city1.idCity
                INNER JOIN Country country1 ON e.country = country1.idCountry
                INNER JOIN AcademicDegree acaDegree ON e.idAcademicDegree = acaDegree.idAcademicDegree
                WHERE e.deletedAt IS NULL AND d.deletedAt IS NULL AND p.deletedAt IS NULL
                      AND c.deletedAt IS NULL AND country.deletedAt IS NULL AND nat.deletedAt IS NULL
                      AND city1.deletedAt IS NULL AND country1.deletedAt IS NULL AND acaDegree.deletedAt IS NULL
                      AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY e.number;";

            return this.GenericRepository.QueryCustom<EmployeesCustomExportReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Returns the employee field-change history filtered by approval state. When deleted is
        /// true, soft-deleted change rows are included as well. The Date column shows updatedAt
        /// when it is set and createdAt otherwise. UserName is the user's name, or the username
        /// when the name is null or empty. Sorting is always by createdAt, not by the Date column
        /// shown.
        /// </summary>
        public List<EmployeesDataChangedHistoricReportViewModel> GetEmployeesDataChanged(bool approved, bool deleted, string order)
        {
            // The fragment ends with AND so the conditions that follow still join correctly. When
            // the fragment is empty, the WHERE clause starts directly with e.deletedAt.
            var deletedQuery = deleted ? "" : "edc.deletedAt IS NULL AND";
            // Only a value equal to DESC, ignoring case and surrounding spaces, gives descending
            // order. Null or any other text gives ASC, so only one of these two keywords ever
            // reaches ORDER BY.
            var orderValue = string.Equals(order?.Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT edc.idEmployeesDataChanged AS IdEmployeesDataChanged, e.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name, d.name AS Department, edc.name AS NameField, edc.value AS Value, edc.oldValue AS OldValue, edc.approved AS Approved, ISNULL(edc.updatedAt, edc.createdAt) AS Date, ISNULL(NULLIF(u.name, ''), u.username) AS UserName
                FROM EmployeesDataChanged edc
                INNER JOIN Employees e ON e.idEmployees = edc.idEmployees
                INNER JOIN Department d ON d.idDepartment = e.idDepartment
                INNER JOIN Users u ON u.idUsers = edc.idUsers
                WHERE {deletedQuery}
                      e.deletedAt IS NULL AND d.deletedAt IS NULL AND u.deletedAt IS NULL
                      AND edc.approved = {SharedUtils.BoolToInt(approved)}
                ORDER BY edc.createdAt {orderValue};";

            return this.GenericRepository.QueryCustom<EmployeesDataChangedHistoricReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Restricts the listed employees to enabled ones whose typeOfApproval is 0, 3 or 4, then
        /// branches on hasSuperior. When it is true, each live superior link is joined to its
        /// superior, so an employee with two superiors appears twice. When it is false, only
        /// employees with no live EmployeeSuperior row are kept, and NumberSup and NameSup are
        /// filled with '0' and an empty string.
        /// </summary>
        public List<EmployeesSuperiorReportViewModel> GetEmployeesSuperiorReportViewModelList(List<Guid> idEmployeesList, bool hasSuperior)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeesSuperiorReportViewModel>();

            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT e1.idEmployees AS IdEmployee, e1.number AS Number, e1.name AS Name, d.name AS Department, e1.rhEmployeeNumber AS RhEmployeeNumber, {(hasSuperior ? "e2.number" : "'0'")} AS NumberSup, {(hasSuperior ? "e2.name" : "''")} AS NameSup
                FROM Employees e1
                INNER JOIN Department d ON e1.idDepartment = d.idDepartment
                {(hasSuperior ? "INNER JOIN EmployeeSuperior es ON e1.idEmployees = es.idEmployees INNER JOIN Employees e2 ON e2.idEmployees = es.idEmployeesSuperior" : "")}
                WHERE e1.enable = 'True' AND (e1.typeOfApproval = 0 OR e1.typeOfApproval = 3 OR e1.typeOfApproval = 4) 
                    {(hasSuperior ? "AND es.deletedAt IS NULL" : "AND e1.idEmployees NOT IN (SELECT es.idEmployees FROM EmployeeSuperior es WHERE es.deletedAt IS NULL)")} 
                    AND e1.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY e1.number;";

            return this.GenericRepository.QueryCustom<EmployeesSuperiorReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// The id list filters the superior side (e2), so the rows are the subordinates of the
        /// listed employees, each carrying its superior's number and name. The enable and
        /// typeOfApproval conditions also apply to the superior, and rows are ordered by the
        /// superior's number.
        /// </summary>
        public List<EmployeesSubordinateReportViewModel> GetEmployeesSubordinateReportViewModelList(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || !idEmployeesList.Any())
                return new List<EmployeesSubordinateReportViewModel>();

            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT e1.idEmployees AS IdEmployee, e1.number AS Number, e1.name AS Name, d.name AS Department, e1.rhEmployeeNumber AS RhEmployeeNumber, e2.number AS NumberSup, e2.name AS NameSup
                FROM Employees e1
                INNER JOIN Department d ON e1.idDepartment = d.idDepartment
                INNER JOIN EmployeeSuperior es ON e1.idEmployees = es.idEmployees
                INNER JOIN Employees e2 ON e2.idEmployees = es.idEmployeesSuperior
                WHERE e2.enable = 'True' AND (e2.typeOfApproval = 0 OR e2.typeOfApproval = 3 OR e2.typeOfApproval = 4) 
                AND es.deletedAt IS NULL
                AND e2.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY e2.number;";

            return this.GenericRepository.QueryCustom<EmployeesSubordinateReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Returns one row per enabled, non-deleted listed employee, with 1 or 0 flags showing
        /// which credentials are registered. Password is 1 only when the column is neither null nor
        /// empty. Each of the other flags is 1 when at least one non-deleted row exists in the
        /// matching card, fingerprint, face, visible-light face, bio photo or palm table.
        /// </summary>
        public List<RegisterEmployeesReportViewModel> GetRegisterEmployeesReport(List<Guid> idEmployeesList)
        {
            if (idEmployeesList == null || idEmployeesList.Count == 0)
                return new List<RegisterEmployeesReportViewModel>();

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name, d.name AS NameDepartment, e.rhEmployeeNumber AS RhEmployeeNumber,
                       CASE WHEN e.password IS NOT NULL AND e.password <> '' THEN 1 ELSE 0 END AS Password,
                       CASE WHEN EXISTS (SELECT 1 FROM EmployeesRfidCards r WHERE r.idEmployees = e.idEmployees AND r.deletedAt IS NULL) THEN 1 ELSE 0 END AS Card,
                       CASE WHEN EXISTS (SELECT 1 FROM EmployeesFingerPrint f WHERE f.idEmployees = e.idEmployees AND f.deletedAt IS NULL) THEN 1 ELSE 0 END AS FingerPrint,
                       CASE WHEN EXISTS (SELECT 1 FROM EmployeesFace fa WHERE fa.idEmployees = e.idEmployees AND fa.deletedAt IS NULL) THEN 1 ELSE 0 END AS Face,
                       CASE WHEN EXISTS (SELECT 1 FROM EmployeesFaceVisibleLight fv WHERE fv.idEmployees = e.idEmployees AND fv.deletedAt IS NULL) THEN 1 ELSE 0 END AS FaceVisibleLight,
                       CASE WHEN EXISTS (SELECT 1 FROM EmployeesBioPhoto b WHERE b.idEmployees = e.idEmployees AND b.deletedAt IS NULL) THEN 1 ELSE 0 END AS BioPhoto,
                       CASE WHEN EXISTS (SELECT 1 FROM Palm p WHERE p.idEmployees = e.idEmployees AND p.deletedAt IS NULL) THEN 1 ELSE 0 END AS Palm
                FROM Employees e
                INNER JOIN Department d ON e.idDepartment = d.idDepartment
                WHERE e.deletedAt IS NULL 
                      AND e.enable = 'True'
                      AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)})
                ORDER BY e.number;";

            return GenericRepository.QueryCustom<RegisterEmployeesReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Totals each listed employee's training in the given calendar year. The comma-separated
        /// FROM with join conditions in WHERE acts as inner joins, so employees with no training
        /// that year produce no row. TotalStr treats numberOfHours as minutes: 150 gives 02:30.
        /// </summary>
        public List<TrainingReportViewModel> GetTrainingAccumulatedByYear(List<Guid> idEmployeesList, int year)
        {
            if (idEmployeesList == null || idEmployeesList.Count == 0)
                return new List<TrainingReportViewModel>();

            string sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT e.idEmployees AS IdEmployee, e.number AS Number, e.name AS Name, d.name AS DepName, e.rhEmployeeNumber AS RhEmployeeNumber,
                       RIGHT('0' + CAST(SUM(t.numberOfHours) / 60 AS VARCHAR(10)), 2) + ':' + RIGHT('0' + CAST(SUM(t.numberOfHours) % 60 AS VARCHAR(2)), 2) AS TotalStr
                FROM Training t, Employees e, Department d
                WHERE t.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
                      AND t.idEmployee = e.idEmployees AND e.idDepartment = d.idDepartment
                      AND e.idEmployees IN ({SharedUtils.ListGuidToStringSql(idEmployeesList)}) 
                      AND YEAR(t.dateTraining) = {year}
                GROUP BY e.idEmployees, e.number, e.name, e.idDepartment, d.name, e.rhEmployeeNumber
                ORDER BY e.number;";

            return GenericRepository.QueryCustom<TrainingReportViewModel>(sqlQuery).ToList();
        }

        /// <summary>
        /// Reads the closed flag from the employee's WorkResume row for that day, searching from
        /// midnight up to SharedUtils.GetEndDay of the same date. When there is no row, or the flag
        /// is null, the ?? turns the result into false, meaning the day counts as not locked.
        /// </summary>
        public bool CheckIfDayIsLocked(Guid idEmployees, DateTime date)
        {
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT closed 
                FROM WorkResume 
                WHERE deletedAt IS NULL 
                AND idEmployee = '{idEmployees}' 
                AND date BETWEEN '{SharedUtils.DateTimeToString(date.Date, "yyyy-MM-dd HH:mm:ss")}' 
                AND '{SharedUtils.DateTimeToString(SharedUtils.GetEndDay(date.Date), "yyyy-MM-dd HH:mm:ss")}'";

            return GenericRepository.QueryScalar<bool?>(sqlQuery) ?? false;
        }

        /// <summary>
        /// Same lookup as CheckIfDayIsLocked but reads closedToEmployees, a separate column, so a
        /// day's two lock states are checked independently. A missing row or null value again gives
        /// false.
        /// </summary>
        public bool CheckIfDayIsLockedToEmployees(Guid idEmployees, DateTime date)
        {
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT closedToEmployees 
                FROM WorkResume 
                WHERE deletedAt IS NULL 
                AND idEmployee = '{idEmployees}' 
                AND date BETWEEN '{SharedUtils.DateTimeToString(date.Date, "yyyy-MM-dd HH:mm:ss")}' 
                AND '{SharedUtils.DateTimeToString(SharedUtils.GetEndDay(date.Date), "yyyy-MM-dd HH:mm:ss")}'";

            return GenericRepository.QueryScalar<bool?>(sqlQuery) ?? false;
        }

        /// <summary>
        /// Lists enabled, non-deleted employees with typeOfApproval 0, 3 or 4 that have no pending
        /// task movement (a live row with done = 0). The fixed id in Oids.idEmployee is always
        /// excluded. An empty department list applies no department filter, and Guid.Empty applies
        /// no single-employee filter.
        /// </summary>
        public List<EmployeeDto> GetEmployeesBySectorAvailable(List<Guid> listDepartments, Guid idEmployees)
        {
            var whereClause = string.Empty;
            // Each optional fragment starts with a space and AND, so the fragments chain after the
            // last fixed condition in any combination.
            if (listDepartments != null && listDepartments.Count > 0)
                whereClause += " AND idDepartment IN (" + SharedUtils.ListGuidToStringSql(listDepartments) + ")";
            if (idEmployees != Guid.Empty)
                whereClause += $" AND idEmployees = '{idEmployees}'";

            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM Employees e
                WHERE 
                    deletedAt IS NULL
                    AND idEmployees <> '{Oids.idEmployee}'
                    AND enable = 'True'
                    AND (typeOfApproval = 0 OR typeOfApproval = 3 OR typeOfApproval = 4)
                    AND idEmployees NOT IN (
                        SELECT idEmployees 
                        FROM TaskManagementEmployeesOrMachinesMovements t 
                        WHERE t.deletedAt IS NULL 
                        AND t.idEmployees = e.idEmployees 
                        AND t.done = 0
                    )
                    {whereClause}
                ORDER BY number";

            return GenericRepository.QueryCustom<EmployeeDto>(sqlQuery).ToList();
        }

        /// <summary>
        /// Returns the non-deleted schedule rows for one scale service, matched on its
        /// id_ScalesServices column.
        /// </summary>
        public List<ScaleServiceScheduleDto> GetScaleServiceScheduleListDtoByScaleService(Guid IdScalesServices)
        {
            var sqlQuery = $@"
                SET DATEFORMAT ymd;
                SELECT *
                FROM ScalesServicesSchedules
                WHERE deletedAt IS NULL AND id_ScalesServices = '{IdScalesServices}'";

            return GenericRepository.QueryCustom<ScaleServiceScheduleDto>(sqlQuery).ToList();
        }
    }
}
