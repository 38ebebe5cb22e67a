/*
 * Gives create, read, update and delete calls for a set of employee-related DTO types by
 * forwarding each one to the shared GenericRepository. The generic type argument picks which kind
 * of record is stored or loaded. Reads either fetch one record by its Guid key or copy the whole
 * set into a List. Most update methods first overwrite the DTO's UpdatedAt with the local clock
 * and then hand it on, so the stamp is set in memory before the repository is asked to write. The
 * parameter and package-hour updates skip that stamp. The bool from each add, update and delete
 * call is returned as the repository gives it.
 */
using DataLayer.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
		#region Employees.DTO
    
        #region EmployeeAlertDto

		/// <summary>
		/// Loads every stored alert record. ToList enumerates the repository's sequence inside this
		/// method and returns a new List, so the query runs before the method returns and callers
		/// can add or remove items without changing the repository's own sequence.
		/// </summary>
		public List<EmployeeAlertDto> GetAllEmployeeAlertDto()
		{
			return GenericRepository.GetAll<EmployeeAlertDto>().ToList();
		}

		/// <summary>
		/// Looks up one alert by its Guid key. No check is made here: whatever the repository
		/// yields for an unknown id is passed straight back to the caller.
		/// </summary>
		public EmployeeAlertDto GetEmployeeAlertDto(Guid id)
		{
			return GenericRepository.Get<EmployeeAlertDto>(id);
		}

		/// <summary>
		/// Inserts the DTO exactly as given. Unlike the update path, nothing is stamped here, so
		/// UpdatedAt and the key must already hold the values the caller wants stored.
		/// </summary>
		public bool AddEmployeeAlertDto(EmployeeAlertDto dto)
		{
			return GenericRepository.Insert<EmployeeAlertDto>(dto);
		}

		public bool UpdateEmployeeAlertDto(EmployeeAlertDto dto)
		{
			// Stamps the edit time with DateTime.Now, which is the machine's local time rather
			// than UTC. The assignment changes the caller's object, so it keeps the new value even
			// if the Update below returns false.
			dto.UpdatedAt = DateTime.Now;
			// The write runs after the stamp, so the stored row carries the time of this call
			// rather than whatever UpdatedAt held when the DTO was loaded.
			return GenericRepository.Update<EmployeeAlertDto>(dto);
		}

		public bool DeleteEmployeeAlertDto(Guid id)
		{
			// Removes by the record's own Guid. The repository's bool is the only sign of whether
			// anything was removed.
			return GenericRepository.Delete<EmployeeAlertDto>(id);
		}

		#endregion

		#region EmployeeAutomaticInOutDto

		public List<EmployeeAutomaticInOutDto> GetAllEmployeeAutomaticInOutDto()
		{
			// Same read-all pattern as the alert region. Every row of this type is pulled into
			// memory, so filtering done by callers afterwards still pays for the full load.
			return GenericRepository.GetAll<EmployeeAutomaticInOutDto>().ToList();
		}

		public EmployeeAutomaticInOutDto GetEmployeeAutomaticInOutDto(Guid id)
		{
			return GenericRepository.Get<EmployeeAutomaticInOutDto>(id);
		}

		public bool AddEmployeeAutomaticInOutDto(EmployeeAutomaticInOutDto dto)
		{
			return GenericRepository.Insert<EmployeeAutomaticInOutDto>(dto);
		}

		public bool UpdateEmployeeAutomaticInOutDto(EmployeeAutomaticInOutDto dto)
		{
			// The update methods in this class follow a stamp-then-write order. If this line is
			// left out when copying the pattern for a new type, UpdatedAt quietly keeps its old
			// value in storage.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeAutomaticInOutDto>(dto);
		}

		public bool DeleteEmployeeAutomaticInOutDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeAutomaticInOutDto>(id);
		}

		#endregion

		#region EmployeeBioPhotoDto

		public List<EmployeeBioPhotoDto> GetAllEmployeeBioPhotoDto()
		{
			// Photo records are read in full with each row, so this list can be much heavier than
			// the other read-all calls in this file.
			return GenericRepository.GetAll<EmployeeBioPhotoDto>().ToList();
		}

		public EmployeeBioPhotoDto GetEmployeeBioPhotoDto(Guid id)
		{
			return GenericRepository.Get<EmployeeBioPhotoDto>(id);
		}

		public bool AddEmployeeBioPhotoDto(EmployeeBioPhotoDto dto)
		{
			return GenericRepository.Insert<EmployeeBioPhotoDto>(dto);
		}

		public bool UpdateEmployeeBioPhotoDto(EmployeeBioPhotoDto dto)
		{
			// The time comes from the machine running this layer. Records updated from different
			// hosts can therefore get UpdatedAt values whose clocks disagree.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeBioPhotoDto>(dto);
		}

		public bool DeleteEmployeeBioPhotoDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeBioPhotoDto>(id);
		}

		#endregion

		#region EmployeeCareerFunctionDto

		public List<EmployeeCareerFunctionDto> GetAllEmployeeCareerFunctionDto()
		{
			return GenericRepository.GetAll<EmployeeCareerFunctionDto>().ToList();
		}

		public EmployeeCareerFunctionDto GetEmployeeCareerFunctionDto(Guid id)
		{
			return GenericRepository.Get<EmployeeCareerFunctionDto>(id);
		}

		public bool AddEmployeeCareerFunctionDto(EmployeeCareerFunctionDto dto)
		{
			// The insert result is passed through unchanged. This method writes nothing on the
			// DTO, so a false return leaves the caller's object exactly as it was.
			return GenericRepository.Insert<EmployeeCareerFunctionDto>(dto);
		}

		public bool UpdateEmployeeCareerFunctionDto(EmployeeCareerFunctionDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			// The repository's Update receives the object after the stamp. A caller that reuses
			// the same DTO for a retry gets a fresh stamp on each attempt.
			return GenericRepository.Update<EmployeeCareerFunctionDto>(dto);
		}

		public bool DeleteEmployeeCareerFunctionDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeCareerFunctionDto>(id);
		}

		#endregion

		#region EmployeeContingentDto

		public List<EmployeeContingentDto> GetAllEmployeeContingentDto()
		{
			return GenericRepository.GetAll<EmployeeContingentDto>().ToList();
		}

		public EmployeeContingentDto GetEmployeeContingentDto(Guid id)
		{
			return GenericRepository.Get<EmployeeContingentDto>(id);
		}

		public bool AddEmployeeContingentDto(EmployeeContingentDto dto)
		{
			return GenericRepository.Insert<EmployeeContingentDto>(dto);
		}

		public bool UpdateEmployeeContingentDto(EmployeeContingentDto dto)
		{
			// Contingent updates are stamped the same way. Two quick updates of one record differ
			// in UpdatedAt only by the resolution of the local clock.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeContingentDto>(dto);
		}

		public bool DeleteEmployeeContingentDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeContingentDto>(id);
		}

		#endregion

		#region EmployeeContingentValueDto

		public List<EmployeeContingentValueDto> GetAllEmployeeContingentValueDto()
		{
			return GenericRepository.GetAll<EmployeeContingentValueDto>().ToList();
		}

		public EmployeeContingentValueDto GetEmployeeContingentValueDto(Guid id)
		{
			return GenericRepository.Get<EmployeeContingentValueDto>(id);
		}

		public bool AddEmployeeContingentValueDto(EmployeeContingentValueDto dto)
		{
			return GenericRepository.Insert<EmployeeContingentValueDto>(dto);
		}

		public bool UpdateEmployeeContingentValueDto(EmployeeContingentValueDto dto)
		{
			// Contingent value updates share the local-time stamp. Code that compares UpdatedAt
			// across these rows and UTC values elsewhere must convert first.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeContingentValueDto>(dto);
		}

		public bool DeleteEmployeeContingentValueDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeContingentValueDto>(id);
		}

		#endregion

		#region EmployeeContractDto

		public List<EmployeeContractDto> GetAllEmployeeContractDto()
		{
			return GenericRepository.GetAll<EmployeeContractDto>().ToList();
		}

		public EmployeeContractDto GetEmployeeContractDto(Guid id)
		{
			// Fetches one contract link by its own record id, not by contract id.
			// DeleteEmployeeContractDtoByContract below keys on the contract id instead.
			return GenericRepository.Get<EmployeeContractDto>(id);
		}

		public bool AddEmployeeContractDto(EmployeeContractDto dto)
		{
			return GenericRepository.Insert<EmployeeContractDto>(dto);
		}

		public bool UpdateEmployeeContractDto(EmployeeContractDto dto)
		{
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeContractDto>(dto);
		}

		public bool DeleteEmployeeContractDto(Guid id)
		{
			// Deletes a single contract link by its record Guid, using the same overload as every
			// other delete in this file.
			return GenericRepository.Delete<EmployeeContractDto>(id);
		}

		/// <summary>
		/// Uses the repository overload that also takes a field name. It passes the contract Guid
		/// together with "idContract", so the match is made on that field rather than on the
		/// record's own id.
		/// </summary>
		public bool DeleteEmployeeContractDtoByContract(Guid idContract)
		{
			// The string must match the field name the repository expects for EmployeeContractDto.
			// This method does not check it, and renaming that field elsewhere has to be mirrored
			// here.
			return GenericRepository.Delete<EmployeeContractDto>(idContract, "idContract");
		}

		#endregion

		#region EmployeeCostCenterAllocationDto

		public List<EmployeeCostCenterAllocationDto> GetAllEmployeeCostCenterAllocationDto()
		{
			return GenericRepository.GetAll<EmployeeCostCenterAllocationDto>().ToList();
		}

		public EmployeeCostCenterAllocationDto GetEmployeeCostCenterAllocationDto(Guid id)
		{
			return GenericRepository.Get<EmployeeCostCenterAllocationDto>(id);
		}

		public bool AddEmployeeCostCenterAllocationDto(EmployeeCostCenterAllocationDto dto)
		{
			return GenericRepository.Insert<EmployeeCostCenterAllocationDto>(dto);
		}

		public bool UpdateEmployeeCostCenterAllocationDto(EmployeeCostCenterAllocationDto dto)
		{
			// Cost center allocation updates stamp the time before writing, so a failed write
			// still leaves the new time on the caller's object.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeCostCenterAllocationDto>(dto);
		}

		public bool DeleteEmployeeCostCenterAllocationDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeCostCenterAllocationDto>(id);
		}

		#endregion

		#region EmployeeCostCenterDto

		public List<EmployeeCostCenterDto> GetAllEmployeeCostCenterDto()
		{
			return GenericRepository.GetAll<EmployeeCostCenterDto>().ToList();
		}

		public EmployeeCostCenterDto GetEmployeeCostCenterDto(Guid id)
		{
			return GenericRepository.Get<EmployeeCostCenterDto>(id);
		}

		public bool AddEmployeeCostCenterDto(EmployeeCostCenterDto dto)
		{
			return GenericRepository.Insert<EmployeeCostCenterDto>(dto);
		}

		public bool UpdateEmployeeCostCenterDto(EmployeeCostCenterDto dto)
		{
			// The cost center update follows the same rule. The DTO reference is changed in place,
			// and nothing is copied before the stamp.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeCostCenterDto>(dto);
		}

		public bool DeleteEmployeeCostCenterDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeCostCenterDto>(id);
		}

		#endregion

		#region EmployeeDataChangedDto

		public List<EmployeeDataChangedDto> GetAllEmployeeDataChangedDto()
		{
			return GenericRepository.GetAll<EmployeeDataChangedDto>().ToList();
		}

		public EmployeeDataChangedDto GetEmployeeDataChangedDto(Guid id)
		{
			return GenericRepository.Get<EmployeeDataChangedDto>(id);
		}

		public bool AddEmployeeDataChangedDto(EmployeeDataChangedDto dto)
		{
			return GenericRepository.Insert<EmployeeDataChangedDto>(dto);
		}

		public bool UpdateEmployeeDataChangedDto(EmployeeDataChangedDto dto)
		{
			// Data-changed records get the edit stamp like the other types, so UpdatedAt on them
			// reflects when the record was last written through this method.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeDataChangedDto>(dto);
		}

		public bool DeleteEmployeeDataChangedDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeDataChangedDto>(id);
		}

		#endregion

		#region EmployeeDocumentTypeDto

		public List<EmployeeDocumentTypeDto> GetAllEmployeeDocumentTypeDto()
		{
			return GenericRepository.GetAll<EmployeeDocumentTypeDto>().ToList();
		}

		public EmployeeDocumentTypeDto GetEmployeeDocumentTypeDto(Guid id)
		{
			return GenericRepository.Get<EmployeeDocumentTypeDto>(id);
		}

		public bool AddEmployeeDocumentTypeDto(EmployeeDocumentTypeDto dto)
		{
			return GenericRepository.Insert<EmployeeDocumentTypeDto>(dto);
		}

		public bool UpdateEmployeeDocumentTypeDto(EmployeeDocumentTypeDto dto)
		{
			// Document type updates keep the stamp-then-write order. UpdatedAt reflects this
			// method's call time, not the time the user made the edit.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeDocumentTypeDto>(dto);
		}

		public bool DeleteEmployeeDocumentTypeDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeDocumentTypeDto>(id);
		}

		#endregion

		#region EmployeeDto

		public List<EmployeeDto> GetAllEmployeeDto()
		{
			return GenericRepository.GetAll<EmployeeDto>().ToList();
		}

		public EmployeeDto GetEmployeeDto(Guid id)
		{
			return GenericRepository.Get<EmployeeDto>(id);
		}

		public bool AddEmployeeDto(EmployeeDto dto)
		{
			return GenericRepository.Insert<EmployeeDto>(dto);
		}

		public bool UpdateEmployeeDto(EmployeeDto dto)
		{
			// The core employee record is stamped and written in the same two steps. Nothing here
			// touches related records such as pictures or cards.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeDto>(dto);
		}

		public bool DeleteEmployeeDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeDto>(id);
		}

		#endregion

		#region EmployeeFaceDto

		public List<EmployeeFaceDto> GetAllEmployeeFaceDto()
		{
			return GenericRepository.GetAll<EmployeeFaceDto>().ToList();
		}

		public EmployeeFaceDto GetEmployeeFaceDto(Guid id)
		{
			return GenericRepository.Get<EmployeeFaceDto>(id);
		}

		public bool AddEmployeeFaceDto(EmployeeFaceDto dto)
		{
			return GenericRepository.Insert<EmployeeFaceDto>(dto);
		}

		public bool UpdateEmployeeFaceDto(EmployeeFaceDto dto)
		{
			// Face records are stamped like the others. Any change to how the time is taken would
			// need to be repeated in each update method of this file.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeFaceDto>(dto);
		}

		public bool DeleteEmployeeFaceDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeFaceDto>(id);
		}

		#endregion

		#region EmployeeFaceVisibleLightDto

		public List<EmployeeFaceVisibleLightDto> GetAllEmployeeFaceVisibleLightDto()
		{
			return GenericRepository.GetAll<EmployeeFaceVisibleLightDto>().ToList();
		}

		public EmployeeFaceVisibleLightDto GetEmployeeFaceVisibleLightDto(Guid id)
		{
			return GenericRepository.Get<EmployeeFaceVisibleLightDto>(id);
		}

		public bool AddEmployeeFaceVisibleLightDto(EmployeeFaceVisibleLightDto dto)
		{
			return GenericRepository.Insert<EmployeeFaceVisibleLightDto>(dto);
		}

		public bool UpdateEmployeeFaceVisibleLightDto(EmployeeFaceVisibleLightDto dto)
		{
			// Visible-light face updates follow the same stamping and return the repository's
			// result untouched.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeFaceVisibleLightDto>(dto);
		}

		public bool DeleteEmployeeFaceVisibleLightDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeFaceVisibleLightDto>(id);
		}

		#endregion

		#region EmployeeFingerPrintDto

		public List<EmployeeFingerPrintDto> GetAllEmployeeFingerPrintDto()
		{
			return GenericRepository.GetAll<EmployeeFingerPrintDto>().ToList();
		}

		public EmployeeFingerPrintDto GetEmployeeFingerPrintDto(Guid id)
		{
			return GenericRepository.Get<EmployeeFingerPrintDto>(id);
		}

		public bool AddEmployeeFingerPrintDto(EmployeeFingerPrintDto dto)
		{
			return GenericRepository.Insert<EmployeeFingerPrintDto>(dto);
		}

		public bool UpdateEmployeeFingerPrintDto(EmployeeFingerPrintDto dto)
		{
			// Fingerprint updates stamp local time before the write. As elsewhere, there is no
			// null check, so a null DTO fails on the assignment before the repository is reached.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeFingerPrintDto>(dto);
		}

		public bool DeleteEmployeeFingerPrintDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeFingerPrintDto>(id);
		}

		#endregion

		#region EmployeeMonthBalanceDto

		public List<EmployeeMonthBalanceDto> GetAllEmployeeMonthBalanceDto()
		{
			return GenericRepository.GetAll<EmployeeMonthBalanceDto>().ToList();
		}

		public EmployeeMonthBalanceDto GetEmployeeMonthBalanceDto(Guid id)
		{
			return GenericRepository.Get<EmployeeMonthBalanceDto>(id);
		}

		public bool AddEmployeeMonthBalanceDto(EmployeeMonthBalanceDto dto)
		{
			return GenericRepository.Insert<EmployeeMonthBalanceDto>(dto);
		}

		public bool UpdateEmployeeMonthBalanceDto(EmployeeMonthBalanceDto dto)
		{
			// Month balance updates are stamped too, so UpdatedAt shows when the balance row was
			// last written through here.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeMonthBalanceDto>(dto);
		}

		public bool DeleteEmployeeMonthBalanceDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeMonthBalanceDto>(id);
		}

		#endregion

		#region EmployeeNotAllowVacationDto

		public List<EmployeeNotAllowVacationDto> GetAllEmployeeNotAllowVacationDto()
		{
			return GenericRepository.GetAll<EmployeeNotAllowVacationDto>().ToList();
		}

		public EmployeeNotAllowVacationDto GetEmployeeNotAllowVacationDto(Guid id)
		{
			return GenericRepository.Get<EmployeeNotAllowVacationDto>(id);
		}

		public bool AddEmployeeNotAllowVacationDto(EmployeeNotAllowVacationDto dto)
		{
			return GenericRepository.Insert<EmployeeNotAllowVacationDto>(dto);
		}

		public bool UpdateEmployeeNotAllowVacationDto(EmployeeNotAllowVacationDto dto)
		{
			// Updates to the not-allowed-vacation records receive the same stamp before the write.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeNotAllowVacationDto>(dto);
		}

		public bool DeleteEmployeeNotAllowVacationDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeNotAllowVacationDto>(id);
		}

		#endregion

		#region EmployeeOperationalSkillDto

		public List<EmployeeOperationalSkillDto> GetAllEmployeeOperationalSkillDto()
		{
			return GenericRepository.GetAll<EmployeeOperationalSkillDto>().ToList();
		}

		public EmployeeOperationalSkillDto GetEmployeeOperationalSkillDto(Guid id)
		{
			return GenericRepository.Get<EmployeeOperationalSkillDto>(id);
		}

		public bool AddEmployeeOperationalSkillDto(EmployeeOperationalSkillDto dto)
		{
			return GenericRepository.Insert<EmployeeOperationalSkillDto>(dto);
		}

		public bool UpdateEmployeeOperationalSkillDto(EmployeeOperationalSkillDto dto)
		{
			// Operational skill updates stamp and write in the same order as the other regions.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeOperationalSkillDto>(dto);
		}

		public bool DeleteEmployeeOperationalSkillDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeOperationalSkillDto>(id);
		}

		#endregion

		#region EmployeeParameterDto

		public List<EmployeeParameterDto> GetAllEmployeeParameterDto()
		{
			return GenericRepository.GetAll<EmployeeParameterDto>().ToList();
		}

		public EmployeeParameterDto GetEmployeeParameterDto(Guid id)
		{
			return GenericRepository.Get<EmployeeParameterDto>(id);
		}

		public bool AddEmployeeParameterDto(EmployeeParameterDto dto)
		{
			return GenericRepository.Insert<EmployeeParameterDto>(dto);
		}

		/// <summary>
		/// Parameter records are written without touching UpdatedAt, so the stored value is
		/// whatever the caller put in the DTO. Code that relies on that field for these rows must
		/// set it before calling.
		/// </summary>
		public bool UpdateEmployeeParameterDto(EmployeeParameterDto dto)
		{
			return GenericRepository.Update<EmployeeParameterDto>(dto);
		}

		public bool DeleteEmployeeParameterDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeParameterDto>(id);
		}

		#endregion

		#region EmployeePackageHourDto

		/// <summary>
		/// Method names in this region end in DtoDto, while the repository type argument is
		/// EmployeePackageHourDto. Callers must use the names exactly as declared.
		/// </summary>
		public List<EmployeePackageHourDto> GetAllEmployeePackageHourDtoDto()
		{
			return GenericRepository.GetAll<EmployeePackageHourDto>().ToList();
		}

		public EmployeePackageHourDto GetEmployeePackageHourDtoDto(Guid id)
		{
			return GenericRepository.Get<EmployeePackageHourDto>(id);
		}

		public bool AddEmployeePackageHourDtoDto(EmployeePackageHourDto dto)
		{
			return GenericRepository.Insert<EmployeePackageHourDto>(dto);
		}

		/// <summary>
		/// As with parameters, this write leaves UpdatedAt untouched, and only the caller's own
		/// value is stored.
		/// </summary>
		public bool UpdateEmployeePackageHourDtoDto(EmployeePackageHourDto dto)
		{
			return GenericRepository.Update<EmployeePackageHourDto>(dto);
		}

		public bool DeleteEmployeePackageHourDtoDto(Guid id)
		{
			return GenericRepository.Delete<EmployeePackageHourDto>(id);
		}

		#endregion

		#region EmployeePictureDto

		public List<EmployeePictureDto> GetAllEmployeePictureDto()
		{
			return GenericRepository.GetAll<EmployeePictureDto>().ToList();
		}

		public EmployeePictureDto GetEmployeePictureDto(Guid id)
		{
			return GenericRepository.Get<EmployeePictureDto>(id);
		}

		public bool AddEmployeePictureDto(EmployeePictureDto dto)
		{
			return GenericRepository.Insert<EmployeePictureDto>(dto);
		}

		public bool UpdateEmployeePictureDto(EmployeePictureDto dto)
		{
			// Picture updates are stamped like the other types before they are written.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeePictureDto>(dto);
		}

		public bool DeleteEmployeePictureDto(Guid id)
		{
			return GenericRepository.Delete<EmployeePictureDto>(id);
		}

		#endregion

		#region EmployeeProfileDto

		public List<EmployeeProfileDto> GetAllEmployeeProfileDto()
		{
			return GenericRepository.GetAll<EmployeeProfileDto>().ToList();
		}

		public EmployeeProfileDto GetEmployeeProfileDto(Guid id)
		{
			return GenericRepository.Get<EmployeeProfileDto>(id);
		}

		public bool AddEmployeeProfileDto(EmployeeProfileDto dto)
		{
			return GenericRepository.Insert<EmployeeProfileDto>(dto);
		}

		public bool UpdateEmployeeProfileDto(EmployeeProfileDto dto)
		{
			// Profile updates take the local-time stamp before the repository writes the row.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeProfileDto>(dto);
		}

		public bool DeleteEmployeeProfileDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeProfileDto>(id);
		}

		#endregion

		#region EmployeeProofOfLifeDto

		public List<EmployeeProofOfLifeDto> GetAllEmployeeProofOfLifeDto()
		{
			return GenericRepository.GetAll<EmployeeProofOfLifeDto>().ToList();
		}

		public EmployeeProofOfLifeDto GetEmployeeProofOfLifeDto(Guid id)
		{
			return GenericRepository.Get<EmployeeProofOfLifeDto>(id);
		}

		public bool AddEmployeeProofOfLifeDto(EmployeeProofOfLifeDto dto)
		{
			return GenericRepository.Insert<EmployeeProofOfLifeDto>(dto);
		}

		public bool UpdateEmployeeProofOfLifeDto(EmployeeProofOfLifeDto dto)
		{
			// Proof-of-life updates follow the same order, so the stored UpdatedAt is the time of
			// this call.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeProofOfLifeDto>(dto);
		}

		public bool DeleteEmployeeProofOfLifeDto(Guid id)
		{
			return GenericRepository.Delete<EmployeeProofOfLifeDto>(id);
		}

		#endregion

		#region EmployeeRfidCardDto

		public List<EmployeeRfidCardDto> GetAllEmployeeRfidCardDto()
		{
			// RFID card reads copy the full set into a new List, just like the other read-all
			// calls in this file.
			return GenericRepository.GetAll<EmployeeRfidCardDto>().ToList();
		}

		public EmployeeRfidCardDto GetEmployeeRfidCardDto(Guid id)
		{
			return GenericRepository.Get<EmployeeRfidCardDto>(id);
		}

		public bool AddEmployeeRfidCardDto(EmployeeRfidCardDto dto)
		{
			return GenericRepository.Insert<EmployeeRfidCardDto>(dto);
		}

		public bool UpdateEmployeeRfidCardDto(EmployeeRfidCardDto dto)
		{
			// RFID card updates are stamped the same way, and the result is the repository's bool
			// for the write.
			dto.UpdatedAt = DateTime.Now;
			return GenericRepository.Update<EmployeeRfidCardDto>(dto);
		}
		#endregion

		#endregion
    }
}
