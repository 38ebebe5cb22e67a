/*
 * Thin data-access wrappers for each device, door, card, employee and related DTO type, one region
 * per type, all delegating to the shared GenericRepository. Each wrapper picks the stored type
 * through the generic argument or the DTO's static type and returns the repository's result
 * unchanged. Update wrappers stamp UpdatedAt with local DateTime.Now on the caller's own object
 * before handing it over, except the two employee queue types near the end, which pass the object
 * through untouched. List wrappers copy the repository's sequence into a new List with ToList, so
 * callers get a fully enumerated collection. The authentication path device region offers no read
 * wrappers, only insert, update and delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer.Repositories;
using time.track.logic.Dtos;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        #region AuthenticationPathDeviceDtos
        /// <summary>
        /// The insert passes the DTO through exactly as received, setting neither UpdatedAt nor any
        /// other field, so every value stored comes from the caller or from the repository itself.
        /// </summary>
        public bool AddAuthenticationPathDeviceDto(AuthenticationPathDeviceDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateAuthenticationPathDeviceDto(AuthenticationPathDeviceDto dto)
        {
            // The stamp is written onto the caller's instance before Update runs, so it stays on
            // that object even when Update returns false; DateTime.Now is local machine time, not
            // UTC.
            dto.UpdatedAt = DateTime.Now;
            // The Boolean from the repository is returned as is; this layer neither retries nor
            // throws when it is false.
            return GenericRepository.Update(dto);
        }
        public bool DeleteAuthenticationPathDeviceDto(Guid id)
        {
            // Only the Guid is passed, so the generic argument is the only thing telling the
            // repository which DTO type the id belongs to.
            return GenericRepository.Delete<AuthenticationPathDeviceDto>(id);
        }
        #endregion
        
        #region CardProfileDtos
        public List<CardProfileDto> GetAllCardProfileDto()
        {
            // The two GetAll arguments are fixed and identical in every list wrapper here. ToList
            // enumerates the result once into a new List, so adding to or removing from the
            // returned list does not touch the repository's sequence.
            return GenericRepository.GetAll<CardProfileDto>(null, true).ToList();
        }
        public CardProfileDto GetCardProfileDto(Guid id)
        {
            // Returns whatever the repository yields for this id; the wrapper adds no check for a
            // missing record, so callers handle that case themselves.
            return GenericRepository.Get<CardProfileDto>(id);
        }
        public bool AddCardProfileDto(CardProfileDto dto)
        {
            // No timestamp is assigned on insert, so a new record's UpdatedAt holds whatever the
            // caller left in it.
            return GenericRepository.Insert(dto);
        }
        public bool UpdateCardProfileDto(CardProfileDto dto)
        {
            // For example, an update issued at 14:30 local time writes 14:30 into UpdatedAt before
            // the repository sees the object, and the same instance keeps that value afterwards
            // whatever Update returns.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteCardProfileDto(Guid id)
        {
            // No existence check is made here, so the outcome for an unknown id is whatever the
            // repository reports.
            return GenericRepository.Delete<CardProfileDto>(id);
        }
        #endregion
        
        #region CardTypeDtos
        public List<CardTypeDto> GetAllCardTypeDto()
        {
            // The call does not return until every card type has been copied into the list, since
            // ToList runs the enumeration to its end.
            return GenericRepository.GetAll<CardTypeDto>(null, true).ToList();
        }
        public CardTypeDto GetCardTypeDto(Guid id)
        {
            // The method keeps no cache, so each call asks the repository again and repeated calls
            // can see newer data.
            return GenericRepository.Get<CardTypeDto>(id);
        }
        public bool AddCardTypeDto(CardTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateCardTypeDto(CardTypeDto dto)
        {
            // Stamping comes before the Update call so that the object the repository receives
            // already carries the new time.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteCardTypeDto(Guid id)
        {
            return GenericRepository.Delete<CardTypeDto>(id);
        }
        #endregion
        
        #region DeviceRestrictTimeZoneDtos
        public List<DeviceRestrictTimeZoneDto> GetAllDeviceRestrictTimeZoneDto()
        {
            // There is no paging or filtering, so the size of the returned list grows with the
            // number of stored records of this type.
            return GenericRepository.GetAll<DeviceRestrictTimeZoneDto>(null, true).ToList();
        }
        public DeviceRestrictTimeZoneDto GetDeviceRestrictTimeZoneDto(Guid id)
        {
            return GenericRepository.Get<DeviceRestrictTimeZoneDto>(id);
        }
        public bool AddDeviceRestrictTimeZoneDto(DeviceRestrictTimeZoneDto dto)
        {
            // No Guid is assigned here, so any id the DTO carries reaches the repository exactly
            // as the caller set it.
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceRestrictTimeZoneDto(DeviceRestrictTimeZoneDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            // The result is true or false as decided by the repository; this method adds no
            // validation of the DTO's fields before saving.
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceRestrictTimeZoneDto(Guid id)
        {
            return GenericRepository.Delete<DeviceRestrictTimeZoneDto>(id);
        }
        #endregion
        
        #region DeviceInbioAuthorizationDtos
        public List<DeviceInbioAuthorizationDto> GetAllDeviceInbioAuthorizationDto()
        {
            // Each call builds a fresh List, so two calls return two separate list instances even
            // when the stored data is unchanged.
            return GenericRepository.GetAll<DeviceInbioAuthorizationDto>(null, true).ToList();
        }
        public DeviceInbioAuthorizationDto GetDeviceInbioAuthorizationDto(Guid id)
        {
            return GenericRepository.Get<DeviceInbioAuthorizationDto>(id);
        }
        public bool AddDeviceInbioAuthorizationDto(DeviceInbioAuthorizationDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceInbioAuthorizationDto(DeviceInbioAuthorizationDto dto)
        {
            // This overwrites any UpdatedAt value the caller supplied; a caller cannot keep an
            // earlier time through this method.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceInbioAuthorizationDto(Guid id)
        {
            return GenericRepository.Delete<DeviceInbioAuthorizationDto>(id);
        }
        #endregion
        
        #region DeviceInbioConfigurationDtos
        public List<DeviceInbioConfigurationDto> GetAllDeviceInbioConfigurationDto()
        {
            // Same fixed GetAll arguments as every other list wrapper, materialized with ToList
            // before returning.
            return GenericRepository.GetAll<DeviceInbioConfigurationDto>(null, true).ToList();
        }
        public DeviceInbioConfigurationDto GetDeviceInbioConfigurationDto(Guid id)
        {
            return GenericRepository.Get<DeviceInbioConfigurationDto>(id);
        }
        public bool AddDeviceInbioConfigurationDto(DeviceInbioConfigurationDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceInbioConfigurationDto(DeviceInbioConfigurationDto dto)
        {
            // The timestamp is taken when this line runs, not when the repository commits, so a
            // slow Update stores a slightly earlier time.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceInbioConfigurationDto(Guid id)
        {
            return GenericRepository.Delete<DeviceInbioConfigurationDto>(id);
        }
        #endregion
        
        #region DeviceInbioEventDtos
        public List<DeviceInbioEventDto> GetAllDeviceInbioEventDto()
        {
            // Event records come back as one complete list; nothing here sorts them, so the order
            // is whatever the repository yields.
            return GenericRepository.GetAll<DeviceInbioEventDto>(null, true).ToList();
        }
        public DeviceInbioEventDto GetDeviceInbioEventDto(Guid id)
        {
            return GenericRepository.Get<DeviceInbioEventDto>(id);
        }
        public bool AddDeviceInbioEventDto(DeviceInbioEventDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceInbioEventDto(DeviceInbioEventDto dto)
        {
            // Both the stamp and the save act on the same object reference, so the caller sees the
            // new UpdatedAt as soon as this method returns.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceInbioEventDto(Guid id)
        {
            return GenericRepository.Delete<DeviceInbioEventDto>(id);
        }
        #endregion
        
        #region DeviceInbioMultiCardDtos
        public List<DeviceInbioMultiCardDto> GetAllDeviceInbioMultiCardDto()
        {
            // Reads all multi-card records through the shared GetAll path and copies them into a
            // List.
            return GenericRepository.GetAll<DeviceInbioMultiCardDto>(null, true).ToList();
        }
        public DeviceInbioMultiCardDto GetDeviceInbioMultiCardDto(Guid id)
        {
            return GenericRepository.Get<DeviceInbioMultiCardDto>(id);
        }
        public bool AddDeviceInbioMultiCardDto(DeviceInbioMultiCardDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceInbioMultiCardDto(DeviceInbioMultiCardDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceInbioMultiCardDto(Guid id)
        {
            // The generic argument selects the multi-card type, so the same Guid passed to another
            // Delete wrapper targets that other type instead.
            return GenericRepository.Delete<DeviceInbioMultiCardDto>(id);
        }
        #endregion
        
        #region DeviceInbioTriggerEventDtos
        public List<DeviceInbioTriggerEventDto> GetAllDeviceInbioTriggerEventDto()
        {
            // Trigger events are listed in full with no filter applied in this layer.
            return GenericRepository.GetAll<DeviceInbioTriggerEventDto>(null, true).ToList();
        }
        public DeviceInbioTriggerEventDto GetDeviceInbioTriggerEventDto(Guid id)
        {
            return GenericRepository.Get<DeviceInbioTriggerEventDto>(id);
        }
        public bool AddDeviceInbioTriggerEventDto(DeviceInbioTriggerEventDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceInbioTriggerEventDto(DeviceInbioTriggerEventDto dto)
        {
            // Two updates in quick succession each take their own DateTime.Now, so the later call
            // leaves the later time on the object.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceInbioTriggerEventDto(Guid id)
        {
            return GenericRepository.Delete<DeviceInbioTriggerEventDto>(id);
        }
        #endregion
        
        #region DeviceOpenTimeZoneDtos
        public List<DeviceOpenTimeZoneDto> GetAllDeviceOpenTimeZoneDto()
        {
            // Open time zone records are read in full and copied into a new List.
            return GenericRepository.GetAll<DeviceOpenTimeZoneDto>(null, true).ToList();
        }
        public DeviceOpenTimeZoneDto GetDeviceOpenTimeZoneDto(Guid id)
        {
            return GenericRepository.Get<DeviceOpenTimeZoneDto>(id);
        }
        public bool AddDeviceOpenTimeZoneDto(DeviceOpenTimeZoneDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceOpenTimeZoneDto(DeviceOpenTimeZoneDto dto)
        {
            // The stamp follows the same local-time rule as every other Update wrapper in the
            // earlier regions.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceOpenTimeZoneDto(Guid id)
        {
            return GenericRepository.Delete<DeviceOpenTimeZoneDto>(id);
        }
        #endregion
        
        #region DeviceRaspberryDtos
        public List<DeviceRaspberryDto> GetAllDeviceRaspberryDto()
        {
            // Lists every stored Raspberry device record; callers that need one device should use
            // the Guid lookup below instead of scanning this list.
            return GenericRepository.GetAll<DeviceRaspberryDto>(null, true).ToList();
        }
        public DeviceRaspberryDto GetDeviceRaspberryDto(Guid id)
        {
            return GenericRepository.Get<DeviceRaspberryDto>(id);
        }
        public bool AddDeviceRaspberryDto(DeviceRaspberryDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceRaspberryDto(DeviceRaspberryDto dto)
        {
            // The caller's object is changed in place, so passing a shared instance also changes
            // the UpdatedAt value seen by every holder of that reference.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceRaspberryDto(Guid id)
        {
            return GenericRepository.Delete<DeviceRaspberryDto>(id);
        }
        #endregion
        
        #region DeviceScheduleDtos
        public List<DeviceScheduleDto> GetAllDeviceScheduleDto()
        {
            // Schedules come back as a materialized list, safe to enumerate more than once without
            // calling the repository again.
            return GenericRepository.GetAll<DeviceScheduleDto>(null, true).ToList();
        }
        public DeviceScheduleDto GetDeviceScheduleDto(Guid id)
        {
            return GenericRepository.Get<DeviceScheduleDto>(id);
        }
        public bool AddDeviceScheduleDto(DeviceScheduleDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceScheduleDto(DeviceScheduleDto dto)
        {
            // Stamps the schedule before saving, like the other device wrappers.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceScheduleDto(Guid id)
        {
            return GenericRepository.Delete<DeviceScheduleDto>(id);
        }
        #endregion
        
        #region DeviceSynchronizationDtos
        public List<DeviceSynchronizationDto> GetAllDeviceSynchronizationDto()
        {
            // Synchronization records are read through the same fixed GetAll arguments and copied
            // with ToList.
            return GenericRepository.GetAll<DeviceSynchronizationDto>(null, true).ToList();
        }
        public DeviceSynchronizationDto GetDeviceSynchronizationDto(Guid id)
        {
            return GenericRepository.Get<DeviceSynchronizationDto>(id);
        }
        public bool AddDeviceSynchronizationDto(DeviceSynchronizationDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceSynchronizationDto(DeviceSynchronizationDto dto)
        {
            // The new UpdatedAt is assigned even if the repository then rejects the update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceSynchronizationDto(Guid id)
        {
            return GenericRepository.Delete<DeviceSynchronizationDto>(id);
        }
        #endregion
        
        #region DeviceTicketDtos
        public List<DeviceTicketDto> GetAllDeviceTicketDto()
        {
            // Ticket records are listed in full; there is no paging parameter on this method.
            return GenericRepository.GetAll<DeviceTicketDto>(null, true).ToList();
        }
        public DeviceTicketDto GetDeviceTicketDto(Guid id)
        {
            return GenericRepository.Get<DeviceTicketDto>(id);
        }
        public bool AddDeviceTicketDto(DeviceTicketDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceTicketDto(DeviceTicketDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceTicketDto(Guid id)
        {
            // Removal is by Guid only, with the type fixed by the generic argument.
            return GenericRepository.Delete<DeviceTicketDto>(id);
        }
        #endregion
        
        #region DeviceTimeZoneDtos
        public List<DeviceTimeZoneDto> GetAllDeviceTimeZoneDto()
        {
            // Time zone records are copied into a new List on each call.
            return GenericRepository.GetAll<DeviceTimeZoneDto>(null, true).ToList();
        }
        public DeviceTimeZoneDto GetDeviceTimeZoneDto(Guid id)
        {
            return GenericRepository.Get<DeviceTimeZoneDto>(id);
        }
        public bool AddDeviceTimeZoneDto(DeviceTimeZoneDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDeviceTimeZoneDto(DeviceTimeZoneDto dto)
        {
            // Local time again; values written here and in the other wrappers share one clock and
            // can be compared directly.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDeviceTimeZoneDto(Guid id)
        {
            return GenericRepository.Delete<DeviceTimeZoneDto>(id);
        }
        #endregion
        
        #region DiscountResumeDtos
        public List<DiscountResumeDto> GetAllDiscountResumeDto()
        {
            // Discount resume records are listed in full through the shared GetAll path.
            return GenericRepository.GetAll<DiscountResumeDto>(null, true).ToList();
        }
        public DiscountResumeDto GetDiscountResumeDto(Guid id)
        {
            return GenericRepository.Get<DiscountResumeDto>(id);
        }
        public bool AddDiscountResumeDto(DiscountResumeDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDiscountResumeDto(DiscountResumeDto dto)
        {
            // The stamp is set before the save, so the object handed to the repository already
            // carries it.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDiscountResumeDto(Guid id)
        {
            return GenericRepository.Delete<DiscountResumeDto>(id);
        }
        #endregion
        
        #region DoorDtos
        public List<DoorDto> GetAllDoorDto()
        {
            // All doors are returned in one list in repository order.
            return GenericRepository.GetAll<DoorDto>(null, true).ToList();
        }
        public DoorDto GetDoorDto(Guid id)
        {
            return GenericRepository.Get<DoorDto>(id);
        }
        public bool AddDoorDto(DoorDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDoorDto(DoorDto dto)
        {
            // Door updates take the current local time on the caller's object before saving.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDoorDto(Guid id)
        {
            return GenericRepository.Delete<DoorDto>(id);
        }
        #endregion
        
        #region DoorSoundDtos
        public List<DoorSoundDto> GetAllDoorSoundDto()
        {
            // Door sound records are fully enumerated into a new List.
            return GenericRepository.GetAll<DoorSoundDto>(null, true).ToList();
        }
        public DoorSoundDto GetDoorSoundDto(Guid id)
        {
            return GenericRepository.Get<DoorSoundDto>(id);
        }
        public bool AddDoorSoundDto(DoorSoundDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDoorSoundDto(DoorSoundDto dto)
        {
            // Stamps the door sound record in place, then saves it.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDoorSoundDto(Guid id)
        {
            return GenericRepository.Delete<DoorSoundDto>(id);
        }
        #endregion
        
        #region DoorTypeDtos
        public List<DoorTypeDto> GetAllDoorTypeDto()
        {
            // Door types are read through the same fixed GetAll arguments as every other list
            // wrapper.
            return GenericRepository.GetAll<DoorTypeDto>(null, true).ToList();
        }
        public DoorTypeDto GetDoorTypeDto(Guid id)
        {
            return GenericRepository.Get<DoorTypeDto>(id);
        }
        public bool AddDoorTypeDto(DoorTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateDoorTypeDto(DoorTypeDto dto)
        {
            // Same stamp-then-save order as the door wrappers above.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteDoorTypeDto(Guid id)
        {
            return GenericRepository.Delete<DoorTypeDto>(id);
        }
        #endregion
        
        #region EmployeeDependencyDtos
        public List<EmployeeDependencyDto> GetAllEmployeeDependencyDto()
        {
            // Dependency links are returned as a complete list without filtering.
            return GenericRepository.GetAll<EmployeeDependencyDto>(null, true).ToList();
        }
        public EmployeeDependencyDto GetEmployeeDependencyDto(Guid id)
        {
            return GenericRepository.Get<EmployeeDependencyDto>(id);
        }
        public bool AddEmployeeDependencyDto(EmployeeDependencyDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateEmployeeDependencyDto(EmployeeDependencyDto dto)
        {
            // The update carries the new local time on the caller's instance.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteEmployeeDependencyDto(Guid id)
        {
            return GenericRepository.Delete<EmployeeDependencyDto>(id);
        }
        #endregion
        
        #region EmployeeDoorDtos
        public List<EmployeeDoorDto> GetAllEmployeeDoorDto()
        {
            // Employee door records are fully enumerated into a new List.
            return GenericRepository.GetAll<EmployeeDoorDto>(null, true).ToList();
        }
        public EmployeeDoorDto GetEmployeeDoorDto(Guid id)
        {
            return GenericRepository.Get<EmployeeDoorDto>(id);
        }
        public bool AddEmployeeDoorDto(EmployeeDoorDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateEmployeeDoorDto(EmployeeDoorDto dto)
        {
            // Stamped in place before the repository call, like the other employee wrappers here.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteEmployeeDoorDto(Guid id)
        {
            return GenericRepository.Delete<EmployeeDoorDto>(id);
        }
        #endregion
        
        #region EmployeeQRCodeDtos
        public List<EmployeeQRCodeDto> GetAllEmployeeQRCodeDto()
        {
            // QR code records are listed in full through the shared GetAll path.
            return GenericRepository.GetAll<EmployeeQRCodeDto>(null, true).ToList();
        }
        public EmployeeQRCodeDto GetEmployeeQRCodeDto(Guid id)
        {
            return GenericRepository.Get<EmployeeQRCodeDto>(id);
        }
        public bool AddEmployeeQRCodeDto(EmployeeQRCodeDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateEmployeeQRCodeDto(EmployeeQRCodeDto dto)
        {
            // The timestamp is refreshed on the caller's object before saving.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteEmployeeQRCodeDto(Guid id)
        {
            return GenericRepository.Delete<EmployeeQRCodeDto>(id);
        }
        #endregion
        
        #region EmployeeToDeleteDtos
        public List<EmployeeToDeleteDto> GetAllEmployeeToDeleteDto()
        {
            // Queued deletion records are read in full and copied into a new List.
            return GenericRepository.GetAll<EmployeeToDeleteDto>(null, true).ToList();
        }
        public EmployeeToDeleteDto GetEmployeeToDeleteDto(Guid id)
        {
            return GenericRepository.Get<EmployeeToDeleteDto>(id);
        }
        public bool AddEmployeeToDeleteDto(EmployeeToDeleteDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateEmployeeToDeleteDto(EmployeeToDeleteDto dto)
        {
            // Unlike the Update wrappers in the preceding regions, this one leaves UpdatedAt
            // untouched and hands the object over exactly as received, so any timestamp must
            // already be set by the caller.
            return GenericRepository.Update(dto);
        }
        public bool DeleteEmployeeToDeleteDto(Guid id)
        {
            return GenericRepository.Delete<EmployeeToDeleteDto>(id);
        }
        #endregion
        
        #region EmployeeToReactivateDtos
        public List<EmployeeToReactivateDto> GetAllEmployeeToReactivateDto()
        {
            // Reactivation queue records are listed through the same fixed GetAll arguments.
            return GenericRepository.GetAll<EmployeeToReactivateDto>(null, true).ToList();
        }
        public EmployeeToReactivateDto GetEmployeeToReactivateDto(Guid id)
        {
            return GenericRepository.Get<EmployeeToReactivateDto>(id);
        }
        public bool AddEmployeeToReactivateDto(EmployeeToReactivateDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateEmployeeToReactivateDto(EmployeeToReactivateDto dto)
        {
            // Same pass-through as the deletion queue update: no timestamp is written here, so
            // UpdatedAt keeps the caller's value.
            return GenericRepository.Update(dto);
        }
        public bool DeleteEmployeeToReactivateDto(Guid id)
        {
            return GenericRepository.Delete<EmployeeToReactivateDto>(id);
        }
        #endregion
        
        #region FactoryPlateCorrectedDtos
        public List<FactoryPlateCorrectedDto> GetAllFactoryPlateCorrectedDto()
        {
            // Corrected plate records are read in full and materialized with ToList.
            return GenericRepository.GetAll<FactoryPlateCorrectedDto>(null, true).ToList();
        }
        public FactoryPlateCorrectedDto GetFactoryPlateCorrectedDto(Guid id)
        {
            return GenericRepository.Get<FactoryPlateCorrectedDto>(id);
        }
        public bool AddFactoryPlateCorrectedDto(FactoryPlateCorrectedDto dto)
        {
            return GenericRepository.Insert(dto);
        }
        public bool UpdateFactoryPlateCorrectedDto(FactoryPlateCorrectedDto dto)
        {
            // This region stamps again, as the earlier ones do, so only the two employee queue
            // types skip the UpdatedAt assignment.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        public bool DeleteFactoryPlateCorrectedDto(Guid id)
        {
            // Deletes a corrected plate record by Guid, returning the repository's Boolean
            // unchanged.
            return GenericRepository.Delete<FactoryPlateCorrectedDto>(id);
        }
        #endregion
    }
}
