/*
 * Collects one employee with the records tied to them: department, city, profile, user and role.
 * It also holds thirty binding lists of related rows, such as contracts, contingents, salaries,
 * documents, cards and AI schedule settings. Flat read-only properties such as Name or
 * DepartmentName read through to those records. The binding lists and EmployeeParameters start out
 * created, but the single records and the five User lists at the end start null and must be
 * assigned before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class EmployeeAggregateDto {
        public bool EmployeeMine { get; set; }
        public bool IsNew { get; set; }
        /// <summary>
        /// This starts as a new EmployeeParameterSettings, so it is non-null on a fresh instance,
        /// unlike the same member on EmployeeRecalcDto.
        /// </summary>
        public EmployeeParameterSettings EmployeeParameters { get; set; } = new EmployeeParameterSettings();


        /// <summary>
        /// This is the only forwarder guarded against a missing Employee. When Employee is null, ?.
        /// yields null and Guid.Empty is returned; otherwise the employee's own id is returned.
        /// </summary>
        public Guid IdEmployees {
            get { return this.Employee?.IdEmployees == null ? Guid.Empty : this.Employee.IdEmployees; }
        }

        /// <summary>
        /// These forward to Employee with no null check, so reading any of them before Employee is
        /// assigned throws NullReferenceException.
        /// </summary>
        public int Number => this.Employee.Number;
        public string Name => this.Employee.Name;
        public string Initials => this.Employee.Initials;
        public string RhEmployeeNumber => this.Employee.RhEmployeeNumber;
        public string CompanyMobilePhoneDecrypt => this.Employee.CompanyMobilePhoneDecrypt;
        public string CompanyPhoneDecrypt => this.Employee.CompanyPhoneDecrypt;
        public string CompanyEmailDecrypt => this.Employee.CompanyEmailDecrypt;
        public string PhotoUrl => this.Employee.PhotoUrl;


        /// <summary>
        /// The related records have no default and stay null until assigned.
        /// </summary>
        public EmployeeDto Employee { get; set; }
        public DepartmentDto Department { get; set; }
        public CityDto City { get; set; }
        public ProfileDto Profile { get; set; }
        public UserDto User { get; set; }
        public RoleDto Role { get; set; }

        /// <summary>
        /// DepartmentName, CityName and ProfileName reach into their record directly, so each
        /// throws when Department, City or Profile is null.
        /// </summary>
        public string DepartmentName => this.Department.Name;

        public string CityName => this.City.Name;

        public string ProfileName => this.Profile.Name;

        /// <summary>
        /// Each BindingList starts empty on construction and raises ListChanged when items are
        /// added or removed, which lets bound UI controls refresh.
        /// </summary>
        public BindingList<EmployeeContractDto> EmployeeContractList { get; set; } = new BindingList<EmployeeContractDto>();

        public BindingList<EmployeeContingentDto> EmployeeContingentList { get; set; } = new BindingList<EmployeeContingentDto>();

        public BindingList<EmployeeContingentValueDto> EmployeeContingentValueList { get; set; } = new BindingList<EmployeeContingentValueDto>();

        public BindingList<EmployeeTypeExtraHourDto> EmployeeTypeExtraHourList { get; set; } = new BindingList<EmployeeTypeExtraHourDto>();

        public BindingList<EmployeeWorkCityDto> EmployeeWorkCityList { get; set; } = new BindingList<EmployeeWorkCityDto>();

        public BindingList<EmployeeSuperiorDto> EmployeeSuperiorList { get; set; } = new BindingList<EmployeeSuperiorDto>();

        public BindingList<VacationResumeDto> VacationResumeList { get; set; } = new BindingList<VacationResumeDto>();

        public BindingList<EmployeeNotAllowVacationDto> EmployeeNotAllowVacationList { get; set; } = new BindingList<EmployeeNotAllowVacationDto>();

        /// <summary>
        /// The target-typed new() creates the same empty BindingList as the explicit forms around
        /// it.
        /// </summary>
        public BindingList<EmployeeProfileDto> EmployeeProfileList { get; set; } = new();

        public BindingList<EmployeeScaleServiceDto> EmployeeScaleServiceList { get; set; } = new BindingList<EmployeeScaleServiceDto>();

        public BindingList<HourPackageDto> HourPackageList { get; set; } = new BindingList<HourPackageDto>();

        public BindingList<HourPackageManualAdjustmentDto> HourPackageManualAdjustmentList { get; set; } = new BindingList<HourPackageManualAdjustmentDto>();

        public BindingList<EmployeeAutomaticInOutDto> EmployeeAutomaticInOutList { get; set; } = new BindingList<EmployeeAutomaticInOutDto>();

        public BindingList<EmployeeZoneDto> EmployeeZoneList { get; set; } = new BindingList<EmployeeZoneDto>();

        public BindingList<EmployeeTaskManagementDto> EmployeeTaskManagementList { get; set; } = new BindingList<EmployeeTaskManagementDto>();

        public BindingList<EmployeeDocumentTypeDto> EmployeeDocumentTypeList { get; set; } = new BindingList<EmployeeDocumentTypeDto>();

        public BindingList<EmployeeSalaryDto> EmployeeSalaryList { get; set; } = new BindingList<EmployeeSalaryDto>();

        public BindingList<DocumentDto> DocumentList { get; set; } = new BindingList<DocumentDto>();

        public BindingList<AptitudeExamEmployeeDto> AptitudeExamEmployeeList { get; set; } = new BindingList<AptitudeExamEmployeeDto>();

        public BindingList<EmployeeCareerFunctionDto> EmployeeCareerFunctionList { get; set; } = new BindingList<EmployeeCareerFunctionDto>();

        public BindingList<EmployeeOperationalSkillDto> EmployeeOperationalSkillList { get; set; } = new BindingList<EmployeeOperationalSkillDto>();

        public BindingList<EmployeeSkillDto> EmployeeSkillList { get; set; } = new BindingList<EmployeeSkillDto>();

        public BindingList<TrainingDto> TrainingList { get; set; } = new BindingList<TrainingDto>();

        public BindingList<RfidCardDto> RfidCardList { get; set; } = new BindingList<RfidCardDto>();

        public BindingList<EmployeeQRCodeDto> EmployeeQRCodeList { get; set; } = new BindingList<EmployeeQRCodeDto>();

        public BindingList<PlateDto> PlateList { get; set; } = new BindingList<PlateDto>();

        public BindingList<TagDto> TagList { get; set; } = new BindingList<TagDto>();

        public BindingList<GroupDto> GroupList { get; set; } = new BindingList<GroupDto>();

        public BindingList<AiEmployeeAllowedScheduleDto> AiEmployeeAllowedScheduleList { get; set; } = new BindingList<AiEmployeeAllowedScheduleDto>();

        public BindingList<AiEmployeeParameterDto> AiEmployeeParameterList { get; set; } = new BindingList<AiEmployeeParameterDto>();

        /// <summary>
        /// The User lists are plain List instances with no initializer, so they are null until
        /// assigned, unlike the binding lists above.
        /// </summary>
        public List<DepartmentDto> UserDepartmentList { get; set; }

        public List<ReasonDto> UserReasonList { get; set; }

        public List<SectorDto> UserSectorList { get; set; }

        public List<ScaleServiceDto> UserScaleServiceList { get; set; }

        public List<DeviceDto> UserDeviceList { get; set; }

    }
}
