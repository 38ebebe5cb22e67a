using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using time.track.logic.Dtos;

namespace time.track.logic
{
    public partial class Logic
    {
        /// <summary>
        /// Where the error pages and the access alerts send the user back to.
        /// </summary>
        private const string DefaultHomeUrl = "../Common/DashboardStack.aspx";

        /// <summary>
        /// One row of the Parameters table, by name.
        /// </summary>
        private class ParameterRow
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Loads the company settings (Parameters.ParametersDto and Parameters.Language) from the
        /// Parameters table and the auxiliary tables (AuxiliarTables) the calculation and the pages
        /// look up. A row is matched to the ParameterSettings property of the same name, letter case
        /// aside; settings without a row keep their defaults.
        /// </summary>
        public void LoadParameters(string picturesPath)
        {
            var rows = (Database.GenericRepository.QueryCustom<ParameterRow>(
                            "SELECT name, value FROM Parameters WHERE deletedAt IS NULL") ?? Enumerable.Empty<ParameterRow>())
                       .Where(x => !string.IsNullOrEmpty(x.Name))
                       .ToList();

            var settings = new ParameterSettings();
            foreach (PropertyInfo property in typeof(ParameterSettings).GetProperties().Where(p => p.CanWrite))
            {
                // The last row wins when a name appears more than once.
                var row = rows.LastOrDefault(x => string.Equals(x.Name, property.Name, StringComparison.OrdinalIgnoreCase));
                if (row == null)
                    continue;

                if (property.PropertyType == typeof(bool))
                    property.SetValue(settings, SharedUtils.GetBool(row.Value));
                else if (property.PropertyType == typeof(int))
                    property.SetValue(settings, SharedUtils.GetInt(row.Value));
                else if (property.PropertyType == typeof(string))
                    property.SetValue(settings, row.Value ?? string.Empty);
            }
            Parameters.ParametersDto = settings;

            var languageRow = rows.LastOrDefault(x => string.Equals(x.Name, "language", StringComparison.OrdinalIgnoreCase));
            Parameters.Language = languageRow == null ? 0 : SharedUtils.GetInt(languageRow.Value);

            AuxiliarTables = new AuxiliarTablesDto
            {
                AcademicDegrees = Database.GetAllAcademicDegreeDto(),
                AlertsTypes = Database.GetAllAlertsTypeDto(),
                AlertsEmailTemplates = Database.GetAllAlertsEmailTemplateDto(),
                AptitudeExams = Database.GetAllAptitudeExamDto(),
                Breaks = Database.GetAllBreakDto(),
                CareerFunctions = Database.GetAllCareerFunctionDto(),
                Cities = Database.GetAllCityDto(),
                CloudServiceTypes = Database.GetAllCloudServiceTypeDto(),
                CostCenters = Database.GetAllCostCenterDto(),
                Countries = Database.GetAllCountryDto(),
                Departments = Database.GetAllDepartmentDto(),
                Devices = Database.GetAllDeviceDto(),
                DocumentTypes = Database.GetAllDocumentTypeDto(),
                Employees = Database.GetAllEmployeeDto(),
                EmployeeWorkCities = Database.GetAllEmployeeWorkCityDto(),
                Functions = Database.GetAllFunctionDto(),
                Groups = Database.GetAllGroupDto(),
                Holidays = Database.GetAllHolidayDto(),
                HourPackageReasonConfigurations = Database.GetAllHourPackageReasonConfigurationDto(),
                MaterialRequestOptions = Database.GetAllMaterialRequestOptionDto(),
                MovimentReasons = Database.GetAllMovimentReasonDto(),
                MovimentTypes = Database.GetAllMovimentTypeDto(),
                MovimentDirections = Database.GetAllMovimentDirectionDto(),
                Nationalities = Database.GetAllNationalityDto(),
                NewTypes = Database.GetAllNewTypeDto(),
                Profiles = Database.GetAllProfileDto(),
                Schedules = Database.GetAllScheduleDto(),
                TaskManagements = Database.GetAllTaskManagementDto(),
                Reasons = Database.GetAllReasonDto(),
                Roles = Database.GetAllRoleDto(),
                ScaleRules = Database.GetAllScaleRuleDto(),
                ScalesServices = Database.GetAllScaleServiceDto(),
                TypeExtraHours = Database.GetAllTypeExtraHourDto(),
                Users = Database.GetAllUserDto(),
                Zones = Database.GetAllZoneDto()
            };
        }

        /// <summary>
        /// Loads EmployeeDetails for the user EmployeeDetails already holds (set by the login), or
        /// for the system user (Oids.idUsers) when none is loaded: the user, their employee and
        /// department, their role and its functions. With loadLists, also the lists the pages read:
        /// the employees, departments, cost centres, devices, reasons, scale services, profiles and
        /// schedules the user may see, and the department and cost-centre trees. The licence's
        /// module flags are taken but nothing loaded here depends on them.
        /// </summary>
        public void LoadDetails(bool loadLists, Dictionary<string, bool> modules)
        {
            Guid idUsers = EmployeeDetails?.User?.IdUsers ?? Oids.idUsers;

            UserDto user = Database.GetUserDto(idUsers);
            EmployeeDetailsDto details = Database.GetEmployeeDetailsDto(user.IdEmployees) ?? new EmployeeDetailsDto();
            details.User = user;
            details.Role = Database.GetRoleByUserDto(idUsers);
            details.FunctionList = details.Role != null ? Database.GetFunctionListDto(details.Role.IdRoles) : new List<FunctionDto>();
            details.HeaderName = user.Name;
            details.HomeUrl = DefaultHomeUrl;
            details.StartDateFilters = DateTime.Now.Date;
            details.EndDateFilters = DateTime.Now.Date;

            EmployeeDetails = details;

            if (!loadLists)
                return;

            bool isAdmin = details.Role?.IsAdmin ?? false;
            bool onlyIsData = details.Role?.OnlyIsDataBool ?? false;
            Guid idEmployees = details.Employee?.IdEmployees ?? user.IdEmployees;

            details.EmployeeList = Database.GetEmployeeListDtoByUser(idUsers, isAdmin, onlyIsData, idEmployees);
            details.DepartmentList = Database.GetDepartmentListDtoByUser(idUsers, isAdmin);
            details.CostCenterList = Database.GetCostCenterListDtoByUser(idUsers, isAdmin);
            details.DeviceList = Database.GetDeviceListDtoByUser(idUsers, isAdmin);
            details.ReasonList = isAdmin || user.AllReasonsAvailable ? Database.GetAllReasonDto() : Database.GetReasonListDtoByUser(idUsers);
            details.ScaleServiceList = isAdmin || user.AllScalesAvailable ? Database.GetAllScaleServiceDto() : Database.GetScaleServiceListDtoByUser(idUsers);

            // An empty department list means no department filter, which is what an admin gets.
            List<Guid> idDepartmentList = isAdmin ? new List<Guid>() : details.DepartmentList.Select(x => x.IdDepartment).ToList();
            details.ProfileList = Database.GetProfileListDtos(idDepartmentList);
            details.ScheduleList = Database.GetScheduleListDtos(idDepartmentList);

            details.TreeEmployeesSelectedList = new List<TreeDto>();
            (details.TreeDepartmentsList, details.TreeDepartmentsEmployeesList) = Utils.GetDepartmentsEmployeesTree(this);
            (details.TreeCostCenterList, details.TreeCostCenterTasksList) = Utils.GetCostCenterTask(this);
        }
    }
}
