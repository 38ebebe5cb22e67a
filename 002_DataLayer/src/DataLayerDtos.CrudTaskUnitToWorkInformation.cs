/*
 * Gives each time-tracking DTO type in this part of DataLayerDtos a matching set of list,
 * get-by-id, insert, update and delete methods, each built around one call into GenericRepository
 * parameterized by that DTO type. Listings copy the repository's result into a new List, and two
 * of them pass a string argument to GetAll. Insert, update and delete return the repository's bool
 * unchanged. Update methods first set UpdatedAt to local DateTime.Now on the passed dto and only
 * then save it, while insert and delete set no timestamp. Apart from GenericRepository the methods
 * share no state and do not call one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer.Repositories;
using DataLayer;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        #region TaskManagementUnit

        /// <summary>
        /// ToList runs the repository's sequence to the end during this call and returns a new
        /// List, so later changes to that list alter nothing stored; if GetAll returned null,
        /// ToList would throw ArgumentNullException.
        /// </summary>
        public List<TaskManagementUnitDto> GetAllTaskManagementUnitDto()
        {
            return GenericRepository.GetAll<TaskManagementUnitDto>().ToList();
        }

        /// <summary>
        /// Returns exactly what GenericRepository.Get yields for the id; nothing here checks
        /// whether a record was found, so a caller must handle whatever the repository returns for
        /// an unknown id.
        /// </summary>
        public TaskManagementUnitDto GetTaskManagementUnitDto(Guid id)
        {
            return GenericRepository.Get<TaskManagementUnitDto>(id);
        }

        /// <summary>
        /// The dto is inserted as the caller built it: no id, creation time or UpdatedAt is
        /// assigned here, so any of these must be set beforehand; the bool is the repository's own
        /// result.
        /// </summary>
        public bool AddTaskManagementUnitDto(TaskManagementUnitDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// The stamp is written before Update runs and is kept even when Update returns false, so
        /// after a failed save the dto already shows the new time; a null dto throws
        /// NullReferenceException on the assignment, before the repository is reached.
        /// </summary>
        public bool UpdateTaskManagementUnitDto(TaskManagementUnitDto dto)
        {
            // DateTime.Now is the host's local time, so stamps from machines in different time
            // zones differ: a save at 10:00 UTC is stamped 12:00 on a UTC+2 host and 10:00 on a
            // UTC host.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Only the type and id reach the repository and no field is stamped; the bool reports the
        /// repository's outcome for that id.
        /// </summary>
        public bool DeleteTaskManagementUnitDto(Guid id)
        {
            return GenericRepository.Delete<TaskManagementUnitDto>(id);
        }

        #endregion

        #region TeleworkPicture

        /// <summary>
        /// Like every listing except those for Training and VacationConfiguration, this calls
        /// GetAll with no argument.
        /// </summary>
        public List<TeleworkPictureDto> GetAllTeleworkPictureDto()
        {
            return GenericRepository.GetAll<TeleworkPictureDto>().ToList();
        }

        /// <summary>
        /// Get, GetAll and Delete name the DTO type explicitly because they receive only an id or
        /// nothing from which the type could be inferred.
        /// </summary>
        public TeleworkPictureDto GetTeleworkPictureDto(Guid id)
        {
            return GenericRepository.Get<TeleworkPictureDto>(id);
        }

        /// <summary>
        /// Insert and Update get the dto alone, so the repository member that is bound is chosen at
        /// compile time from the static type TeleworkPictureDto.
        /// </summary>
        public bool AddTeleworkPictureDto(TeleworkPictureDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTeleworkPictureDto(TeleworkPictureDto dto)
        {
            // Each call overwrites UpdatedAt, so saving the same dto at 09:00 and again at 09:05
            // leaves 09:05 on it.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTeleworkPictureDto(Guid id)
        {
            return GenericRepository.Delete<TeleworkPictureDto>(id);
        }

        #endregion

        #region TrackingRequest

        /// <summary>
        /// Every call asks the repository again and builds a separate list, so two calls return two
        /// distinct List objects even when nothing stored has changed.
        /// </summary>
        public List<TrackingRequestDto> GetAllTrackingRequestDto()
        {
            return GenericRepository.GetAll<TrackingRequestDto>().ToList();
        }

        public TrackingRequestDto GetTrackingRequestDto(Guid id)
        {
            return GenericRepository.Get<TrackingRequestDto>(id);
        }

        public bool AddTrackingRequestDto(TrackingRequestDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// A caller that needs the previous UpdatedAt, for example to show when the request last
        /// changed, must read it before calling, because this method replaces it on the passed dto.
        /// </summary>
        public bool UpdateTrackingRequestDto(TrackingRequestDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTrackingRequestDto(Guid id)
        {
            return GenericRepository.Delete<TrackingRequestDto>(id);
        }

        #endregion

        #region Training

        public List<TrainingDto> GetAllTrainingDto()
        {
            // Passes the string "name" to GetAll, one of only two listings here with an argument;
            // the literal is handed over as written, so a misspelling is not caught by the
            // compiler and its effect depends on GenericRepository.
            return GenericRepository.GetAll<TrainingDto>("name").ToList();
        }

        public TrainingDto GetTrainingDto(Guid id)
        {
            return GenericRepository.Get<TrainingDto>(id);
        }

        public bool AddTrainingDto(TrainingDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// The stamp is set even for a TrainingDto that was never inserted; whether updating an
        /// unknown record fails shows only in the returned bool.
        /// </summary>
        public bool UpdateTrainingDto(TrainingDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTrainingDto(Guid id)
        {
            return GenericRepository.Delete<TrainingDto>(id);
        }

        #endregion

        #region TypeExtraHourByCountry

        public List<TypeExtraHourByCountryDto> GetAllTypeExtraHourByCountryDto()
        {
            // No sorting or filtering is applied here, so the list holds every record the
            // repository returns for this type, in the order it yields them.
            return GenericRepository.GetAll<TypeExtraHourByCountryDto>().ToList();
        }

        public TypeExtraHourByCountryDto GetTypeExtraHourByCountryDto(Guid id)
        {
            return GenericRepository.Get<TypeExtraHourByCountryDto>(id);
        }

        public bool AddTypeExtraHourByCountryDto(TypeExtraHourByCountryDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTypeExtraHourByCountryDto(TypeExtraHourByCountryDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTypeExtraHourByCountryDto(Guid id)
        {
            return GenericRepository.Delete<TypeExtraHourByCountryDto>(id);
        }

        #endregion

        #region TypeExtraHour

        public List<TypeExtraHourDto> GetAllTypeExtraHourDto()
        {
            // Returning a List rather than a lazy sequence lets callers use Count and indexing
            // repeatedly without another repository query.
            return GenericRepository.GetAll<TypeExtraHourDto>().ToList();
        }

        public TypeExtraHourDto GetTypeExtraHourDto(Guid id)
        {
            return GenericRepository.Get<TypeExtraHourDto>(id);
        }

        public bool AddTypeExtraHourDto(TypeExtraHourDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTypeExtraHourDto(TypeExtraHourDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTypeExtraHourDto(Guid id)
        {
            return GenericRepository.Delete<TypeExtraHourDto>(id);
        }

        #endregion

        #region TypeHourPackageReal

        public List<TypeHourPackageRealDto> GetAllTypeHourPackageRealDto()
        {
            return GenericRepository.GetAll<TypeHourPackageRealDto>().ToList();
        }

        public TypeHourPackageRealDto GetTypeHourPackageRealDto(Guid id)
        {
            // Guid is a value type, so id can never be null and this method has no null case of
            // its own.
            return GenericRepository.Get<TypeHourPackageRealDto>(id);
        }

        public bool AddTypeHourPackageRealDto(TypeHourPackageRealDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTypeHourPackageRealDto(TypeHourPackageRealDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTypeHourPackageRealDto(Guid id)
        {
            return GenericRepository.Delete<TypeHourPackageRealDto>(id);
        }

        #endregion

        #region UserCostCenter

        public List<UserCostCenterDto> GetAllUserCostCenterDto()
        {
            return GenericRepository.GetAll<UserCostCenterDto>().ToList();
        }

        public UserCostCenterDto GetUserCostCenterDto(Guid id)
        {
            return GenericRepository.Get<UserCostCenterDto>(id);
        }

        public bool AddUserCostCenterDto(UserCostCenterDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Nothing runs between the stamp and the save, so the UpdatedAt sent is the time of this
        /// call, not the time the caller changed the dto's fields.
        /// </summary>
        public bool UpdateUserCostCenterDto(UserCostCenterDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserCostCenterDto(Guid id)
        {
            // Delete is keyed by type as well as id, so the same Guid given to another Delete
            // method here targets that other type's records instead.
            return GenericRepository.Delete<UserCostCenterDto>(id);
        }

        #endregion

        #region UserDepartment

        public List<UserDepartmentDto> GetAllUserDepartmentDto()
        {
            return GenericRepository.GetAll<UserDepartmentDto>().ToList();
        }

        public UserDepartmentDto GetUserDepartmentDto(Guid id)
        {
            return GenericRepository.Get<UserDepartmentDto>(id);
        }

        public bool AddUserDepartmentDto(UserDepartmentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserDepartmentDto(UserDepartmentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserDepartmentDto(Guid id)
        {
            return GenericRepository.Delete<UserDepartmentDto>(id);
        }

        #endregion

        #region UserDevice

        public List<UserDeviceDto> GetAllUserDeviceDto()
        {
            return GenericRepository.GetAll<UserDeviceDto>().ToList();
        }

        public UserDeviceDto GetUserDeviceDto(Guid id)
        {
            return GenericRepository.Get<UserDeviceDto>(id);
        }

        public bool AddUserDeviceDto(UserDeviceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserDeviceDto(UserDeviceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserDeviceDto(Guid id)
        {
            return GenericRepository.Delete<UserDeviceDto>(id);
        }

        #endregion

        #region User

        public List<UserDto> GetAllUserDto()
        {
            return GenericRepository.GetAll<UserDto>().ToList();
        }

        public UserDto GetUserDto(Guid id)
        {
            return GenericRepository.Get<UserDto>(id);
        }

        public bool AddUserDto(UserDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// No user-specific check is made before saving; every field of the dto goes to the
        /// repository as the caller set it, with only UpdatedAt replaced.
        /// </summary>
        public bool UpdateUserDto(UserDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserDto(Guid id)
        {
            return GenericRepository.Delete<UserDto>(id);
        }

        #endregion

        #region UserFunction

        public List<UserFunctionDto> GetAllUserFunctionDto()
        {
            return GenericRepository.GetAll<UserFunctionDto>().ToList();
        }

        public UserFunctionDto GetUserFunctionDto(Guid id)
        {
            return GenericRepository.Get<UserFunctionDto>(id);
        }

        public bool AddUserFunctionDto(UserFunctionDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserFunctionDto(UserFunctionDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserFunctionDto(Guid id)
        {
            return GenericRepository.Delete<UserFunctionDto>(id);
        }

        #endregion

        #region UserInDevice

        public List<UserInDeviceDto> GetAllUserInDeviceDto()
        {
            return GenericRepository.GetAll<UserInDeviceDto>().ToList();
        }

        public UserInDeviceDto GetUserInDeviceDto(Guid id)
        {
            return GenericRepository.Get<UserInDeviceDto>(id);
        }

        public bool AddUserInDeviceDto(UserInDeviceDto dto)
        {
            // A second insert of the same dto is not detected here; the repository's bool is the
            // only signal of whether that Insert was accepted.
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserInDeviceDto(UserInDeviceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserInDeviceDto(Guid id)
        {
            return GenericRepository.Delete<UserInDeviceDto>(id);
        }

        #endregion

        #region UserReason

        public List<UserReasonDto> GetAllUserReasonDto()
        {
            return GenericRepository.GetAll<UserReasonDto>().ToList();
        }

        public UserReasonDto GetUserReasonDto(Guid id)
        {
            return GenericRepository.Get<UserReasonDto>(id);
        }

        public bool AddUserReasonDto(UserReasonDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserReasonDto(UserReasonDto dto)
        {
            // Two updates in quick succession can read the same DateTime.Now value, so equal
            // UpdatedAt stamps are possible and this field alone cannot order such saves.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserReasonDto(Guid id)
        {
            return GenericRepository.Delete<UserReasonDto>(id);
        }

        #endregion

        #region UserRole

        public List<UserRoleDto> GetAllUserRoleDto()
        {
            return GenericRepository.GetAll<UserRoleDto>().ToList();
        }

        public UserRoleDto GetUserRoleDto(Guid id)
        {
            return GenericRepository.Get<UserRoleDto>(id);
        }

        public bool AddUserRoleDto(UserRoleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserRoleDto(UserRoleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserRoleDto(Guid id)
        {
            return GenericRepository.Delete<UserRoleDto>(id);
        }

        #endregion

        #region UserScale

        public List<UserScaleDto> GetAllUserScaleDto()
        {
            // The whole set is loaded at once, so for a large table the full list stays in memory
            // until the caller lets it go.
            return GenericRepository.GetAll<UserScaleDto>().ToList();
        }

        public UserScaleDto GetUserScaleDto(Guid id)
        {
            return GenericRepository.Get<UserScaleDto>(id);
        }

        public bool AddUserScaleDto(UserScaleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserScaleDto(UserScaleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserScaleDto(Guid id)
        {
            return GenericRepository.Delete<UserScaleDto>(id);
        }

        #endregion

        #region UserSector

        public List<UserSectorDto> GetAllUserSectorDto()
        {
            return GenericRepository.GetAll<UserSectorDto>().ToList();
        }

        public UserSectorDto GetUserSectorDto(Guid id)
        {
            return GenericRepository.Get<UserSectorDto>(id);
        }

        public bool AddUserSectorDto(UserSectorDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserSectorDto(UserSectorDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserSectorDto(Guid id)
        {
            return GenericRepository.Delete<UserSectorDto>(id);
        }

        #endregion

        #region UserVerificationCode

        public List<UserVerificationCodeDto> GetAllUserVerificationCodeDto()
        {
            // Every stored record of this type is returned; no filter is applied in this method.
            return GenericRepository.GetAll<UserVerificationCodeDto>().ToList();
        }

        public UserVerificationCodeDto GetUserVerificationCodeDto(Guid id)
        {
            return GenericRepository.Get<UserVerificationCodeDto>(id);
        }

        public bool AddUserVerificationCodeDto(UserVerificationCodeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateUserVerificationCodeDto(UserVerificationCodeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteUserVerificationCodeDto(Guid id)
        {
            return GenericRepository.Delete<UserVerificationCodeDto>(id);
        }

        #endregion

        #region VacationConfiguration

        public List<VacationConfigurationDto> GetAllVacationConfigurationDto()
        {
            // "firstYear" is the second listing argument; like "name" for Training it is a literal
            // passed verbatim, so changing it changes only what GenericRepository receives.
            return GenericRepository.GetAll<VacationConfigurationDto>("firstYear").ToList();
        }

        public VacationConfigurationDto GetVacationConfigurationDto(Guid id)
        {
            return GenericRepository.Get<VacationConfigurationDto>(id);
        }

        public bool AddVacationConfigurationDto(VacationConfigurationDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateVacationConfigurationDto(VacationConfigurationDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteVacationConfigurationDto(Guid id)
        {
            return GenericRepository.Delete<VacationConfigurationDto>(id);
        }

        #endregion

        #region Vacation

        public List<VacationDto> GetAllVacationDto()
        {
            return GenericRepository.GetAll<VacationDto>().ToList();
        }

        public VacationDto GetVacationDto(Guid id)
        {
            return GenericRepository.Get<VacationDto>(id);
        }

        public bool AddVacationDto(VacationDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateVacationDto(VacationDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteVacationDto(Guid id)
        {
            return GenericRepository.Delete<VacationDto>(id);
        }

        #endregion

        #region VacationResume

        public List<VacationResumeDto> GetAllVacationResumeDto()
        {
            return GenericRepository.GetAll<VacationResumeDto>().ToList();
        }

        public VacationResumeDto GetVacationResumeDto(Guid id)
        {
            return GenericRepository.Get<VacationResumeDto>(id);
        }

        public bool AddVacationResumeDto(VacationResumeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateVacationResumeDto(VacationResumeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteVacationResumeDto(Guid id)
        {
            return GenericRepository.Delete<VacationResumeDto>(id);
        }

        #endregion

        #region WarningDepartment

        public List<WarningDepartmentDto> GetAllWarningDepartmentDto()
        {
            return GenericRepository.GetAll<WarningDepartmentDto>().ToList();
        }

        public WarningDepartmentDto GetWarningDepartmentDto(Guid id)
        {
            return GenericRepository.Get<WarningDepartmentDto>(id);
        }

        public bool AddWarningDepartmentDto(WarningDepartmentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateWarningDepartmentDto(WarningDepartmentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteWarningDepartmentDto(Guid id)
        {
            return GenericRepository.Delete<WarningDepartmentDto>(id);
        }

        #endregion

        #region WarningDocument

        public List<WarningDocumentDto> GetAllWarningDocumentDto()
        {
            return GenericRepository.GetAll<WarningDocumentDto>().ToList();
        }

        public WarningDocumentDto GetWarningDocumentDto(Guid id)
        {
            return GenericRepository.Get<WarningDocumentDto>(id);
        }

        public bool AddWarningDocumentDto(WarningDocumentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateWarningDocumentDto(WarningDocumentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteWarningDocumentDto(Guid id)
        {
            // Only the WarningDocumentDto record with this id is passed to Delete; no
            // WarningDocumentEmployee or other related records are touched by this method.
            return GenericRepository.Delete<WarningDocumentDto>(id);
        }

        #endregion

        #region WarningDocumentEmployee

        public List<WarningDocumentEmployeeDto> GetAllWarningDocumentEmployeeDto()
        {
            return GenericRepository.GetAll<WarningDocumentEmployeeDto>().ToList();
        }

        public WarningDocumentEmployeeDto GetWarningDocumentEmployeeDto(Guid id)
        {
            return GenericRepository.Get<WarningDocumentEmployeeDto>(id);
        }

        public bool AddWarningDocumentEmployeeDto(WarningDocumentEmployeeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateWarningDocumentEmployeeDto(WarningDocumentEmployeeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteWarningDocumentEmployeeDto(Guid id)
        {
            return GenericRepository.Delete<WarningDocumentEmployeeDto>(id);
        }

        #endregion

        #region Warning

        public List<WarningDto> GetAllWarningDto()
        {
            return GenericRepository.GetAll<WarningDto>().ToList();
        }

        public WarningDto GetWarningDto(Guid id)
        {
            return GenericRepository.Get<WarningDto>(id);
        }

        public bool AddWarningDto(WarningDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateWarningDto(WarningDto dto)
        {
            // Only Get and Delete receive a Guid; Insert and Update pass the whole dto and take no
            // separate id here.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteWarningDto(Guid id)
        {
            return GenericRepository.Delete<WarningDto>(id);
        }

        #endregion

        #region WorkInformation

        public List<WorkInformationDto> GetAllWorkInformationDto()
        {
            return GenericRepository.GetAll<WorkInformationDto>().ToList();
        }

        public WorkInformationDto GetWorkInformationDto(Guid id)
        {
            return GenericRepository.Get<WorkInformationDto>(id);
        }

        public bool AddWorkInformationDto(WorkInformationDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateWorkInformationDto(WorkInformationDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            // No exception handling is done here, so an exception thrown by the repository reaches
            // the caller unchanged, and the bool is the sole result otherwise.
            return GenericRepository.Update(dto);
        }

        public bool DeleteWorkInformationDto(Guid id)
        {
            return GenericRepository.Delete<WorkInformationDto>(id);
        }

        #endregion

        #region WorkResume

        public List<WorkResumeDto> GetAllWorkResumeDto()
        {
            // This region offers only the listing, so WorkResume records are read here but not
            // inserted, updated or deleted.
            return GenericRepository.GetAll<WorkResumeDto>().ToList();
        }

        #endregion

    }
}
