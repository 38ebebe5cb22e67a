/*
 * Gives the data layer one create, read, update and delete set per DTO type, each a thin wrapper
 * that passes the call and the type argument on to GenericRepository. Reads hand back either a
 * list or a single record found by Guid, and writes return the repository's bool. Update is the
 * only method that changes data before delegating: it stamps UpdatedAt with the local clock. The
 * methods share no state here beyond GenericRepository, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using time.track.logic.Dtos;
using DataLayer.Repositories;

namespace DataLayer
{
    public partial class DataLayerDtos
    {

#region FactoryPlatePairDto
/// <summary>
/// Returns every stored FactoryPlatePairDto. ToList copies whatever sequence GetAll yields into a
/// new List, so callers can add to or remove from the result without touching the repository's own
/// collection.
/// </summary>
public List<FactoryPlatePairDto> GetAllFactoryPlatePairDto()
{
     // The three arguments (null, true, "") are passed unchanged in every GetAll call in this
     // class, so all list reads get the same repository options.
     return GenericRepository.GetAll<FactoryPlatePairDto>(null, true, "").ToList();
}
/// <summary>
/// Looks up one record by its Guid key and returns what the repository returns, including any value
/// it uses for a missing id.
/// </summary>
public FactoryPlatePairDto GetFactoryPlatePairDto(Guid id)
{
     return GenericRepository.Get<FactoryPlatePairDto>(id);
}
/// <summary>
/// Insert gets the dto exactly as the caller built it, so UpdatedAt and all other fields keep
/// whatever values the caller set.
/// </summary>
public bool AddFactoryPlatePairDto(FactoryPlatePairDto dto)
{
     return GenericRepository.Insert<FactoryPlatePairDto>(dto);
}

public bool UpdateFactoryPlatePairDto(FactoryPlatePairDto dto)
{
     // The stamp is written into the caller's own object before the repository is called. If
     // Update then returns false or throws, the dto still carries the new time. A null dto throws
     // NullReferenceException here, before the repository is reached.
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<FactoryPlatePairDto>(dto);
}

/// <summary>
/// Only the key is needed, so callers do not have to load the record before deleting it.
/// </summary>
public bool DeleteFactoryPlatePairDto(Guid id)
{
     return GenericRepository.Delete<FactoryPlatePairDto>(id);
}

#endregion


#region FactoryRegisterVehicleDto
/// <summary>
/// Each call runs a new GetAll and ToList, so two calls return two separate lists, even when the
/// stored data has not changed.
/// </summary>
public List<FactoryRegisterVehicleDto> GetAllFactoryRegisterVehicleDto()
{
     return GenericRepository.GetAll<FactoryRegisterVehicleDto>(null, true, "").ToList();
}
public FactoryRegisterVehicleDto GetFactoryRegisterVehicleDto(Guid id)
{
     return GenericRepository.Get<FactoryRegisterVehicleDto>(id);
}
public bool AddFactoryRegisterVehicleDto(FactoryRegisterVehicleDto dto)
{
     return GenericRepository.Insert<FactoryRegisterVehicleDto>(dto);
}

/// <summary>
/// DateTime.Now is local time with Kind set to Local. Two servers in different time zones that
/// update the same record will store stamps that differ by their UTC offset.
/// </summary>
public bool UpdateFactoryRegisterVehicleDto(FactoryRegisterVehicleDto dto)
{
     // Setting the stamp on every update means the last writer's time wins. If two updates run at
     // 10:00:01 and 10:00:03, the stored UpdatedAt is 10:00:03, provided the repository keeps what
     // it is given.
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<FactoryRegisterVehicleDto>(dto);
}

public bool DeleteFactoryRegisterVehicleDto(Guid id)
{
     return GenericRepository.Delete<FactoryRegisterVehicleDto>(id);
}

#endregion


#region GateDto
/// <summary>
/// The whole gate set is loaded into memory, so the cost of this call grows with the number of
/// stored rows.
/// </summary>
public List<GateDto> GetAllGateDto()
{
     return GenericRepository.GetAll<GateDto>(null, true, "").ToList();
}
public GateDto GetGateDto(Guid id)
{
     return GenericRepository.Get<GateDto>(id);
}
/// <summary>
/// The bool result comes straight from GenericRepository.Insert. Nothing here checks for duplicates
/// or validates the data first.
/// </summary>
public bool AddGateDto(GateDto dto)
{
     return GenericRepository.Insert<GateDto>(dto);
}

public bool UpdateGateDto(GateDto dto)
{
     // The stamp is set just before the write so it reflects the moment of the update, not when
     // the caller loaded or edited the dto.
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<GateDto>(dto);
}

public bool DeleteGateDto(Guid id)
{
     return GenericRepository.Delete<GateDto>(id);
}

#endregion


#region GateReaderDto
/// <summary>
/// Same pattern as GetAllGateDto, applied to GateReaderDto.
/// </summary>
public List<GateReaderDto> GetAllGateReaderDto()
{
     return GenericRepository.GetAll<GateReaderDto>(null, true, "").ToList();
}
public GateReaderDto GetGateReaderDto(Guid id)
{
     return GenericRepository.Get<GateReaderDto>(id);
}
public bool AddGateReaderDto(GateReaderDto dto)
{
     return GenericRepository.Insert<GateReaderDto>(dto);
}

/// <summary>
/// The assignment and the Update call are not atomic. Another thread that shares this dto instance
/// can see the new UpdatedAt before the write finishes.
/// </summary>
public bool UpdateGateReaderDto(GateReaderDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<GateReaderDto>(dto);
}

public bool DeleteGateReaderDto(Guid id)
{
     return GenericRepository.Delete<GateReaderDto>(id);
}

#endregion


#region GroupEmployeeDto
/// <summary>
/// Lists GroupEmployeeDto records. The list is built once on each call, and nothing is cached in
/// this class.
/// </summary>
public List<GroupEmployeeDto> GetAllGroupEmployeeDto()
{
     return GenericRepository.GetAll<GroupEmployeeDto>(null, true, "").ToList();
}
public GroupEmployeeDto GetGroupEmployeeDto(Guid id)
{
     return GenericRepository.Get<GroupEmployeeDto>(id);
}
public bool AddGroupEmployeeDto(GroupEmployeeDto dto)
{
     return GenericRepository.Insert<GroupEmployeeDto>(dto);
}

/// <summary>
/// Changing how UpdatedAt is set here changes only this type, because every region carries its own
/// copy of the stamping line.
/// </summary>
public bool UpdateGroupEmployeeDto(GroupEmployeeDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<GroupEmployeeDto>(dto);
}

public bool DeleteGroupEmployeeDto(Guid id)
{
     return GenericRepository.Delete<GroupEmployeeDto>(id);
}

#endregion


#region GroupVisitorDto
/// <summary>
/// Returns GroupVisitorDto records in whatever order GetAll produces; no sorting is applied here.
/// </summary>
public List<GroupVisitorDto> GetAllGroupVisitorDto()
{
     return GenericRepository.GetAll<GroupVisitorDto>(null, true, "").ToList();
}
public GroupVisitorDto GetGroupVisitorDto(Guid id)
{
     return GenericRepository.Get<GroupVisitorDto>(id);
}
public bool AddGroupVisitorDto(GroupVisitorDto dto)
{
     return GenericRepository.Insert<GroupVisitorDto>(dto);
}

/// <summary>
/// The stamp uses the system clock of the process that makes the call, not a time taken from the
/// data store.
/// </summary>
public bool UpdateGroupVisitorDto(GroupVisitorDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<GroupVisitorDto>(dto);
}

public bool DeleteGroupVisitorDto(Guid id)
{
     return GenericRepository.Delete<GroupVisitorDto>(id);
}

#endregion


#region GroupAccessScheduleDto
/// <summary>
/// Lists GroupAccessScheduleDto records using the same fixed GetAll arguments as every other list
/// method.
/// </summary>
public List<GroupAccessScheduleDto> GetAllGroupAccessScheduleDto()
{
     return GenericRepository.GetAll<GroupAccessScheduleDto>(null, true, "").ToList();
}
public GroupAccessScheduleDto GetGroupAccessScheduleDto(Guid id)
{
     return GenericRepository.Get<GroupAccessScheduleDto>(id);
}
public bool AddGroupAccessScheduleDto(GroupAccessScheduleDto dto)
{
     return GenericRepository.Insert<GroupAccessScheduleDto>(dto);
}

/// <summary>
/// Save the dto returned by this method only after checking the bool. Its UpdatedAt has already
/// changed whether or not the write succeeded.
/// </summary>
public bool UpdateGroupAccessScheduleDto(GroupAccessScheduleDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<GroupAccessScheduleDto>(dto);
}

public bool DeleteGroupAccessScheduleDto(Guid id)
{
     return GenericRepository.Delete<GroupAccessScheduleDto>(id);
}

#endregion


#region LedPanelMessageDto
/// <summary>
/// Returns a new list of LedPanelMessageDto records for each call.
/// </summary>
public List<LedPanelMessageDto> GetAllLedPanelMessageDto()
{
     return GenericRepository.GetAll<LedPanelMessageDto>(null, true, "").ToList();
}
public LedPanelMessageDto GetLedPanelMessageDto(Guid id)
{
     return GenericRepository.Get<LedPanelMessageDto>(id);
}
public bool AddLedPanelMessageDto(LedPanelMessageDto dto)
{
     return GenericRepository.Insert<LedPanelMessageDto>(dto);
}

/// <summary>
/// Repeated updates of one unchanged dto still write a fresh UpdatedAt each time, so the stamp
/// records the last save, not the last real change.
/// </summary>
public bool UpdateLedPanelMessageDto(LedPanelMessageDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<LedPanelMessageDto>(dto);
}

public bool DeleteLedPanelMessageDto(Guid id)
{
     return GenericRepository.Delete<LedPanelMessageDto>(id);
}

#endregion


#region LedPanelMessageTypeDto
/// <summary>
/// Lists LedPanelMessageTypeDto records, the same way as the other list reads.
/// </summary>
public List<LedPanelMessageTypeDto> GetAllLedPanelMessageTypeDto()
{
     return GenericRepository.GetAll<LedPanelMessageTypeDto>(null, true, "").ToList();
}
public LedPanelMessageTypeDto GetLedPanelMessageTypeDto(Guid id)
{
     return GenericRepository.Get<LedPanelMessageTypeDto>(id);
}
public bool AddLedPanelMessageTypeDto(LedPanelMessageTypeDto dto)
{
     return GenericRepository.Insert<LedPanelMessageTypeDto>(dto);
}

/// <summary>
/// Same update rule as the other types: stamp first, then delegate, then return the repository's
/// bool.
/// </summary>
public bool UpdateLedPanelMessageTypeDto(LedPanelMessageTypeDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<LedPanelMessageTypeDto>(dto);
}

public bool DeleteLedPanelMessageTypeDto(Guid id)
{
     return GenericRepository.Delete<LedPanelMessageTypeDto>(id);
}

#endregion


#region LprInfoReceivedDto
/// <summary>
/// Reads all LprInfoReceivedDto rows. Because ToList forces the query to run here, any repository
/// error surfaces inside this call and not later, when the result is enumerated.
/// </summary>
public List<LprInfoReceivedDto> GetAllLprInfoReceivedDto()
{
     return GenericRepository.GetAll<LprInfoReceivedDto>(null, true, "").ToList();
}
public LprInfoReceivedDto GetLprInfoReceivedDto(Guid id)
{
     return GenericRepository.Get<LprInfoReceivedDto>(id);
}
public bool AddLprInfoReceivedDto(LprInfoReceivedDto dto)
{
     return GenericRepository.Insert<LprInfoReceivedDto>(dto);
}

/// <summary>
/// An update to a received record still refreshes UpdatedAt here, so that field shows when the row
/// was last edited, not when the data was received.
/// </summary>
public bool UpdateLprInfoReceivedDto(LprInfoReceivedDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<LprInfoReceivedDto>(dto);
}

public bool DeleteLprInfoReceivedDto(Guid id)
{
     return GenericRepository.Delete<LprInfoReceivedDto>(id);
}

#endregion


#region ManualOpenRegisterDto
/// <summary>
/// Returns every ManualOpenRegisterDto record as a fresh list.
/// </summary>
public List<ManualOpenRegisterDto> GetAllManualOpenRegisterDto()
{
     return GenericRepository.GetAll<ManualOpenRegisterDto>(null, true, "").ToList();
}
public ManualOpenRegisterDto GetManualOpenRegisterDto(Guid id)
{
     return GenericRepository.Get<ManualOpenRegisterDto>(id);
}
public bool AddManualOpenRegisterDto(ManualOpenRegisterDto dto)
{
     return GenericRepository.Insert<ManualOpenRegisterDto>(dto);
}

/// <summary>
/// The caller does not need to set UpdatedAt; any value it had set is overwritten by this line.
/// </summary>
public bool UpdateManualOpenRegisterDto(ManualOpenRegisterDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<ManualOpenRegisterDto>(dto);
}

public bool DeleteManualOpenRegisterDto(Guid id)
{
     return GenericRepository.Delete<ManualOpenRegisterDto>(id);
}

#endregion


#region MovimentDirectionDto
/// <summary>
/// Lists MovimentDirectionDto records with the shared GetAll arguments.
/// </summary>
public List<MovimentDirectionDto> GetAllMovimentDirectionDto()
{
     return GenericRepository.GetAll<MovimentDirectionDto>(null, true, "").ToList();
}
public MovimentDirectionDto GetMovimentDirectionDto(Guid id)
{
     return GenericRepository.Get<MovimentDirectionDto>(id);
}
public bool AddMovimentDirectionDto(MovimentDirectionDto dto)
{
     return GenericRepository.Insert<MovimentDirectionDto>(dto);
}

/// <summary>
/// The stamp is applied before delegating, like the other Update methods.
/// </summary>
public bool UpdateMovimentDirectionDto(MovimentDirectionDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<MovimentDirectionDto>(dto);
}

public bool DeleteMovimentDirectionDto(Guid id)
{
     return GenericRepository.Delete<MovimentDirectionDto>(id);
}

#endregion


#region MovimentVisitorDto
/// <summary>
/// Returns all MovimentVisitorDto records, one new list per call.
/// </summary>
public List<MovimentVisitorDto> GetAllMovimentVisitorDto()
{
     return GenericRepository.GetAll<MovimentVisitorDto>(null, true, "").ToList();
}
public MovimentVisitorDto GetMovimentVisitorDto(Guid id)
{
     return GenericRepository.Get<MovimentVisitorDto>(id);
}
public bool AddMovimentVisitorDto(MovimentVisitorDto dto)
{
     return GenericRepository.Insert<MovimentVisitorDto>(dto);
}

/// <summary>
/// Same stamping rule, applied to MovimentVisitorDto before the repository update.
/// </summary>
public bool UpdateMovimentVisitorDto(MovimentVisitorDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<MovimentVisitorDto>(dto);
}

public bool DeleteMovimentVisitorDto(Guid id)
{
     return GenericRepository.Delete<MovimentVisitorDto>(id);
}

#endregion


#region MovimentVisitorLogDto
/// <summary>
/// Returns every MovimentVisitorLogDto row. The data layer puts no paging or limit on this call.
/// </summary>
public List<MovimentVisitorLogDto> GetAllMovimentVisitorLogDto()
{
     return GenericRepository.GetAll<MovimentVisitorLogDto>(null, true, "").ToList();
}
public MovimentVisitorLogDto GetMovimentVisitorLogDto(Guid id)
{
     return GenericRepository.Get<MovimentVisitorLogDto>(id);
}
public bool AddMovimentVisitorLogDto(MovimentVisitorLogDto dto)
{
     return GenericRepository.Insert<MovimentVisitorLogDto>(dto);
}

/// <summary>
/// Log rows can be edited through this method like any other type; the stamp is the only field this
/// layer changes.
/// </summary>
public bool UpdateMovimentVisitorLogDto(MovimentVisitorLogDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<MovimentVisitorLogDto>(dto);
}

public bool DeleteMovimentVisitorLogDto(Guid id)
{
     return GenericRepository.Delete<MovimentVisitorLogDto>(id);
}

#endregion


#region NGDispenserDto
/// <summary>
/// Lists NGDispenserDto records through the shared generic path.
/// </summary>
public List<NGDispenserDto> GetAllNGDispenserDto()
{
     return GenericRepository.GetAll<NGDispenserDto>(null, true, "").ToList();
}
public NGDispenserDto GetNGDispenserDto(Guid id)
{
     return GenericRepository.Get<NGDispenserDto>(id);
}
public bool AddNGDispenserDto(NGDispenserDto dto)
{
     return GenericRepository.Insert<NGDispenserDto>(dto);
}

/// <summary>
/// Stamps, then updates the NGDispenserDto record.
/// </summary>
public bool UpdateNGDispenserDto(NGDispenserDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<NGDispenserDto>(dto);
}

public bool DeleteNGDispenserDto(Guid id)
{
     return GenericRepository.Delete<NGDispenserDto>(id);
}

#endregion


#region NGReaderDto
/// <summary>
/// Lists NGReaderDto records through the shared generic path.
/// </summary>
public List<NGReaderDto> GetAllNGReaderDto()
{
     return GenericRepository.GetAll<NGReaderDto>(null, true, "").ToList();
}
public NGReaderDto GetNGReaderDto(Guid id)
{
     return GenericRepository.Get<NGReaderDto>(id);
}
public bool AddNGReaderDto(NGReaderDto dto)
{
     return GenericRepository.Insert<NGReaderDto>(dto);
}

/// <summary>
/// Stamps, then updates the NGReaderDto record.
/// </summary>
public bool UpdateNGReaderDto(NGReaderDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<NGReaderDto>(dto);
}

public bool DeleteNGReaderDto(Guid id)
{
     return GenericRepository.Delete<NGReaderDto>(id);
}

#endregion


#region NGRelayDto
/// <summary>
/// Lists NGRelayDto records through the shared generic path.
/// </summary>
public List<NGRelayDto> GetAllNGRelayDto()
{
     return GenericRepository.GetAll<NGRelayDto>(null, true, "").ToList();
}
public NGRelayDto GetNGRelayDto(Guid id)
{
     return GenericRepository.Get<NGRelayDto>(id);
}
public bool AddNGRelayDto(NGRelayDto dto)
{
     return GenericRepository.Insert<NGRelayDto>(dto);
}

/// <summary>
/// Stamps, then updates the NGRelayDto record.
/// </summary>
public bool UpdateNGRelayDto(NGRelayDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<NGRelayDto>(dto);
}

public bool DeleteNGRelayDto(Guid id)
{
     return GenericRepository.Delete<NGRelayDto>(id);
}

#endregion


#region PlateDto
/// <summary>
/// Returns all PlateDto records in a new list.
/// </summary>
public List<PlateDto> GetAllPlateDto()
{
     return GenericRepository.GetAll<PlateDto>(null, true, "").ToList();
}
public PlateDto GetPlateDto(Guid id)
{
     return GenericRepository.Get<PlateDto>(id);
}
public bool AddPlateDto(PlateDto dto)
{
     return GenericRepository.Insert<PlateDto>(dto);
}

/// <summary>
/// The plate dto is stamped before it is written, so the stored row shows the time of this call.
/// </summary>
public bool UpdatePlateDto(PlateDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<PlateDto>(dto);
}

public bool DeletePlateDto(Guid id)
{
     return GenericRepository.Delete<PlateDto>(id);
}

#endregion


#region ReaderDto
/// <summary>
/// Returns all ReaderDto records in a new list.
/// </summary>
public List<ReaderDto> GetAllReaderDto()
{
     return GenericRepository.GetAll<ReaderDto>(null, true, "").ToList();
}
public ReaderDto GetReaderDto(Guid id)
{
     return GenericRepository.Get<ReaderDto>(id);
}
public bool AddReaderDto(ReaderDto dto)
{
     return GenericRepository.Insert<ReaderDto>(dto);
}

/// <summary>
/// Stamps the ReaderDto with local time, then delegates the write.
/// </summary>
public bool UpdateReaderDto(ReaderDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<ReaderDto>(dto);
}

public bool DeleteReaderDto(Guid id)
{
     return GenericRepository.Delete<ReaderDto>(id);
}

#endregion


#region RegisterEntryControlDto
/// <summary>
/// Returns all RegisterEntryControlDto records in a new list.
/// </summary>
public List<RegisterEntryControlDto> GetAllRegisterEntryControlDto()
{
     return GenericRepository.GetAll<RegisterEntryControlDto>(null, true, "").ToList();
}
public RegisterEntryControlDto GetRegisterEntryControlDto(Guid id)
{
     return GenericRepository.Get<RegisterEntryControlDto>(id);
}
public bool AddRegisterEntryControlDto(RegisterEntryControlDto dto)
{
     return GenericRepository.Insert<RegisterEntryControlDto>(dto);
}

/// <summary>
/// Stamps the dto, then delegates the update to the repository.
/// </summary>
public bool UpdateRegisterEntryControlDto(RegisterEntryControlDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<RegisterEntryControlDto>(dto);
}

public bool DeleteRegisterEntryControlDto(Guid id)
{
     return GenericRepository.Delete<RegisterEntryControlDto>(id);
}

#endregion


#region RegisterEntryControlUserDto
/// <summary>
/// Returns all RegisterEntryControlUserDto records in a new list.
/// </summary>
public List<RegisterEntryControlUserDto> GetAllRegisterEntryControlUserDto()
{
     return GenericRepository.GetAll<RegisterEntryControlUserDto>(null, true, "").ToList();
}
public RegisterEntryControlUserDto GetRegisterEntryControlUserDto(Guid id)
{
     return GenericRepository.Get<RegisterEntryControlUserDto>(id);
}
public bool AddRegisterEntryControlUserDto(RegisterEntryControlUserDto dto)
{
     return GenericRepository.Insert<RegisterEntryControlUserDto>(dto);
}

/// <summary>
/// Stamps the dto, then delegates the update to the repository.
/// </summary>
public bool UpdateRegisterEntryControlUserDto(RegisterEntryControlUserDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<RegisterEntryControlUserDto>(dto);
}

public bool DeleteRegisterEntryControlUserDto(Guid id)
{
     return GenericRepository.Delete<RegisterEntryControlUserDto>(id);
}

#endregion


#region RelayDto
/// <summary>
/// Returns all RelayDto records in a new list.
/// </summary>
public List<RelayDto> GetAllRelayDto()
{
     return GenericRepository.GetAll<RelayDto>(null, true, "").ToList();
}
public RelayDto GetRelayDto(Guid id)
{
     return GenericRepository.Get<RelayDto>(id);
}
public bool AddRelayDto(RelayDto dto)
{
     return GenericRepository.Insert<RelayDto>(dto);
}

/// <summary>
/// Stamps the RelayDto before the repository update.
/// </summary>
public bool UpdateRelayDto(RelayDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<RelayDto>(dto);
}

public bool DeleteRelayDto(Guid id)
{
     return GenericRepository.Delete<RelayDto>(id);
}

#endregion


#region ReserveDto
/// <summary>
/// Returns all ReserveDto records in a new list.
/// </summary>
public List<ReserveDto> GetAllReserveDto()
{
     return GenericRepository.GetAll<ReserveDto>(null, true, "").ToList();
}
public ReserveDto GetReserveDto(Guid id)
{
     return GenericRepository.Get<ReserveDto>(id);
}
public bool AddReserveDto(ReserveDto dto)
{
     return GenericRepository.Insert<ReserveDto>(dto);
}

/// <summary>
/// Stamps the ReserveDto before the repository update.
/// </summary>
public bool UpdateReserveDto(ReserveDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<ReserveDto>(dto);
}

public bool DeleteReserveDto(Guid id)
{
     return GenericRepository.Delete<ReserveDto>(id);
}

#endregion


#region RoomDto
/// <summary>
/// Returns all RoomDto records in a new list.
/// </summary>
public List<RoomDto> GetAllRoomDto()
{
     return GenericRepository.GetAll<RoomDto>(null, true, "").ToList();
}
public RoomDto GetRoomDto(Guid id)
{
     return GenericRepository.Get<RoomDto>(id);
}
public bool AddRoomDto(RoomDto dto)
{
     return GenericRepository.Insert<RoomDto>(dto);
}

/// <summary>
/// Stamps the RoomDto before the repository update.
/// </summary>
public bool UpdateRoomDto(RoomDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<RoomDto>(dto);
}

public bool DeleteRoomDto(Guid id)
{
     return GenericRepository.Delete<RoomDto>(id);
}

#endregion


#region RoomPlaceDto
/// <summary>
/// Returns all RoomPlaceDto records in a new list.
/// </summary>
public List<RoomPlaceDto> GetAllRoomPlaceDto()
{
     return GenericRepository.GetAll<RoomPlaceDto>(null, true, "").ToList();
}
public RoomPlaceDto GetRoomPlaceDto(Guid id)
{
     return GenericRepository.Get<RoomPlaceDto>(id);
}
public bool AddRoomPlaceDto(RoomPlaceDto dto)
{
     return GenericRepository.Insert<RoomPlaceDto>(dto);
}

/// <summary>
/// Stamps the RoomPlaceDto before the repository update.
/// </summary>
public bool UpdateRoomPlaceDto(RoomPlaceDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<RoomPlaceDto>(dto);
}

public bool DeleteRoomPlaceDto(Guid id)
{
     return GenericRepository.Delete<RoomPlaceDto>(id);
}

#endregion


#region SpaceDto
/// <summary>
/// Returns all SpaceDto records in a new list.
/// </summary>
public List<SpaceDto> GetAllSpaceDto()
{
     return GenericRepository.GetAll<SpaceDto>(null, true, "").ToList();
}
public SpaceDto GetSpaceDto(Guid id)
{
     return GenericRepository.Get<SpaceDto>(id);
}
public bool AddSpaceDto(SpaceDto dto)
{
     return GenericRepository.Insert<SpaceDto>(dto);
}

/// <summary>
/// Stamps the SpaceDto before the repository update.
/// </summary>
public bool UpdateSpaceDto(SpaceDto dto)
{
     dto.UpdatedAt = DateTime.Now;
     return GenericRepository.Update<SpaceDto>(dto);
}

/// <summary>
/// Removes a SpaceDto by key and returns the repository's bool unchanged.
/// </summary>
public bool DeleteSpaceDto(Guid id)
{
     return GenericRepository.Delete<SpaceDto>(id);
}

#endregion

    }
}
