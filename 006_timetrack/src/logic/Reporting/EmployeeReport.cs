/*
 * Builds the employee reports: each public method takes employee ids or report rows, plus a date
 * or date range for most, loads data through pLogic.Database or the in-memory
 * pLogic.EmployeeDetails and pLogic.AuxiliarTables lists, and maps it into flat view models for
 * display. Methods that take a range first move startDate to midnight and pass endDate through
 * SharedUtils.GetEndDay, and only then query. Each method that takes a list returns an empty
 * result for null or empty input without touching the database. The class declares no fields, so
 * each result depends only on the arguments and on what pLogic returns, and the methods can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils.ReportViewModel;

namespace time.track.logic.Reporting
{
    public class EmployeeReport : ReportBase
    {
        /// <summary>
        /// Hands logic to ReportBase; every method below reaches data only through the inherited
        /// pLogic.
        /// </summary>
        public EmployeeReport(Logic logic) : base(logic)
        {

        }

        /// <summary>
        /// Produces one row per employee per distinct schedule id found over the range. Each row
        /// carries the schedule's hours, its total break time, its expected work hours and the
        /// number of entries that resolved to that schedule.
        /// </summary>
        public List<EmployeesSchedulesReportViewModel> GetEmployeesSchedulesReport(List<EmployeeReportDto> employeeReportList, DateTime startDate, DateTime endDate)
        {
            // startDate is truncated to midnight and endDate is widened by GetEndDay before any
            // query, so every loader below sees the same bounds.
            startDate = startDate.Date;
            endDate   = SharedUtils.GetEndDay(endDate);

            List<EmployeesSchedulesReportViewModel> reportList = new List<EmployeesSchedulesReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
            {
                return reportList;
            }

            // The id list is built once and reused by every bulk loader, so the database is hit a
            // fixed number of times whatever the employee count.
            List<Guid> idEmployeesList = employeeReportList.Select(x => x.IdEmployees).ToList();

            // These lists hold rows for all selected employees and are passed whole to
            // GetSchedulesDictionary, which receives the employee id to pick its own rows.
            // Absences and vacations are the exception and are filtered per employee in the loop.
            List<EmployeeProfileSchedulesDto> employeeProfileSchedulesListDto = pLogic.Database.GetEmployeeProfileSchedulesListDto(idEmployeesList, startDate, endDate);
            List<ScheduleChangeDto> scheduleChangeListDto = pLogic.Database.GetScheduleChangeListDto(idEmployeesList, startDate, endDate);
            List<ScheduleChangeRequestDto> scheduleChangeRequestDtoList = pLogic.Database.GetScheduleChangeRequestListDto(idEmployeesList, startDate, endDate);
            List<ScaleDto> scaleListDto = pLogic.Database.GetScaleListDto(idEmployeesList, startDate, endDate);
            
            List<EmployeeDto> employeeListDtoAll = pLogic.Database.GetEmployeeListDto(idEmployeesList);
            List<AbsenceWithReasonDto> absenceWithReasonListDtoAll = pLogic.Database.GetAbsencesWithReasonListDto(idEmployeesList, startDate, endDate, null, 0);
            List<VacationDto> vacationListDtoAll = pLogic.Database.GetVacationListDto(idEmployeesList, startDate, endDate, false);
            List<MovementDto> allMovements = pLogic.Database.GetMovementListDto(idEmployeesList, startDate, endDate, true, false);
            List<WorkResumeDto> workResumeListDtoAll = pLogic.Database.GetWorkResumeListDto(idEmployeesList, startDate, endDate);
            List<EmployeeContingentDto> employeeContingesDtoAll = pLogic.Database.GetEmployeeContingentListDto(idEmployeesList);

            // The three Ai lists are loaded per employee set and passed through unchanged to
            // GetSchedulesDictionary.
            List<AiEmployeeAllowedScheduleDto> employeeAiAllowedScheduleList = pLogic.Database.GetAiEmployeeAllowedSchedulesByEmployee(idEmployeesList);
            List<AiEmployeeParameterDto> employeeAiParameterList = pLogic.Database.GetAiEmployeeParametersByEmployee(idEmployeesList);
            List<AiScheduleDto> employeeAiSchedulesList = pLogic.Database.GetAiSchedulesByEmployee(idEmployeesList);

            foreach (EmployeeReportDto employee in employeeReportList)
            {
                // Absences and vacations are narrowed to the current employee here, because the
                // schedule call gets them as per-employee lists. The other lists go in unfiltered.
                List<AbsenceWithReasonDto> absencesList = absenceWithReasonListDtoAll.Where(x => x.Absence.IdEmployees == employee.IdEmployees).ToList();
                List<VacationDto> vacationsList = vacationListDtoAll.Where(x => x.IdEmployees == employee.IdEmployees).ToList();

                // Returns a dictionary whose values are ScheduleDto entries, some of them null.
                // Only the values are used below; the keys are ignored.
                var schedulesDictionary = pLogic.Core.GetSchedulesDictionary(
                    employee.IdEmployees, startDate, endDate, 
                    false, employeeProfileSchedulesListDto, null, allMovements, 
                    scheduleChangeListDto, scaleListDto, 
                    absencesList, vacationsList, scheduleChangeRequestDtoList,
                    employeeAiAllowedScheduleList, employeeAiParameterList,
                    employeeAiSchedulesList, false, null, null
                );

                // Null values are dropped before grouping, so they count toward no row. For
                // example, if 20 entries resolve to schedule A, 5 to schedule B and 3 are null,
                // the employee gets two rows, with effective days "20" and "5".
                var schedulesListGroupBy = schedulesDictionary
                    .Where(entry => entry.Value != null)
                    .Select(entry => entry.Value)
                    .GroupBy(schedule => schedule.IdSchedules);

                foreach (var agroup in schedulesListGroupBy)
                {
                    // The first entry of the group supplies the name, hours and breaks for the
                    // whole group, on the assumption that entries sharing an IdSchedules share
                    // those values.
                    ScheduleDto schedule = agroup.First();
                    
                    // When EmployeeHasSchedule is false, the hour and work-hour columns stay empty
                    // and the name falls back to Resx.WithoutSchedule below. The group still
                    // yields a row with its day count.
                    string scheduleHours = schedule.EmployeeHasSchedule 
                        ? SharedUtils.DateTimeToStringOnlyHourAbbreviated(schedule.EntryHour) + "-" + SharedUtils.DateTimeToStringOnlyHourAbbreviated(schedule.ExitHour) 
                        : String.Empty;

                    string scheduleBreakHours = String.Empty;
                    string scheduleWorkHours = schedule.EmployeeHasSchedule ? SharedUtils.TimeSpanToHourFormat(schedule.TsExpectedWorkHours) : String.Empty;
                    // The effective-days column is the count of non-null entries that share this
                    // schedule id, kept as a string.
                    string scheduleEfectiveDays = agroup.Count().ToString();

                    // Breaks are summed whether or not EmployeeHasSchedule is set. For example,
                    // breaks of 0:30 and 0:15 give a TimeSpan of 0:45, which is passed to
                    // TimeSpanToHourFormat. With no breaks, the column stays empty rather than
                    // showing zero.
                    if (schedule.BreaksList != null && schedule.BreaksList.Count > 0)
                    {
                        TimeSpan tsBreak = TimeSpan.Zero;

                        foreach (BreakDto b in schedule.BreaksList)
                        {
                            tsBreak += b.TsDuration;
                        }

                        scheduleBreakHours = SharedUtils.TimeSpanToHourFormat(tsBreak);
                    }

                    reportList.Add(new EmployeesSchedulesReportViewModel
                    {
                        IdEmployee = employee.IdEmployees,
                        Number = employee.Number,
                        Name = employee.Name,
                        Department = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        ScheduleName = schedule.EmployeeHasSchedule ? schedule.Name : Resx.WithoutSchedule,
                        ScheduleHours = scheduleHours,
                        ScheduleBreakHours = scheduleBreakHours,
                        ScheduleWorkHours = scheduleWorkHours,
                        ScheduleEfectiveDays = scheduleEfectiveDays,
                    });
                }
            }

            return reportList;
        }

        /// <summary>
        /// Turns each record from GetMovementAggregateListDto into one report row. Employee columns
        /// come from the caller's list, and movement type, date, justification and device come from
        /// the record.
        /// </summary>
        public List<EmployeeMovimentsReportViewModel> GetEmployeeMovimentsReport(List<EmployeeReportDto> employeeReportList, DateTime startDate, DateTime endDate)
        {
            startDate = startDate.Date;
            endDate   = SharedUtils.GetEndDay(endDate);

            List<EmployeeMovimentsReportViewModel> resultList = new List<EmployeeMovimentsReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
            {
                return resultList;
            }

            // The lookup both filters records to the requested employees and supplies their
            // display fields. ToDictionary throws ArgumentException if the input repeats an
            // IdEmployees.
            Dictionary<Guid, EmployeeReportDto> employeeLookup = employeeReportList.ToDictionary(
                e => e.IdEmployees,
                e => e
            );

            var aggList = pLogic.Database.GetMovementAggregateListDto(
                employeeReportList.Select(x => x.IdEmployees).ToList(),
                startDate,
                endDate
            );

            foreach (var info in aggList)
            {
                // A record is skipped when it is null, has no Employee, or names an employee
                // outside the lookup. A missing type, movement or device yields an empty string,
                // or the default DateTime for Date, instead of failing.
                if (info?.Employee != null && employeeLookup.TryGetValue(info.Employee.IdEmployees, out var emp))
                {
                    EmployeeMovimentsReportViewModel report = new EmployeeMovimentsReportViewModel
                    {
                        IdEmployee = emp.IdEmployees,
                        Number = emp.Number,
                        Name = emp.Name,
                        DepName = emp.DepartmentName,
                        RhEmployeeNumber = emp.RhEmployeeNumber,
                        MtName = info.MovimentType != null ? info.MovimentType.Name : string.Empty,
                        Date = info.Movement != null ? info.Movement.Date : default,
                        Justification = info.Movement != null ? info.Movement.Justification : string.Empty,
                        DeviceName = info.Device != null ? info.Device.Name : string.Empty
                    };

                    resultList.Add(report);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Filters the in-memory EmployeeList by the given ids, so rows follow EmployeeList order
        /// rather than the order of idEmployeeList. Ids that are absent from EmployeeList are
        /// dropped silently.
        /// </summary>
        public List<EmployeeReportViewModel> GetEmployeeReport(List<Guid> idEmployeeList)
        {
            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return new List<EmployeeReportViewModel>();
            }

            // List.Contains is a linear scan, so the filter costs about employees times ids
            // comparisons. The filter is materialised with ToList before the projection runs.
            return pLogic.EmployeeDetails.EmployeeList
                .Where(x => idEmployeeList.Contains(x.IdEmployees)).ToList()
                .Select(x => new EmployeeReportViewModel
                {
                    IdEmployee       = x.IdEmployees,
                    Number           = x.Number,
                    Name             = x.Name,
                    Department       = x.DepartmentName,
                    RhEmployeeNumber = x.RhEmployeeNumber,
                    DateBirth        = SharedUtils.DateTimeToStringOnlyDate(x.Employee.DateBirthDecrypt),
                    IdentityTicket   = x.Employee.IdentityTicketDecrypt,
                    FiscalNumber     = x.Employee.FiscalNumberDecrypt,
                    SocialSecurity   = x.Employee.SocialSecurityDecrypt,
                    PersonalHousePhone  = x.Employee.PersonalHousePhoneDecrypt,
                }).ToList();
        }

        /// <summary>
        /// Builds the full detail row for each selected employee in EmployeeList order, reading the
        /// Employee object's *Decrypt properties and resolving ids through the auxiliary tables.
        /// </summary>
        public List<EmployeesDetailReportViewModel> GetEmployeesDetailReport(List<Guid> idEmployeeList)
        {
            // resultList is returned only on empty input; otherwise a new list from the query
            // below is returned.
            List<EmployeesDetailReportViewModel> resultList = new List<EmployeesDetailReportViewModel>();

            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return resultList;
            }

            // Age and CompanyWorkYears are measured against DateTime.Now at call time, so the same
            // data can give different values on different days. Gender 0 maps to Resx.Male and any
            // other value to Resx.Female. A null auxiliary table or an unmatched id yields
            // String.Empty through the ?. and ?? chain.
            return pLogic.EmployeeDetails.EmployeeList
                .Where(x => idEmployeeList.Contains(x.IdEmployees)).ToList()
                .Select(x => new EmployeesDetailReportViewModel
                {
                    IdEmployee           = x.IdEmployees,
                    Number               = x.Number,
                    Name                 = x.Name,
                    Department           = x.DepartmentName,
                    RhEmployeeNumber     = x.RhEmployeeNumber,
                    Enable               = x.Employee.Enable,
                    JoinDate             = x.Employee.JoinDateDecrypt,
                    CompanyWorkYears     = SharedUtils.CalculateYearsToDate(x.Employee.JoinDateDecrypt, DateTime.Now),
                    CompanyEmail         = x.Employee.CompanyEmailDecrypt,
                    CompanyPhone         = x.Employee.CompanyPhoneDecrypt,
                    CompanyMobilePhone   = x.Employee.CompanyMobilePhoneDecrypt,
                    Gender               = x.Employee.Gender == 0 ? Resx.Male : Resx.Female,
                    DateBirth            = x.Employee.DateBirthDecrypt,
                    Age                  = SharedUtils.CalculateYearsToDate(x.Employee.DateBirthDecrypt, DateTime.Now),
                    NationalityName      = pLogic.AuxiliarTables.Nationalities?.FirstOrDefault(y => y.IdNationality == x.Employee.Nationality)?.Name ?? String.Empty,
                    Address              = x.Employee.AddressDecrypt,
                    PostalCode           = x.Employee.PostalCodeDecrypt,
                    CityName             = x.CityName,
                    CountryName          = pLogic.AuxiliarTables.Countries?.FirstOrDefault(y => y.IdCountry == x.Employee.Country)?.Name ?? String.Empty,
                    PersonalHousePhone   = x.Employee.PersonalHousePhoneDecrypt,
                    PersonalMobilePhone  = x.Employee.PersonalMobilePhoneDecrypt,
                    PersonalEmail        = x.Employee.PersonalEmailDecrypt,
                    
                    FiscalNumber         = x.Employee.FiscalNumberDecrypt,
                    IdentityTicket       = x.Employee.IdentityTicketDecrypt,
                    IdentityTicketDate   = x.Employee.IdentityTicketDateDecrypt,
                    IdentityTicketCityName = pLogic.AuxiliarTables.Cities?.FirstOrDefault(y => y.IdCity == x.Employee.IdentityTicketCity)?.Name ?? String.Empty,
                    PassportNumber       = x.Employee.PassportNumberDecrypt,
                    PassportCountryName  = pLogic.AuxiliarTables.Countries?.FirstOrDefault(y => y.IdCountry == x.Employee.PassportCountry)?.Name ?? String.Empty,
                    Password             = x.Employee.Password,
                    RfidCard             = String.Empty,
                    FingerPrint          = String.Empty,
                    BloodType            = x.Employee.BloodTypeDecrypt,
                    EmergencyName1       = x.Employee.EmergencyName1Decrypt,
                    EmergencyPhone1      = x.Employee.EmergencyPhone1Decrypt,
                    EmergencyName2       = x.Employee.EmergencyName2Decrypt,
                    EmergencyPhone2      = x.Employee.EmergencyPhone2Decrypt,
                    Notes                = x.Employee.NotesDecrypt,

                }).ToList();
        }

        /// <summary>
        /// Loads the change-history rows, keeps only the current employee's rows when the role flag
        /// demands it, and then labels each row. Each field name gets a localised caption, and Guid
        /// values get readable names where the field refers to an auxiliary table.
        /// </summary>
        public List<EmployeesDataChangedHistoricReportViewModel> GetEmployeesDataChangedHistoricReport()
        {
            List<EmployeesDataChangedHistoricReportViewModel> resultList = pLogic.Database.GetEmployeesDataChanged(true, true, "DESC");

            // A null or empty result returns a fresh empty list, so callers never receive null.
            if (resultList == null || !resultList.Any())
            {
                return new List<EmployeesDataChangedHistoricReportViewModel>();
            }

            // When the role's OnlyIsDataBool is set, only rows whose IdEmployee equals the
            // logged-in employee's id survive.
            if (pLogic.EmployeeDetails.Role.OnlyIsDataBool)
            {
                Guid idEmployee = pLogic.EmployeeDetails.Employee.IdEmployees;
                resultList = resultList.Where(x => x.IdEmployee == idEmployee).ToList();
            }

            // The auxiliary tables are read once before the loop and shared by every row.
            var departments = pLogic.AuxiliarTables.Departments;
            var cities = pLogic.AuxiliarTables.Cities;
            var nationalities = pLogic.AuxiliarTables.Nationalities;
            var academicDegrees = pLogic.AuxiliarTables.AcademicDegrees;

            foreach (var item in resultList)
            {
                // Display values start as the raw values and the caption starts empty. A field
                // name that matches no case is kept unlabelled, with its raw values.
                item.ValueText = item.Value;
                item.OldValueText = item.OldValue;
                item.NameType = String.Empty;

                // Matching is exact and case-sensitive, so the stored field names must use this
                // exact casing to get a caption.
                switch (item.NameField)
                {
                    case "idDepartment":
                        item.NameType = Resx.Department;

                        // A value that is not a Guid, or that is a Guid with no matching
                        // department, keeps its raw text. The new and old values are resolved
                        // independently, so one can resolve while the other stays raw.
                        if (Guid.TryParse(item.Value, out Guid idDepNew))
                            item.ValueText = departments.FirstOrDefault(x => x.IdDepartment == idDepNew)?.Name ?? item.Value;

                        if (Guid.TryParse(item.OldValue, out Guid idDepOld))
                            item.OldValueText = departments.FirstOrDefault(x => x.IdDepartment == idDepOld)?.Name ?? item.OldValue;
                        break;

                    case "dateBirth":        item.NameType = Resx.Birthdate; break;
                    case "gender":           item.NameType = Resx.Gender; break;
                    case "maritalStatus":    item.NameType = Resx.MaritalStatus; break;
                    case "identityTicket":   item.NameType = Resx.IdentityTicket; break;
                    case "identityTicketDate": item.NameType = Resx.DateOfIssue; break;

                    // The city of issue of the identity ticket resolves against the same Cities
                    // table as the address city below.
                    case "identityTicketCity":
                        item.NameType = Resx.LocalEmission;
                        if (Guid.TryParse(item.Value, out Guid idCityNew))
                            item.ValueText = cities.FirstOrDefault(x => x.IdCity == idCityNew)?.Name ?? item.Value;

                        if (Guid.TryParse(item.OldValue, out Guid idCityOld))
                            item.OldValueText = cities.FirstOrDefault(x => x.IdCity == idCityOld)?.Name ?? item.OldValue;
                        break;

                    case "fiscalNumber":     item.NameType = Resx.FiscalNumber; break;
                    case "socialSecurity":   item.NameType = Resx.SocialSecurity; break;
                    case "passportNumber":   item.NameType = Resx.Passport; break;
                    case "dependenceNumber": item.NameType = Resx.DependenceNumber; break;
                    case "numberOfChilds":   item.NameType = Resx.NumberOfChildren; break;

                    case "nationality":
                        item.NameType = Resx.Nationality;
                        if (Guid.TryParse(item.Value, out Guid idNatNew))
                            item.ValueText = nationalities.FirstOrDefault(x => x.IdNationality == idNatNew)?.Name ?? item.Value;

                        if (Guid.TryParse(item.OldValue, out Guid idNatOld))
                            item.OldValueText = nationalities.FirstOrDefault(x => x.IdNationality == idNatOld)?.Name ?? item.OldValue;
                        break;

                    case "idAcademicDegree":
                        item.NameType = Resx.LiteraryAbilities;
                        if (Guid.TryParse(item.Value, out Guid idDegreeNew))
                            item.ValueText = academicDegrees.FirstOrDefault(x => x.IdAcademicDegree == idDegreeNew)?.Name ?? item.Value;

                        if (Guid.TryParse(item.OldValue, out Guid idDegreeOld))
                            item.OldValueText = academicDegrees.FirstOrDefault(x => x.IdAcademicDegree == idDegreeOld)?.Name ?? item.OldValue;
                        break;

                    // The second to fourth account fields reuse the NIB caption with a numeric
                    // suffix; for example, "nib3" becomes Resx.NIB + " 3".
                    case "nib":              item.NameType = Resx.NIB; break;
                    case "nib2":             item.NameType = Resx.NIB + " 2"; break;
                    case "nib3":             item.NameType = Resx.NIB + " 3"; break;
                    case "nib4":             item.NameType = Resx.NIB + " 4"; break;
                    case "address":          item.NameType = Resx.Address; break;
                    case "postalCode":       item.NameType = Resx.PostalCode; break;

                    case "city":
                        item.NameType = Resx.City;
                        if (Guid.TryParse(item.Value, out Guid idCityValueNew))
                            item.ValueText = cities.FirstOrDefault(x => x.IdCity == idCityValueNew)?.Name ?? item.Value;

                        if (Guid.TryParse(item.OldValue, out Guid idCityValueOld))
                            item.OldValueText = cities.FirstOrDefault(x => x.IdCity == idCityValueOld)?.Name ?? item.OldValue;
                        break;

                    case "personalHousePhone":  item.NameType = Resx.PersonalPhone; break;
                    case "personalMobilePhone": item.NameType = Resx.PersonalMobilePhone; break;
                    case "personalEmail":       item.NameType = Resx.PersonalEmail; break;
                    // The two emergency contacts share their captions and are told apart only by
                    // the appended " 1" or " 2".
                    case "emergencyName1":      item.NameType = Resx.EmergencyContactName + " 1"; break;
                    case "emergencyPhone1":     item.NameType = Resx.EmergencyContactNumber + " 1"; break;
                    case "emergencyName2":      item.NameType = Resx.EmergencyContactName + " 2"; break;
                    case "emergencyPhone2":     item.NameType = Resx.EmergencyContactNumber + " 2"; break;
                }
            }

            return resultList;
        }

        /// <summary>
        /// Lists each day's work-resume record for the selected employees, with its Closed flag.
        /// onlyValidatedDays is forwarded to the aggregate query as its last argument, and the
        /// other flags are passed as false.
        /// </summary>
        public List<EmployeesDaysClosedReportViewModel> GetEmployeesDaysClosedReport(List<Guid> idEmployeeList, DateTime startDate, DateTime endDate, bool onlyValidatedDays)
        {
            startDate = startDate.Date;
            endDate = SharedUtils.GetEndDay(endDate);

            List<EmployeesDaysClosedReportViewModel> reportList = new List<EmployeesDaysClosedReportViewModel>();

            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return reportList;
            }

            // The aggregate rows carry the employee, department and work-resume parts, and each
            // row becomes exactly one report row.
            List<WorkResumeAggregateDto> workResumeList = pLogic.Database.GetWorkResumeAggregate(idEmployeeList, startDate, endDate, false, false, false, false, false, onlyValidatedDays);

            // An empty aggregate returns the pre-built empty list; a non-empty one is projected
            // directly.
            if (workResumeList.Count == 0)
            {
                return reportList;
            }

            return workResumeList
                .Select(x => new EmployeesDaysClosedReportViewModel
                {
                    IdEmployee       = x.Employee.IdEmployees,
                    Number           = x.Employee.Number,
                    Name             = x.Employee.Name,
                    Department       = x.Department.Name,
                    RhEmployeeNumber = x.Employee.RhEmployeeNumber,
                    Closed           = x.WorkResume.Closed,
                    Date             = x.WorkResume.Date
                })
                .ToList();
        }

        /// <summary>
        /// Covers every employee in EmployeeList, with no id filter, whose birth month equals
        /// date's month. Day and year are ignored: a date in March matches everyone born in any
        /// March.
        /// </summary>
        public List<BirthdaysReportViewModel> GetBirthdaysReport(DateTime date)
        {
            // DateBirthDecrypt is read once per employee into the tuple, and that value serves
            // both the month filter and the output column.
            return pLogic.EmployeeDetails.EmployeeList
                .Select(e => (EmployeeInfo: e, DateBirth: e.Employee.DateBirthDecrypt)).ToList()
                .Where(e => e.DateBirth.Month == date.Month).ToList()
                .Select(x => new BirthdaysReportViewModel
                {
                    IdEmployee       = x.EmployeeInfo.IdEmployees,
                    Number           = x.EmployeeInfo.Number,
                    Name             = x.EmployeeInfo.Name,
                    DepName          = x.EmployeeInfo.DepartmentName,
                    RhEmployeeNumber = x.EmployeeInfo.RhEmployeeNumber,
                    DateBirth        = x.DateBirth
                }).ToList();
        }

        /// <summary>
        /// Lists the career functions active on date for the given employees, one row per active
        /// function. An employee with two overlapping functions therefore gets two rows, and one
        /// with none gets no row.
        /// </summary>
        public List<CareerFunctionReportViewModel> GetCareerFunctionReport(List<EmployeeReportDto> employeeReportList, DateTime date)
        {
            List<CareerFunctionReportViewModel> reportList = new List<CareerFunctionReportViewModel>();

            if (employeeReportList == null || employeeReportList.Count == 0)
            {
                return reportList;
            }

            // The range test is inclusive at both ends, so a function whose StartDate or EndDate
            // equals date counts as active. The filter is deferred and runs during the foreach
            // below.
            var allCareerFunctions = pLogic.Database.GetEmployeeCareerFunctionListDto(employeeReportList.Select(x => x.IdEmployees).ToList())
                .Where(x => x.StartDate <= date && x.EndDate >= date);

            // A null CareerFunctions table becomes an empty lookup, so names resolve to empty
            // instead of throwing. Duplicate IdCareerFunction values would make ToDictionary
            // throw.
            var careerFunctionsLookup = (pLogic.AuxiliarTables.CareerFunctions ?? new List<CareerFunctionDto>())
                .ToDictionary(
                    cf => cf.IdCareerFunction,
                    cf => cf
                );

            var employeeLookup = employeeReportList.ToDictionary(
                e => e.IdEmployees,
                e => e
            );

            foreach (var cf in allCareerFunctions)
            {
                if (employeeLookup.TryGetValue(cf.IdEmployee, out var emp))
                {
                    // The TryGetValue result is ignored; when the id is unknown, funcName stays
                    // null and the column falls back to string.Empty.
                    careerFunctionsLookup.TryGetValue(cf.IdCareerFunction, out var funcName);

                    CareerFunctionReportViewModel report = new CareerFunctionReportViewModel
                    {
                        IdEmployee = emp.IdEmployees,
                        Number = emp.Number,
                        Name = emp.Name,
                        DepName = emp.DepartmentName,
                        RhEmployeeNumber = emp.RhEmployeeNumber,
                        CareerFunction = funcName?.Name ?? string.Empty,
                        StartDate = cf.StartDate,
                        EndDate = cf.EndDate
                    };

                    reportList.Add(report);
                }
            }

            return reportList;
        }

        /// <summary>
        /// Returns two linked lists: one header per employee holding total meal credits and
        /// discounts, and one detail row for each day without a meal. The two lists are joined by
        /// IdEmployee.
        /// </summary>
        public MealAllowanceReportViewModel GetMealAllowanceReport(List<Guid> idEmployeeList, DateTime startDate, DateTime endDate)
        {
            startDate = startDate.Date;
            endDate   = SharedUtils.GetEndDay(endDate);

            var rtn = new MealAllowanceReportViewModel
            {
                Employees = new List<MealAllowanceEmployeesReportViewModel>(),
                Rows = new List<MealAllowanceRowsReportViewModel>()
            };

            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return rtn;
            }

            List<WorkResumeDto> workResumeList = pLogic.Database.GetWorkResumeListDto(idEmployeeList, startDate, endDate);

            if (workResumeList == null || workResumeList.Count == 0)
            {
                return rtn;
            }

            // Only employees present in EmployeeList can appear; work-resume rows for other ids
            // are skipped in the loop.
            var employeesDict = pLogic.EmployeeDetails.EmployeeList
                .Where(e => idEmployeeList.Contains(e.IdEmployees))
                .ToDictionary(e => e.IdEmployees);

            // A null Schedules table becomes empty, so no row gets a schedule text. Duplicate
            // IdSchedules values would make ToDictionary throw.
            var schedules = pLogic.AuxiliarTables.Schedules ?? new List<ScheduleDto>();

            var schedulesDict = schedules.ToDictionary(s => s.IdSchedules);

            // When FullEffectiveHours is false, extra hours are added to effective hours in each
            // detail row.
            bool parametersFullEffectiveHours = pLogic.Parameters.ParametersDto.FullEffectiveHours;

            // Holds each employee's running (debit, credit) counters, and employeesAdded records
            // which employees already have a header.
            var employeeCreditDebit = new Dictionary<Guid, (int debit, int credit)>();
            var employeesAdded = new HashSet<Guid>();

            // Ordering by employee and then by date keeps each employee's days together and in
            // order, so a row's Discounts is a running count. For example, Meal values 1,0,0,1,0
            // on five days give rows for days 2, 3 and 5 with Discounts "1", "2" and "3", and
            // totals of debit 3 and credit 2.
            foreach (WorkResumeDto row in workResumeList.OrderBy(w => w.IdEmployee).ThenBy(w => w.Date))
            {
                Guid idEmployee = row.IdEmployee;

                if (!employeesDict.TryGetValue(idEmployee, out var employee))
                {
                    continue;
                }

                // The first row seen for an employee creates the header with zero totals and seeds
                // the counters. The real totals are copied in after the loop.
                if (!employeesAdded.Contains(idEmployee))
                {
                    rtn.Employees.Add(new MealAllowanceEmployeesReportViewModel
                    {
                        IdEmployee = idEmployee,
                        Number = employee.Number,
                        Name = employee.Name,
                        DepName = employee.DepartmentName,
                        RhEmployeeNumber = employee.RhEmployeeNumber,
                        TotalDiscounts = 0,
                        TotalCredit = 0
                    });
                    employeeCreditDebit[idEmployee] = (0, 0);
                    employeesAdded.Add(idEmployee);
                }

                var (debit, credit) = employeeCreditDebit[idEmployee];

                // Only Meal == 1 counts as a credit and produces no detail row. Any other value
                // counts as a debit and adds a row.
                if (row.Meal == 1)
                {
                    credit++;
                    employeeCreditDebit[idEmployee] = (debit, credit);
                }
                else
                {
                    debit++;

                    string mealEntry = string.Empty;
                    // The schedule text is filled only when the row's schedule is found and its id
                    // differs from Oids.idSchedules; otherwise it stays empty.
                    if (schedulesDict.TryGetValue(row.IdSchedule, out ScheduleDto schedule) && schedule.IdSchedules != Oids.idSchedules)
                    {
                        mealEntry = "[" + SharedUtils.DateTimeToStringOnlyHourAbbreviated(schedule.EntryHour) + "-" + SharedUtils.DateTimeToStringOnlyHourAbbreviated(schedule.ExitHour) + "]";
                    }

                    // For example, 7:00 effective plus 1:30 extra gives 8:30 when
                    // FullEffectiveHours is false, and 7:00 when it is true.
                    TimeSpan ts = row.EfectiveWorkHoursTimeSpan;

                    if (!parametersFullEffectiveHours)
                    {
                        ts += row.ExtraHoursTimeSpan;
                    }

                    string mealAllowanceEfectiveHours = SharedUtils.TimeSpanToHourFormat(ts);

                    // A mark equal to the minimum date from GetMinimunDate is treated as unset and
                    // shown as an empty string.
                    DateTime minimunDate = SharedUtils.GetMinimunDate();
                    string mealAllowanceM1 = row.M1 == minimunDate ? string.Empty : SharedUtils.DateTimeToStringOnlyHourAbbreviated(row.M1);
                    string mealAllowanceM2 = row.M2 == minimunDate ? string.Empty : SharedUtils.DateTimeToStringOnlyHourAbbreviated(row.M2);
                    string mealAllowanceM3 = row.M3 == minimunDate ? string.Empty : SharedUtils.DateTimeToStringOnlyHourAbbreviated(row.M3);
                    string mealAllowanceM4 = row.M4 == minimunDate ? string.Empty : SharedUtils.DateTimeToStringOnlyHourAbbreviated(row.M4);

                    rtn.Rows.Add(new MealAllowanceRowsReportViewModel
                    {
                        IdEmployee = idEmployee,
                        Date = row.Date,
                        M1 = mealAllowanceM1,
                        M2 = mealAllowanceM2,
                        M3 = mealAllowanceM3,
                        M4 = mealAllowanceM4,
                        Schedule = mealEntry,
                        Effective = mealAllowanceEfectiveHours,
                        Discounts = debit.ToString()
                    });
                    // The deconstructed debit and credit are copies of the tuple, so the updated
                    // pair must be written back for the next row to see it.
                    employeeCreditDebit[idEmployee] = (debit, credit);
                }
            }

            var creditDebitDict = employeeCreditDebit;
            // Every employee with a header also has a counter entry, so each header receives its
            // final totals here.
            foreach (var emp in rtn.Employees)
            {
                if (creditDebitDict.TryGetValue(emp.IdEmployee, out var totals))
                {
                    emp.TotalDiscounts = totals.debit;
                    emp.TotalCredit = totals.credit;
                }
            }

            return rtn;
        }

        /// <summary>
        /// Loads the export rows from the database and then fills in Age and YearsService from the
        /// stored dates.
        /// </summary>
        public List<EmployeesCustomExportReportViewModel> GetEmployeesCustomExportReport(List<Guid> idEmployeeList)
        {
            List<EmployeesCustomExportReportViewModel> resultList = new List<EmployeesCustomExportReportViewModel>();

            if (idEmployeeList == null || idEmployeeList.Count == 0)
            {
                return resultList;
            }

            resultList = pLogic.Database.GetEmployeesCustomExport(idEmployeeList);

            // Calcular idade e anos de serviço
            foreach (EmployeesCustomExportReportViewModel employee in resultList)
            {
                // An exception from either date reads resets both values to 0, even one that was
                // already computed. For example, a valid birth date with an unreadable join date
                // leaves Age at 0.
                try
                {
                    // The raw string is checked first, so an empty birth or join date skips its
                    // calculation and leaves that field at whatever the database load set.
                    if (!string.IsNullOrWhiteSpace(employee.DateBirth))
                    {
                        DateTime dateBirth = employee.DateBirthDecrypt;
                        employee.Age = SharedUtils.CalculateYearsToDate(dateBirth, DateTime.Now);
                    }

                    if (!string.IsNullOrWhiteSpace(employee.JoinDate))
                    {
                        DateTime joinDate = employee.JoinDateDecrypt;
                        // Service years run to the exit date when one is stored, and otherwise to
                        // the current moment.
                        DateTime exitDateValue = !string.IsNullOrWhiteSpace(employee.ExitDate) 
                            ? employee.ExitDateDecrypt 
                            : DateTime.Now;

                        employee.YearsService = SharedUtils.CalculateYearsToDate(joinDate, exitDateValue);
                    }
                }
                catch
                {
                    // Em caso de erro na conversão de datas, manter valores padrão
                    employee.Age = 0;
                    employee.YearsService = 0;
                }
            }

            return resultList;
        }
    }
}
