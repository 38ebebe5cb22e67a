/*
 * Gives the rest of the program typed create, read, update and delete calls for the employee,
 * exception, biometric, function, group, holiday and hour-package DTO types by forwarding each
 * call to the static GenericRepository with the DTO type as its generic argument. Each type gets
 * the same five wrappers: a read of all rows that is turned into a List, a read of one row by
 * Guid, an insert, an update that first stamps UpdatedAt, and a delete by Guid. The class holds no
 * state of its own, so these methods need no call order; every result, success flag or exception
 * comes from the repository. Only the Function, Group and Holiday list reads pass extra arguments
 * to GetAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using DataLayer.Repositories;

namespace DataLayer{
	public partial class DataLayerDtos
	{

		

		
		#region DtosMethods
		/// <summary>
		/// Deletes by primary key alone, so the caller needs only the Guid and not a loaded DTO.
		/// The bool comes unchanged from GenericRepository.Delete, and this layer adds no check of
		/// its own on whether the row existed.
		/// </summary>
		public bool DeleteEmployeeRfidCardDto(Guid id){
			return GenericRepository.Delete<EmployeeRfidCardDto>(id);
		}
		
		/// <summary>
		/// ToList runs the repository's enumerable at once, inside this call. The caller gets a
		/// List it can index, count and change without running the repository query again.
		/// </summary>
		public List<EmployeeSalaryDto> GetAllEmployeeSalaryDto()
		{
			return GenericRepository.GetAll<EmployeeSalaryDto>().ToList();
		}

		/// <summary>
		/// Whatever GenericRepository.Get returns for an unknown id reaches the caller unchanged,
		/// because nothing here checks or converts the result.
		/// </summary>
		public EmployeeSalaryDto GetEmployeeSalaryDto(Guid id){
			return GenericRepository.Get<EmployeeSalaryDto>(id);
		}
		
		/// <summary>
		/// Insert gets the DTO exactly as the caller built it. Unlike the update path, no timestamp
		/// or other field is set here, so any value the insert needs must already be on the object.
		/// </summary>
		public bool AddEmployeeSalaryDto(EmployeeSalaryDto dto)
		{
			return GenericRepository.Insert<EmployeeSalaryDto>(dto);
		}
		
		/// <summary>
		/// Every Update wrapper in this file follows the same order: it stamps the caller's DTO
		/// first and then calls GenericRepository.Update. A null dto therefore throws
		/// NullReferenceException on the assignment before the repository is ever reached.
		/// </summary>
		public bool UpdateEmployeeSalaryDto(EmployeeSalaryDto dto)
		{
			// DateTime.Now is local machine time, not UTC. The stamp is written onto the caller's
			// own object, so the DTO keeps the new value even if Update then returns false.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeSalaryDto>(dto);
		}
		
		/// <summary>
		/// Uses the same Guid-only delete pattern as the other Delete wrappers, applied here to the
		/// EmployeeSalaryDto type.
		/// </summary>
		public bool DeleteEmployeeSalaryDto(Guid id){
			return GenericRepository.Delete<EmployeeSalaryDto>(id);
		}
		
		/// <summary>
		/// Calls GetAll with no arguments, so the rows come back with whatever default the
		/// repository uses. Compare GetAllFunctionDto and GetAllHolidayDto, which pass column
		/// names.
		/// </summary>
		public List<EmployeeScaleServiceDto> GetAllEmployeeScaleServiceDto()
		{
			return GenericRepository.GetAll<EmployeeScaleServiceDto>().ToList();
		}

		public EmployeeScaleServiceDto GetEmployeeScaleServiceDto(Guid id){
			return GenericRepository.Get<EmployeeScaleServiceDto>(id);
		}
		
		public bool AddEmployeeScaleServiceDto(EmployeeScaleServiceDto dto)
		{
			return GenericRepository.Insert<EmployeeScaleServiceDto>(dto);
		}
		
		/// <summary>
		/// Setting UpdatedAt just before the repository call means two updates in quick succession
		/// each get their own current local time. Nothing here compares the stamp with the stored
		/// row.
		/// </summary>
		public bool UpdateEmployeeScaleServiceDto(EmployeeScaleServiceDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeScaleServiceDto>(dto);
		}
		
		public bool DeleteEmployeeScaleServiceDto(Guid id){
			return GenericRepository.Delete<EmployeeScaleServiceDto>(id);
		}
		
		/// <summary>
		/// Follows the plain GetAll-then-ToList pattern. Changing this list has no effect on stored
		/// EmployeeSkillDto rows unless an item is passed back through UpdateEmployeeSkillDto.
		/// </summary>
		public List<EmployeeSkillDto> GetAllEmployeeSkillDto()
		{
			return GenericRepository.GetAll<EmployeeSkillDto>().ToList();
		}

		public EmployeeSkillDto GetEmployeeSkillDto(Guid id){
			return GenericRepository.Get<EmployeeSkillDto>(id);
		}
		
		public bool AddEmployeeSkillDto(EmployeeSkillDto dto)
		{
			return GenericRepository.Insert<EmployeeSkillDto>(dto);
		}
		
		/// <summary>
		/// Must receive a DTO that GenericRepository.Update can identify. This wrapper does not
		/// check the id, so an unknown or empty Guid reaches the repository as given.
		/// </summary>
		public bool UpdateEmployeeSkillDto(EmployeeSkillDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeSkillDto>(dto);
		}
		
		public bool DeleteEmployeeSkillDto(Guid id){
			return GenericRepository.Delete<EmployeeSkillDto>(id);
		}
		
		/// <summary>
		/// Like every GetAll wrapper here, this loads all EmployeeSuperiorDto rows with no filter
		/// at this layer, so its cost grows with the size of the table.
		/// </summary>
		public List<EmployeeSuperiorDto> GetAllEmployeeSuperiorDto()
		{
			return GenericRepository.GetAll<EmployeeSuperiorDto>().ToList();
		}

		public EmployeeSuperiorDto GetEmployeeSuperiorDto(Guid id){
			return GenericRepository.Get<EmployeeSuperiorDto>(id);
		}
		
		public bool AddEmployeeSuperiorDto(EmployeeSuperiorDto dto)
		{
			return GenericRepository.Insert<EmployeeSuperiorDto>(dto);
		}
		
		public bool UpdateEmployeeSuperiorDto(EmployeeSuperiorDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeSuperiorDto>(dto);
		}
		
		public bool DeleteEmployeeSuperiorDto(Guid id){
			return GenericRepository.Delete<EmployeeSuperiorDto>(id);
		}
		
		/// <summary>
		/// The result comes straight from GenericRepository.GetAll with no filtering or ordering
		/// added in this class.
		/// </summary>
		public List<EmployeeTaskManagementDto> GetAllEmployeeTaskManagementDto()
		{
			return GenericRepository.GetAll<EmployeeTaskManagementDto>().ToList();
		}

		public EmployeeTaskManagementDto GetEmployeeTaskManagementDto(Guid id){
			return GenericRepository.Get<EmployeeTaskManagementDto>(id);
		}
		
		public bool AddEmployeeTaskManagementDto(EmployeeTaskManagementDto dto)
		{
			return GenericRepository.Insert<EmployeeTaskManagementDto>(dto);
		}
		
		public bool UpdateEmployeeTaskManagementDto(EmployeeTaskManagementDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeTaskManagementDto>(dto);
		}
		
		public bool DeleteEmployeeTaskManagementDto(Guid id){
			return GenericRepository.Delete<EmployeeTaskManagementDto>(id);
		}
		
		/// <summary>
		/// Returns the complete EmployeeTypeExtraHourDto set. Any narrowing by employee has to be
		/// done by the caller on the returned List.
		/// </summary>
		public List<EmployeeTypeExtraHourDto> GetAllEmployeeTypeExtraHourDto()
		{
			return GenericRepository.GetAll<EmployeeTypeExtraHourDto>().ToList();
		}

		public EmployeeTypeExtraHourDto GetEmployeeTypeExtraHourDto(Guid id){
			return GenericRepository.Get<EmployeeTypeExtraHourDto>(id);
		}
		
		public bool AddEmployeeTypeExtraHourDto(EmployeeTypeExtraHourDto dto)
		{
			return GenericRepository.Insert<EmployeeTypeExtraHourDto>(dto);
		}
		
		public bool UpdateEmployeeTypeExtraHourDto(EmployeeTypeExtraHourDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeTypeExtraHourDto>(dto);
		}
		
		public bool DeleteEmployeeTypeExtraHourDto(Guid id){
			return GenericRepository.Delete<EmployeeTypeExtraHourDto>(id);
		}
		
		/// <summary>
		/// Built the same way as the other list reads, with GetAll's enumerable forced into a List
		/// right away.
		/// </summary>
		public List<EmployeeWarningDto> GetAllEmployeeWarningDto()
		{
			return GenericRepository.GetAll<EmployeeWarningDto>().ToList();
		}

		public EmployeeWarningDto GetEmployeeWarningDto(Guid id){
			return GenericRepository.Get<EmployeeWarningDto>(id);
		}
		
		public bool AddEmployeeWarningDto(EmployeeWarningDto dto)
		{
			return GenericRepository.Insert<EmployeeWarningDto>(dto);
		}
		
		public bool UpdateEmployeeWarningDto(EmployeeWarningDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeWarningDto>(dto);
		}
		
		public bool DeleteEmployeeWarningDto(Guid id){
			return GenericRepository.Delete<EmployeeWarningDto>(id);
		}
		
		/// <summary>
		/// Returns every EmployeeZoneDto as a List built by running GetAll to completion before
		/// this method returns.
		/// </summary>
		public List<EmployeeZoneDto> GetAllEmployeeZoneDto()
		{
			return GenericRepository.GetAll<EmployeeZoneDto>().ToList();
		}

		public EmployeeZoneDto GetEmployeeZoneDto(Guid id){
			return GenericRepository.Get<EmployeeZoneDto>(id);
		}
		
		public bool AddEmployeeZoneDto(EmployeeZoneDto dto)
		{
			return GenericRepository.Insert<EmployeeZoneDto>(dto);
		}
		
		public bool UpdateEmployeeZoneDto(EmployeeZoneDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeZoneDto>(dto);
		}
		
		public bool DeleteEmployeeZoneDto(Guid id){
			return GenericRepository.Delete<EmployeeZoneDto>(id);
		}
		
		/// <summary>
		/// Gives ExceptionDto rows as a List with no arguments passed to GetAll, so no ordering or
		/// filter is asked for.
		/// </summary>
		public List<ExceptionDto> GetAllExceptionDto()
		{
			return GenericRepository.GetAll<ExceptionDto>().ToList();
		}

		public ExceptionDto GetExceptionDto(Guid id){
			return GenericRepository.Get<ExceptionDto>(id);
		}
		
		public bool AddExceptionDto(ExceptionDto dto)
		{
			return GenericRepository.Insert<ExceptionDto>(dto);
		}
		
		public bool UpdateExceptionDto(ExceptionDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<ExceptionDto>(dto);
		}
		
		public bool DeleteExceptionDto(Guid id){
			return GenericRepository.Delete<ExceptionDto>(id);
		}
		
		/// <summary>
		/// Follows the same no-argument GetAll pattern, so any ordering the caller wants must be
		/// applied to the returned List.
		/// </summary>
		public List<ExceptionTypeDto> GetAllExceptionTypeDto()
		{
			return GenericRepository.GetAll<ExceptionTypeDto>().ToList();
		}

		public ExceptionTypeDto GetExceptionTypeDto(Guid id){
			return GenericRepository.Get<ExceptionTypeDto>(id);
		}
		
		public bool AddExceptionTypeDto(ExceptionTypeDto dto)
		{
			return GenericRepository.Insert<ExceptionTypeDto>(dto);
		}
		
		public bool UpdateExceptionTypeDto(ExceptionTypeDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<ExceptionTypeDto>(dto);
		}
		
		public bool DeleteExceptionTypeDto(Guid id){
			return GenericRepository.Delete<ExceptionTypeDto>(id);
		}
		
		/// <summary>
		/// Returns every ExtraHourDto. Because ToList runs right away, any error raised while
		/// reading the rows appears here rather than later when the caller loops over the list.
		/// </summary>
		public List<ExtraHourDto> GetAllExtraHourDto()
		{
			return GenericRepository.GetAll<ExtraHourDto>().ToList();
		}

		public ExtraHourDto GetExtraHourDto(Guid id){
			return GenericRepository.Get<ExtraHourDto>(id);
		}
		
		public bool AddExtraHourDto(ExtraHourDto dto)
		{
			return GenericRepository.Insert<ExtraHourDto>(dto);
		}
		
		public bool UpdateExtraHourDto(ExtraHourDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<ExtraHourDto>(dto);
		}
		
		public bool DeleteExtraHourDto(Guid id){
			return GenericRepository.Delete<ExtraHourDto>(id);
		}
		
		/// <summary>
		/// Loads all FaceDto rows into memory at once. Callers that need only one row should use
		/// GetFaceDto(id) instead.
		/// </summary>
		public List<FaceDto> GetAllFaceDto()
		{
			return GenericRepository.GetAll<FaceDto>().ToList();
		}

		public FaceDto GetFaceDto(Guid id){
			return GenericRepository.Get<FaceDto>(id);
		}
		
		public bool AddFaceDto(FaceDto dto)
		{
			return GenericRepository.Insert<FaceDto>(dto);
		}
		
		public bool UpdateFaceDto(FaceDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<FaceDto>(dto);
		}
		
		public bool DeleteFaceDto(Guid id){
			return GenericRepository.Delete<FaceDto>(id);
		}
		
		/// <summary>
		/// Same all-rows read for FaceVisibleLightDto, handed back as a fresh List.
		/// </summary>
		public List<FaceVisibleLightDto> GetAllFaceVisibleLightDto()
		{
			return GenericRepository.GetAll<FaceVisibleLightDto>().ToList();
		}

		public FaceVisibleLightDto GetFaceVisibleLightDto(Guid id){
			return GenericRepository.Get<FaceVisibleLightDto>(id);
		}
		
		public bool AddFaceVisibleLightDto(FaceVisibleLightDto dto)
		{
			return GenericRepository.Insert<FaceVisibleLightDto>(dto);
		}
		
		public bool UpdateFaceVisibleLightDto(FaceVisibleLightDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<FaceVisibleLightDto>(dto);
		}
		
		public bool DeleteFaceVisibleLightDto(Guid id){
			return GenericRepository.Delete<FaceVisibleLightDto>(id);
		}
		
		/// <summary>
		/// Returns all FingerPrintDto rows. No filtering by employee or type is done in this
		/// wrapper.
		/// </summary>
		public List<FingerPrintDto> GetAllFingerPrintDto()
		{
			return GenericRepository.GetAll<FingerPrintDto>().ToList();
		}

		public FingerPrintDto GetFingerPrintDto(Guid id){
			return GenericRepository.Get<FingerPrintDto>(id);
		}
		
		public bool AddFingerPrintDto(FingerPrintDto dto)
		{
			return GenericRepository.Insert<FingerPrintDto>(dto);
		}
		
		public bool UpdateFingerPrintDto(FingerPrintDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<FingerPrintDto>(dto);
		}
		
		public bool DeleteFingerPrintDto(Guid id){
			return GenericRepository.Delete<FingerPrintDto>(id);
		}
		
		/// <summary>
		/// Lists every FingerPrintTypeDto through the plain GetAll call.
		/// </summary>
		public List<FingerPrintTypeDto> GetAllFingerPrintTypeDto()
		{
			return GenericRepository.GetAll<FingerPrintTypeDto>().ToList();
		}

		public FingerPrintTypeDto GetFingerPrintTypeDto(Guid id){
			return GenericRepository.Get<FingerPrintTypeDto>(id);
		}
		
		public bool AddFingerPrintTypeDto(FingerPrintTypeDto dto)
		{
			return GenericRepository.Insert<FingerPrintTypeDto>(dto);
		}
		
		public bool UpdateFingerPrintTypeDto(FingerPrintTypeDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<FingerPrintTypeDto>(dto);
		}
		
		public bool DeleteFingerPrintTypeDto(Guid id){
			return GenericRepository.Delete<FingerPrintTypeDto>(id);
		}
		
		/// <summary>
		/// Unlike most list reads in this file, this one passes a column name to GetAll, as
		/// described on the next line.
		/// </summary>
		public List<FunctionDto> GetAllFunctionDto()
		{
			// "name" is the only argument passed, so the repository's other GetAll parameters keep
			// their defaults here. Changing this string changes what the repository receives for
			// every caller of this method.
			return GenericRepository.GetAll<FunctionDto>("name").ToList();
		}

		public FunctionDto GetFunctionDto(Guid id){
			return GenericRepository.Get<FunctionDto>(id);
		}
		
		public bool AddFunctionDto(FunctionDto dto)
		{
			return GenericRepository.Insert<FunctionDto>(dto);
		}
		
		public bool UpdateFunctionDto(FunctionDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<FunctionDto>(dto);
		}
		
		public bool DeleteFunctionDto(Guid id){
			return GenericRepository.Delete<FunctionDto>(id);
		}
		
		/// <summary>
		/// Goes back to the argument-free GetAll. FunctionRoleDto rows therefore get no column
		/// name, unlike FunctionDto just above.
		/// </summary>
		public List<FunctionRoleDto> GetAllFunctionRoleDto()
		{
			return GenericRepository.GetAll<FunctionRoleDto>().ToList();
		}

		public FunctionRoleDto GetFunctionRoleDto(Guid id){
			return GenericRepository.Get<FunctionRoleDto>(id);
		}
		
		public bool AddFunctionRoleDto(FunctionRoleDto dto)
		{
			return GenericRepository.Insert<FunctionRoleDto>(dto);
		}
		
		public bool UpdateFunctionRoleDto(FunctionRoleDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<FunctionRoleDto>(dto);
		}
		
		public bool DeleteFunctionRoleDto(Guid id){
			return GenericRepository.Delete<FunctionRoleDto>(id);
		}
		
		/// <summary>
		/// onlyEnable defaults to false, so callers that pass no argument get every group, enabled
		/// or not.
		/// </summary>
		public List<GroupDto> GetAllGroupDto(bool onlyEnable = false)
		{
			// With onlyEnable true, the third argument is the text "AND enable = 1"; with false,
			// it is an empty string. For example, GetAllGroupDto(true) passes ("name", true, "AND
			// enable = 1"), while GetAllGroupDto() passes ("name", true, ""). The fragment is a
			// fixed literal, so no caller input goes into it.
			return GenericRepository.GetAll<GroupDto>("name", true, onlyEnable ? "AND enable = 1" : "").ToList();
		}

		public GroupDto GetGroupDto(Guid id){
			return GenericRepository.Get<GroupDto>(id);
		}
		
		public bool AddGroupDto(GroupDto dto)
		{
			return GenericRepository.Insert<GroupDto>(dto);
		}
		
		public bool UpdateGroupDto(GroupDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<GroupDto>(dto);
		}
		
		public bool DeleteGroupDto(Guid id){
			return GenericRepository.Delete<GroupDto>(id);
		}
		
		/// <summary>
		/// Passes three column names instead of the usual empty argument list, as shown on the next
		/// line.
		/// </summary>
		public List<HolidayDto> GetAllHolidayDto()
		{
			// "year, month, day" is one comma-separated string given as a single argument. The
			// three names stay in this order inside it, so editing the string changes what GetAll
			// receives.
			return GenericRepository.GetAll<HolidayDto>("year, month, day").ToList();
		}

		public HolidayDto GetHolidayDto(Guid id){
			return GenericRepository.Get<HolidayDto>(id);
		}
		
		public bool AddHolidayDto(HolidayDto dto)
		{
			return GenericRepository.Insert<HolidayDto>(dto);
		}
		
		public bool UpdateHolidayDto(HolidayDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HolidayDto>(dto);
		}
		
		public bool DeleteHolidayDto(Guid id){
			return GenericRepository.Delete<HolidayDto>(id);
		}
		
		/// <summary>
		/// Argument-free list read for HourPackageDto, returned as a List.
		/// </summary>
		public List<HourPackageDto> GetAllHourPackageDto()
		{
			return GenericRepository.GetAll<HourPackageDto>().ToList();
		}

		public HourPackageDto GetHourPackageDto(Guid id){
			return GenericRepository.Get<HourPackageDto>(id);
		}
		
		public bool AddHourPackageDto(HourPackageDto dto)
		{
			return GenericRepository.Insert<HourPackageDto>(dto);
		}
		
		/// <summary>
		/// Stamps UpdatedAt the same way as the other update wrappers before handing the package to
		/// the repository.
		/// </summary>
		public bool UpdateHourPackageDto(HourPackageDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HourPackageDto>(dto);
		}
		
		public bool DeleteHourPackageDto(Guid id){
			return GenericRepository.Delete<HourPackageDto>(id);
		}
		
		/// <summary>
		/// Returns every HourPackageManualAdjustmentDto. No link to a parent HourPackageDto is
		/// checked or applied here.
		/// </summary>
		public List<HourPackageManualAdjustmentDto> GetAllHourPackageManualAdjustmentDto()
		{
			return GenericRepository.GetAll<HourPackageManualAdjustmentDto>().ToList();
		}

		public HourPackageManualAdjustmentDto GetHourPackageManualAdjustmentDto(Guid id){
			return GenericRepository.Get<HourPackageManualAdjustmentDto>(id);
		}
		
		public bool AddHourPackageManualAdjustmentDto(HourPackageManualAdjustmentDto dto)
		{
			return GenericRepository.Insert<HourPackageManualAdjustmentDto>(dto);
		}
		
		public bool UpdateHourPackageManualAdjustmentDto(HourPackageManualAdjustmentDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HourPackageManualAdjustmentDto>(dto);
		}
		
		public bool DeleteHourPackageManualAdjustmentDto(Guid id){
			return GenericRepository.Delete<HourPackageManualAdjustmentDto>(id);
		}
		
		/// <summary>
		/// Plain list read. ToList is needed because callers expect a List and not a lazily run
		/// sequence.
		/// </summary>
		public List<HourPackageRealTimeDto> GetAllHourPackageRealTimeDto()
		{
			return GenericRepository.GetAll<HourPackageRealTimeDto>().ToList();
		}

		public HourPackageRealTimeDto GetHourPackageRealTimeDto(Guid id){
			return GenericRepository.Get<HourPackageRealTimeDto>(id);
		}
		
		public bool AddHourPackageRealTimeDto(HourPackageRealTimeDto dto)
		{
			return GenericRepository.Insert<HourPackageRealTimeDto>(dto);
		}
		
		public bool UpdateHourPackageRealTimeDto(HourPackageRealTimeDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HourPackageRealTimeDto>(dto);
		}
		
		public bool DeleteHourPackageRealTimeDto(Guid id){
			return GenericRepository.Delete<HourPackageRealTimeDto>(id);
		}
		
		/// <summary>
		/// Same pattern applied to HourPackageRealTimeResumeDto: all rows, no arguments to GetAll.
		/// </summary>
		public List<HourPackageRealTimeResumeDto> GetAllHourPackageRealTimeResumeDto()
		{
			return GenericRepository.GetAll<HourPackageRealTimeResumeDto>().ToList();
		}

		public HourPackageRealTimeResumeDto GetHourPackageRealTimeResumeDto(Guid id){
			return GenericRepository.Get<HourPackageRealTimeResumeDto>(id);
		}
		
		public bool AddHourPackageRealTimeResumeDto(HourPackageRealTimeResumeDto dto)
		{
			return GenericRepository.Insert<HourPackageRealTimeResumeDto>(dto);
		}
		
		public bool UpdateHourPackageRealTimeResumeDto(HourPackageRealTimeResumeDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HourPackageRealTimeResumeDto>(dto);
		}
		
		public bool DeleteHourPackageRealTimeResumeDto(Guid id){
			return GenericRepository.Delete<HourPackageRealTimeResumeDto>(id);
		}
		
		/// <summary>
		/// Returns all HourPackageReasonConfigurationDto rows exactly as GetAll gives them.
		/// </summary>
		public List<HourPackageReasonConfigurationDto> GetAllHourPackageReasonConfigurationDto()
		{
			return GenericRepository.GetAll<HourPackageReasonConfigurationDto>().ToList();
		}

		public HourPackageReasonConfigurationDto GetHourPackageReasonConfigurationDto(Guid id){
			return GenericRepository.Get<HourPackageReasonConfigurationDto>(id);
		}
		
		public bool AddHourPackageReasonConfigurationDto(HourPackageReasonConfigurationDto dto)
		{
			return GenericRepository.Insert<HourPackageReasonConfigurationDto>(dto);
		}
		
		public bool UpdateHourPackageReasonConfigurationDto(HourPackageReasonConfigurationDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HourPackageReasonConfigurationDto>(dto);
		}
		
		public bool DeleteHourPackageReasonConfigurationDto(Guid id){
			return GenericRepository.Delete<HourPackageReasonConfigurationDto>(id);
		}
		
		/// <summary>
		/// Last of the list reads, with the same full-table load into a List.
		/// </summary>
		public List<HourPackageResumeDto> GetAllHourPackageResumeDto()
		{
			return GenericRepository.GetAll<HourPackageResumeDto>().ToList();
		}

		public HourPackageResumeDto GetHourPackageResumeDto(Guid id){
			return GenericRepository.Get<HourPackageResumeDto>(id);
		}
		
		public bool AddHourPackageResumeDto(HourPackageResumeDto dto)
		{
			return GenericRepository.Insert<HourPackageResumeDto>(dto);
		}
		
		/// <summary>
		/// Also stamps local time onto the caller's object before Update, so the mutation is
		/// visible to the caller whether or not the update succeeds.
		/// </summary>
		public bool UpdateHourPackageResumeDto(HourPackageResumeDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<HourPackageResumeDto>(dto);
		}
		
		/// <summary>
		/// The bool is GenericRepository.Delete's own result. Nothing here removes related rows in
		/// other DTO types first, so any such cleanup is left to the caller or to the repository.
		/// </summary>
		public bool DeleteHourPackageResumeDto(Guid id){
			return GenericRepository.Delete<HourPackageResumeDto>(id);
		}
		
		#endregion

		
		
    }
}
