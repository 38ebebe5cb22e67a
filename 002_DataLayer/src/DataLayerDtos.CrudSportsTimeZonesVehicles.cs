using DataLayer.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace DataLayer
{
    /// <summary>
    /// Clase que contiene los metodos llamados desde logica
    /// </summary>
    public partial class DataLayerDtos
    {
        #region SpacePlaceDto
        #region Methods
        /// <summary>
        /// Recupera las SpacePlaceDto que contiene la base
        /// </summary>
        /// <returns>List<SpacePlaceDto></returns>
        public List<SpacePlaceDto> GetAllSpacePlaceDto()
        {
            // There is no filter or sort argument here. ToList builds a new List, so callers may
            // add or remove entries without affecting the repository's result.
            return GenericRepository.GetAll<SpacePlaceDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una SpacePlaceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SpacePlaceDto</returns>
        public SpacePlaceDto GetSpacePlaceDto(Guid id)
        {
            // This looks up one row by its Guid key. What comes back for an unknown id is decided
            // by GenericRepository.Get.
            return GenericRepository.Get<SpacePlaceDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSpacePlaceDto(SpacePlaceDto dto)
        {
            // No field is set before Insert, so the row is written exactly as the caller filled
            // it.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SpacePlaceDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSpacePlaceDto(SpacePlaceDto dto)
        {
            // UpdatedAt is set on the caller's own object before the write, so the stamp is part
            // of what is stored. It stays on the object even when Update returns false.
            // DateTime.Now is local machine time, not UTC, so comparing it with UTC values needs a
            // conversion first.
            dto.UpdatedAt = DateTime.Now;
            // The bool result comes straight from GenericRepository.Update, and nothing else is
            // done with it here.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SpacePlaceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSpacePlaceDto(Guid id)
        {
            // This deletes by Guid key only. The bool comes straight from
            // GenericRepository.Delete.
            return GenericRepository.Delete<SpacePlaceDto>(id);
        }
        #endregion
        #endregion
        #region RoomDeviceDto
        #region Methods
        /// <summary>
        /// Recupera las RoomDeviceDto que contiene la base
        /// </summary>
        /// <returns>List<RoomDeviceDto></returns>
        public List<RoomDeviceDto> GetAllRoomDeviceDto()
        {
            // This lists every row, and ToList hands back a new List.
            return GenericRepository.GetAll<RoomDeviceDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una RoomDeviceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>RoomDeviceDto</returns>
        public RoomDeviceDto GetRoomDeviceDto(Guid id)
        {
            // This reads one row by Guid key through the repository.
            return GenericRepository.Get<RoomDeviceDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddRoomDeviceDto(RoomDeviceDto dto)
        {
            // The dto is inserted as given, with no timestamp set here.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una RoomDeviceDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateRoomDeviceDto(RoomDeviceDto dto)
        {
            // This uses the same stamping as UpdateSpacePlaceDto: local time, set on the caller's
            // object before the write.
            dto.UpdatedAt = DateTime.Now;
            // The dto is written with the fresh UpdatedAt already in it.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una RoomDeviceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteRoomDeviceDto(Guid id)
        {
            // This removes the row with this key, and the result is passed through.
            return GenericRepository.Delete<RoomDeviceDto>(id);
        }
        #endregion
        #endregion
        #region SpaceDeviceDto
        #region Methods
        /// <summary>
        /// Recupera las SpaceDeviceDto que contiene la base
        /// </summary>
        /// <returns>List<SpaceDeviceDto></returns>
        public List<SpaceDeviceDto> GetAllSpaceDeviceDto()
        {
            // This lists every row with no filter, as a new List.
            return GenericRepository.GetAll<SpaceDeviceDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una SpaceDeviceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SpaceDeviceDto</returns>
        public SpaceDeviceDto GetSpaceDeviceDto(Guid id)
        {
            // This reads a single row by its Guid key.
            return GenericRepository.Get<SpaceDeviceDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSpaceDeviceDto(SpaceDeviceDto dto)
        {
            // This inserts the dto unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SpaceDeviceDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSpaceDeviceDto(SpaceDeviceDto dto)
        {
            // The local-time stamp is placed on the passed object before Update, so it changes
            // even when the write fails.
            dto.UpdatedAt = DateTime.Now;
            // The result is returned without further checks.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SpaceDeviceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSpaceDeviceDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<SpaceDeviceDto>(id);
        }
        #endregion
        #endregion
        #region SensorDto
        #region Methods
        /// <summary>
        /// Recupera las SensorDto que contiene la base
        /// </summary>
        /// <returns>List<SensorDto></returns>
        public List<SensorDto> GetAllSensorDto()
        {
            // This lists every sensor row, as a new List.
            return GenericRepository.GetAll<SensorDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una SensorDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SensorDto</returns>
        public SensorDto GetSensorDto(Guid id)
        {
            // This reads one sensor by Guid key.
            return GenericRepository.Get<SensorDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSensorDto(SensorDto dto)
        {
            // The sensor is inserted exactly as filled by the caller.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SensorDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSensorDto(SensorDto dto)
        {
            // Stamping must happen before Update; moving it after the call would leave the stored
            // row with the old UpdatedAt.
            dto.UpdatedAt = DateTime.Now;
            // The repository result is passed through unchanged.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SensorDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSensorDto(Guid id)
        {
            // This deletes the sensor row with this key.
            return GenericRepository.Delete<SensorDto>(id);
        }
        #endregion
        #endregion
        #region SportClassDto
        #region Methods
        /// <summary>
        /// Recupera las SportClassDto que contiene la base
        /// </summary>
        /// <returns>List<SportClassDto></returns>
        public List<SportClassDto> GetAllSportClassDto(bool onlyEnable = false)
        {
            // The filter goes to GenericRepository as a raw SQL fragment that begins with AND, not
            // as a bound parameter. Only fixed text is placed in it here, and no caller input
            // reaches the fragment.
            var where = ""; 
            // Sport classes mark availability in a column named enable. Time zones and visitors
            // use active instead, so check the column name before copying this line to another
            // type.
            if (onlyEnable) where = $"AND enable = 1";
            // With onlyEnable false no extra condition is passed and every row is listed. Either
            // way the rows come back in a new List that the caller owns.
            return GenericRepository.GetAll<SportClassDto>("name", true, where).ToList();
        }

        /// <summary>
        /// Optiene el dato de una SportClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SportClassDto</returns>
        public SportClassDto GetSportClassDto(Guid id)
        {
            // This reads one sport class by key, whatever its enable value.
            return GenericRepository.Get<SportClassDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSportClassDto(SportClassDto dto)
        {
            // The sport class is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SportClassDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSportClassDto(SportClassDto dto)
        {
            // The caller's sport class object carries the new local timestamp after this line.
            dto.UpdatedAt = DateTime.Now;
            // The written row includes the UpdatedAt set just above.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SportClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSportClassDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<SportClassDto>(id);
        }
        #endregion
        #endregion
        #region VisitorSportClassDto
        #region Methods
        /// <summary>
        /// Recupera las VisitorSportClassDto que contiene la base
        /// </summary>
        /// <returns>List<VisitorSportClassDto></returns>
        public List<VisitorSportClassDto> GetAllVisitorSportClassDto()
        {
            // This lists every row with no filter, as a new List.
            return GenericRepository.GetAll<VisitorSportClassDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VisitorSportClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VisitorSportClassDto</returns>
        public VisitorSportClassDto GetVisitorSportClassDto(Guid id)
        {
            // This reads one row by Guid key.
            return GenericRepository.Get<VisitorSportClassDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVisitorSportClassDto(VisitorSportClassDto dto)
        {
            // The dto is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VisitorSportClassDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVisitorSportClassDto(VisitorSportClassDto dto)
        {
            // This uses the same local-time stamp before the write as the other updates.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through from GenericRepository.Update.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VisitorSportClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVisitorSportClassDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VisitorSportClassDto>(id);
        }
        #endregion
        #endregion
        #region SportClassEntryDto
        #region Methods
        /// <summary>
        /// Recupera las SportClassEntryDto que contiene la base
        /// </summary>
        /// <returns>List<SportClassEntryDto></returns>
        public List<SportClassEntryDto> GetAllSportClassEntryDto()
        {
            // This lists every entry, as a new List.
            return GenericRepository.GetAll<SportClassEntryDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una SportClassEntryDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SportClassEntryDto</returns>
        public SportClassEntryDto GetSportClassEntryDto(Guid id)
        {
            // This reads one entry by Guid key.
            return GenericRepository.Get<SportClassEntryDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSportClassEntryDto(SportClassEntryDto dto)
        {
            // The entry is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SportClassEntryDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSportClassEntryDto(SportClassEntryDto dto)
        {
            // The stamp is placed on the entry object before it is written.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through unchanged.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SportClassEntryDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSportClassEntryDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<SportClassEntryDto>(id);
        }
        #endregion
        #endregion
        #region SportTeamClassDto
        #region Methods
        /// <summary>
        /// Recupera las SportTeamClassDto que contiene la base
        /// </summary>
        /// <returns>List<SportTeamClassDto></returns>
        public List<SportTeamClassDto> GetAllSportTeamClassDto(bool onlyEnable = false)
        {
            // Team classes test the same enable column as sport classes, not the active column
            // used by time zones and visitors.
            var where = "";
            if (onlyEnable) where = $"AND enable = 1";
            // The column, flag and filter shape match GetAllSportClassDto.
            return GenericRepository.GetAll<SportTeamClassDto>("name", true, where).ToList();
        }

        /// <summary>
        /// Optiene el dato de una SportTeamClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SportTeamClassDto</returns>
        public SportTeamClassDto GetSportTeamClassDto(Guid id)
        {
            // This reads one team class by key, whatever its enable value.
            return GenericRepository.Get<SportTeamClassDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSportTeamClassDto(SportTeamClassDto dto)
        {
            // The team class is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SportTeamClassDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSportTeamClassDto(SportTeamClassDto dto)
        {
            // The local-time stamp is applied to the team class before the write.
            dto.UpdatedAt = DateTime.Now;
            // The stored row includes the stamp.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SportTeamClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSportTeamClassDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<SportTeamClassDto>(id);
        }
        #endregion
        #endregion
        #region SportTeamClassSportClassDto
        #region Methods
        /// <summary>
        /// Recupera las SportTeamClassSportClassDto que contiene la base
        /// </summary>
        /// <returns>List<SportTeamClassSportClassDto></returns>
        public List<SportTeamClassSportClassDto> GetAllSportTeamClassSportClassDto()
        {
            // This lists every link row with no filter.
            return GenericRepository.GetAll<SportTeamClassSportClassDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una SportTeamClassSportClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>SportTeamClassSportClassDto</returns>
        public SportTeamClassSportClassDto GetSportTeamClassSportClassDto(Guid id)
        {
            // This reads one link row by Guid key.
            return GenericRepository.Get<SportTeamClassSportClassDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddSportTeamClassSportClassDto(SportTeamClassSportClassDto dto)
        {
            // The link row is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una SportTeamClassSportClassDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateSportTeamClassSportClassDto(SportTeamClassSportClassDto dto)
        {
            // The link object is stamped in local time before Update.
            dto.UpdatedAt = DateTime.Now;
            // The result comes straight from the repository.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una SportTeamClassSportClassDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteSportTeamClassSportClassDto(Guid id)
        {
            // This deletes the link row by key.
            return GenericRepository.Delete<SportTeamClassSportClassDto>(id);
        }
        #endregion
        #endregion
        #region TagDto
        #region Methods
        /// <summary>
        /// Recupera las TagDto que contiene la base
        /// </summary>
        /// <returns>List<TagDto></returns>
        public List<TagDto> GetAllTagDto()
        {
            // This lists every tag, as a new List.
            return GenericRepository.GetAll<TagDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una TagDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TagDto</returns>
        public TagDto GetTagDto(Guid id)
        {
            // This reads one tag by Guid key.
            return GenericRepository.Get<TagDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTagDto(TagDto dto)
        {
            // The tag is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TagDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTagDto(TagDto dto)
        {
            // The tag object is stamped before the write, so the caller sees the new value
            // afterwards.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TagDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTagDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TagDto>(id);
        }
        #endregion
        #endregion
        #region TimeZoneDto
        #region Methods
        /// <summary>
        /// Recupera las TimeZoneDto que contiene la base
        /// </summary>
        /// <returns>List<TimeZoneDto></returns>
        public List<TimeZoneDto> GetAllTimeZoneDto(bool onlyEnable = false)
        {
            // The parameter is still named onlyEnable, but for time zones the column tested is
            // active, not enable.
            var where = "";
            if (onlyEnable) where = $"AND active = 1";
            // This passes the name column and the flag true to GetAll, the same as the two sport
            // listings.
            return GenericRepository.GetAll<TimeZoneDto>("name", true, where).ToList();
        }

        /// <summary>
        /// Optiene el dato de una TimeZoneDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TimeZoneDto</returns>
        public TimeZoneDto GetTimeZoneDto(Guid id)
        {
            // This reads one time zone by key, whether active or not.
            return GenericRepository.Get<TimeZoneDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTimeZoneDto(TimeZoneDto dto)
        {
            // The time zone is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TimeZoneDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTimeZoneDto(TimeZoneDto dto)
        {
            // The time zone object receives the local-time stamp before Update.
            dto.UpdatedAt = DateTime.Now;
            // The stored row includes the new UpdatedAt.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TimeZoneDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTimeZoneDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TimeZoneDto>(id);
        }
        #endregion
        #endregion
        #region TimeZoneEmployeeScheduleDto
        #region Methods
        /// <summary>
        /// Recupera las TimeZoneEmployeeScheduleDto que contiene la base
        /// </summary>
        /// <returns>List<TimeZoneEmployeeScheduleDto></returns>
        public List<TimeZoneEmployeeScheduleDto> GetAllTimeZoneEmployeeScheduleDto()
        {
            // This lists every row with no filter.
            return GenericRepository.GetAll<TimeZoneEmployeeScheduleDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una TimeZoneEmployeeScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TimeZoneEmployeeScheduleDto</returns>
        public TimeZoneEmployeeScheduleDto GetTimeZoneEmployeeScheduleDto(Guid id)
        {
            // This reads one row by Guid key.
            return GenericRepository.Get<TimeZoneEmployeeScheduleDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTimeZoneEmployeeScheduleDto(TimeZoneEmployeeScheduleDto dto)
        {
            // The dto is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TimeZoneEmployeeScheduleDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTimeZoneEmployeeScheduleDto(TimeZoneEmployeeScheduleDto dto)
        {
            // The stamp is set on the schedule object before writing it.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through unchanged.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TimeZoneEmployeeScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTimeZoneEmployeeScheduleDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TimeZoneEmployeeScheduleDto>(id);
        }
        #endregion
        #endregion
        #region TimeZoneGroupScheduleDto
        #region Methods
        /// <summary>
        /// Recupera las TimeZoneGroupScheduleDto que contiene la base
        /// </summary>
        /// <returns>List<TimeZoneGroupScheduleDto></returns>
        public List<TimeZoneGroupScheduleDto> GetAllTimeZoneGroupScheduleDto()
        {
            // This lists every row with no filter.
            return GenericRepository.GetAll<TimeZoneGroupScheduleDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una TimeZoneGroupScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TimeZoneGroupScheduleDto</returns>
        public TimeZoneGroupScheduleDto GetTimeZoneGroupScheduleDto(Guid id)
        {
            // This reads one row by Guid key.
            return GenericRepository.Get<TimeZoneGroupScheduleDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTimeZoneGroupScheduleDto(TimeZoneGroupScheduleDto dto)
        {
            // The dto is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TimeZoneGroupScheduleDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTimeZoneGroupScheduleDto(TimeZoneGroupScheduleDto dto)
        {
            // This uses the same local-time stamp as the other schedule updates.
            dto.UpdatedAt = DateTime.Now;
            // The repository result is returned as is.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TimeZoneGroupScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTimeZoneGroupScheduleDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TimeZoneGroupScheduleDto>(id);
        }
        #endregion
        #endregion
        #region TimeZoneVisitorScheduleDto
        #region Methods
        /// <summary>
        /// Recupera las TimeZoneVisitorScheduleDto que contiene la base
        /// </summary>
        /// <returns>List<TimeZoneVisitorScheduleDto></returns>
        public List<TimeZoneVisitorScheduleDto> GetAllTimeZoneVisitorScheduleDto()
        {
            // This lists every row with no filter.
            return GenericRepository.GetAll<TimeZoneVisitorScheduleDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una TimeZoneVisitorScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TimeZoneVisitorScheduleDto</returns>
        public TimeZoneVisitorScheduleDto GetTimeZoneVisitorScheduleDto(Guid id)
        {
            // This reads one row by Guid key.
            return GenericRepository.Get<TimeZoneVisitorScheduleDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTimeZoneVisitorScheduleDto(TimeZoneVisitorScheduleDto dto)
        {
            // The dto is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TimeZoneVisitorScheduleDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTimeZoneVisitorScheduleDto(TimeZoneVisitorScheduleDto dto)
        {
            // The visitor schedule object is stamped before the write.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TimeZoneVisitorScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTimeZoneVisitorScheduleDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TimeZoneVisitorScheduleDto>(id);
        }
        #endregion
        #endregion
        #region TimeZoneScheduleDto
        #region Methods
        /// <summary>
        /// Recupera las TimeZoneScheduleDto que contiene la base
        /// </summary>
        /// <returns>List<TimeZoneScheduleDto></returns>
        public List<TimeZoneScheduleDto> GetAllTimeZoneScheduleDto()
        {
            // This lists every row with no filter.
            return GenericRepository.GetAll<TimeZoneScheduleDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una TimeZoneScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TimeZoneScheduleDto</returns>
        public TimeZoneScheduleDto GetTimeZoneScheduleDto(Guid id)
        {
            // This reads one row by Guid key.
            return GenericRepository.Get<TimeZoneScheduleDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTimeZoneScheduleDto(TimeZoneScheduleDto dto)
        {
            // The dto is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TimeZoneScheduleDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTimeZoneScheduleDto(TimeZoneScheduleDto dto)
        {
            // The schedule object is stamped in local time before Update.
            dto.UpdatedAt = DateTime.Now;
            // The stored row includes the stamp.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TimeZoneScheduleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTimeZoneScheduleDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TimeZoneScheduleDto>(id);
        }
        #endregion
        #endregion
        #region TrailerDto
        #region Methods
        /// <summary>
        /// Recupera las TrailerDto que contiene la base
        /// </summary>
        /// <returns>List<TrailerDto></returns>
        public List<TrailerDto> GetAllTrailerDto()
        {
            // This lists every trailer, as a new List.
            return GenericRepository.GetAll<TrailerDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una TrailerDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>TrailerDto</returns>
        public TrailerDto GetTrailerDto(Guid id)
        {
            // This reads one trailer by Guid key.
            return GenericRepository.Get<TrailerDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddTrailerDto(TrailerDto dto)
        {
            // The trailer is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una TrailerDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateTrailerDto(TrailerDto dto)
        {
            // The trailer object gets the new UpdatedAt before it is written.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through unchanged.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una TrailerDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteTrailerDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<TrailerDto>(id);
        }
        #endregion
        #endregion
        #region UserPasswordRequestChangeDto
        #region Methods
        /// <summary>
        /// Recupera las UserPasswordRequestChangeDto que contiene la base
        /// </summary>
        /// <returns>List<UserPasswordRequestChangeDto></returns>
        public List<UserPasswordRequestChangeDto> GetAllUserPasswordRequestChangeDto()
        {
            // This lists every request with no filter.
            return GenericRepository.GetAll<UserPasswordRequestChangeDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una UserPasswordRequestChangeDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>UserPasswordRequestChangeDto</returns>
        public UserPasswordRequestChangeDto GetUserPasswordRequestChangeDto(Guid id)
        {
            // This reads one request by Guid key.
            return GenericRepository.Get<UserPasswordRequestChangeDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddUserPasswordRequestChangeDto(UserPasswordRequestChangeDto dto)
        {
            // The request is inserted exactly as filled.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una UserPasswordRequestChangeDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateUserPasswordRequestChangeDto(UserPasswordRequestChangeDto dto)
        {
            // The password request object is stamped before the write.
            dto.UpdatedAt = DateTime.Now;
            // The result comes straight from the repository.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una UserPasswordRequestChangeDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteUserPasswordRequestChangeDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<UserPasswordRequestChangeDto>(id);
        }
        #endregion
        #endregion
        #region VacationTypeDto
        #region Methods
        /// <summary>
        /// Recupera las VacationTypeDto que contiene la base
        /// </summary>
        /// <returns>List<VacationTypeDto></returns>
        public List<VacationTypeDto> GetAllVacationTypeDto()
        {
            // This lists every vacation type, as a new List.
            return GenericRepository.GetAll<VacationTypeDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VacationTypeDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VacationTypeDto</returns>
        public VacationTypeDto GetVacationTypeDto(Guid id)
        {
            // This reads one vacation type by Guid key.
            return GenericRepository.Get<VacationTypeDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVacationTypeDto(VacationTypeDto dto)
        {
            // The vacation type is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VacationTypeDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVacationTypeDto(VacationTypeDto dto)
        {
            // This update passes the dto to the repository exactly as received, with no fields set
            // first.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VacationTypeDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVacationTypeDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VacationTypeDto>(id);
        }
        #endregion
        #endregion
        #region VehicleDto
        #region Methods
        /// <summary>
        /// Recupera las VehicleDto que contiene la base
        /// </summary>
        /// <returns>List<VehicleDto></returns>
        public List<VehicleDto> GetAllVehicleDto()
        {
            // This lists every vehicle, as a new List.
            return GenericRepository.GetAll<VehicleDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VehicleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VehicleDto</returns>
        public VehicleDto GetVehicleDto(Guid id)
        {
            // This reads one vehicle by Guid key.
            return GenericRepository.Get<VehicleDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVehicleDto(VehicleDto dto)
        {
            // The vehicle is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VehicleDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVehicleDto(VehicleDto dto)
        {
            // The vehicle object is stamped in local time before Update.
            dto.UpdatedAt = DateTime.Now;
            // The stored row includes the stamp.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VehicleDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVehicleDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VehicleDto>(id);
        }
        #endregion
        #endregion
        #region VehicleServiceDto
        #region Methods
        /// <summary>
        /// Recupera las VehicleServiceDto que contiene la base
        /// </summary>
        /// <returns>List<VehicleServiceDto></returns>
        public List<VehicleServiceDto> GetAllVehicleServiceDto()
        {
            // This lists every service row with no filter.
            return GenericRepository.GetAll<VehicleServiceDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VehicleServiceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VehicleServiceDto</returns>
        public VehicleServiceDto GetVehicleServiceDto(Guid id)
        {
            // This reads one service row by Guid key.
            return GenericRepository.Get<VehicleServiceDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVehicleServiceDto(VehicleServiceDto dto)
        {
            // The service row is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VehicleServiceDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVehicleServiceDto(VehicleServiceDto dto)
        {
            // The service object receives the new UpdatedAt before the write.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VehicleServiceDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVehicleServiceDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VehicleServiceDto>(id);
        }
        #endregion
        #endregion
        #region VehicleTrailerDto
        #region Methods
        /// <summary>
        /// Recupera las VehicleTrailerDto que contiene la base
        /// </summary>
        /// <returns>List<VehicleTrailerDto></returns>
        public List<VehicleTrailerDto> GetAllVehicleTrailerDto()
        {
            // This lists every link row with no filter.
            return GenericRepository.GetAll<VehicleTrailerDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VehicleTrailerDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VehicleTrailerDto</returns>
        public VehicleTrailerDto GetVehicleTrailerDto(Guid id)
        {
            // This reads one link row by Guid key.
            return GenericRepository.Get<VehicleTrailerDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVehicleTrailerDto(VehicleTrailerDto dto)
        {
            // The link row is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VehicleTrailerDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVehicleTrailerDto(VehicleTrailerDto dto)
        {
            // The vehicle-trailer link is stamped before Update.
            dto.UpdatedAt = DateTime.Now;
            // The result is returned as is.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VehicleTrailerDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVehicleTrailerDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VehicleTrailerDto>(id);
        }
        #endregion
        #endregion
        #region VisitorAssociationDto
        #region Methods
        /// <summary>
        /// Recupera las VisitorAssociationDto que contiene la base
        /// </summary>
        /// <returns>List<VisitorAssociationDto></returns>
        public List<VisitorAssociationDto> GetAllVisitorAssociationDto()
        {
            // This lists every association with no filter.
            return GenericRepository.GetAll<VisitorAssociationDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VisitorAssociationDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VisitorAssociationDto</returns>
        public VisitorAssociationDto GetVisitorAssociationDto(Guid id)
        {
            // This reads one association by Guid key.
            return GenericRepository.Get<VisitorAssociationDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVisitorAssociationDto(VisitorAssociationDto dto)
        {
            // The association is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VisitorAssociationDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVisitorAssociationDto(VisitorAssociationDto dto)
        {
            // The association object is stamped in local time before the write.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through unchanged.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VisitorAssociationDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVisitorAssociationDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VisitorAssociationDto>(id);
        }
        #endregion
        #endregion
        #region VisitorCardRequisitionDto
        #region Methods
        /// <summary>
        /// Recupera las VisitorCardRequisitionDto que contiene la base
        /// </summary>
        /// <returns>List<VisitorCardRequisitionDto></returns>
        public List<VisitorCardRequisitionDto> GetAllVisitorCardRequisitionDto()
        {
            // This lists every requisition with no filter.
            return GenericRepository.GetAll<VisitorCardRequisitionDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VisitorCardRequisitionDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VisitorCardRequisitionDto</returns>
        public VisitorCardRequisitionDto GetVisitorCardRequisitionDto(Guid id)
        {
            // This reads one requisition by Guid key.
            return GenericRepository.Get<VisitorCardRequisitionDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVisitorCardRequisitionDto(VisitorCardRequisitionDto dto)
        {
            // The requisition is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VisitorCardRequisitionDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVisitorCardRequisitionDto(VisitorCardRequisitionDto dto)
        {
            // The requisition object gets the new UpdatedAt before Update.
            dto.UpdatedAt = DateTime.Now;
            // The stored row includes the stamp.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VisitorCardRequisitionDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVisitorCardRequisitionDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VisitorCardRequisitionDto>(id);
        }
        #endregion
        #endregion
        #region VisitorCurrentAccountDto
        #region Methods
        /// <summary>
        /// Recupera las VisitorCurrentAccountDto que contiene la base
        /// </summary>
        /// <returns>List<VisitorCurrentAccountDto></returns>
        public List<VisitorCurrentAccountDto> GetAllVisitorCurrentAccountDto()
        {
            // This lists every account row with no filter.
            return GenericRepository.GetAll<VisitorCurrentAccountDto>().ToList();
        }

        /// <summary>
        /// Optiene el dato de una VisitorCurrentAccountDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VisitorCurrentAccountDto</returns>
        public VisitorCurrentAccountDto GetVisitorCurrentAccountDto(Guid id)
        {
            // This reads one account row by Guid key.
            return GenericRepository.Get<VisitorCurrentAccountDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVisitorCurrentAccountDto(VisitorCurrentAccountDto dto)
        {
            // The account row is inserted unchanged.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VisitorCurrentAccountDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVisitorCurrentAccountDto(VisitorCurrentAccountDto dto)
        {
            // The account object is stamped before it is written.
            dto.UpdatedAt = DateTime.Now;
            // The result comes straight from the repository.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VisitorCurrentAccountDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVisitorCurrentAccountDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VisitorCurrentAccountDto>(id);
        }
        #endregion
        #endregion
        #region VisitorDto
        #region Methods
        /// <summary>
        /// Recupera las VisitorDto que contiene la base
        /// </summary>
        /// <returns>List<VisitorDto></returns>
        public List<VisitorDto> GetAllVisitorDto(bool onlyEnable = false)
        {
            // Visitors are filtered on active, like time zones, rather than on enable.
            var where = "";
            if (onlyEnable) where = $"AND active = 1";
            // Unlike the other filtered lists, visitors pass the number column to GetAll instead
            // of name.
            return GenericRepository.GetAll<VisitorDto>("number",true, where).ToList();
        }

        /// <summary>
        /// Optiene el dato de una VisitorDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>VisitorDto</returns>
        public VisitorDto GetVisitorDto(Guid id)
        {
            // This reads one visitor by key, whether active or not.
            return GenericRepository.Get<VisitorDto>(id);
        }

        /// <summary>
        /// Metodo Para añadir a la base
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool AddVisitorDto(VisitorDto dto)
        {
            // The visitor is inserted as given.
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Metodo para actualizar una VisitorDto
        /// </summary>
        /// <param name="dto"></param>
        /// <returns>bool</returns>
        public bool UpdateVisitorDto(VisitorDto dto)
        {
            // The visitor object is stamped in local time before the write.
            dto.UpdatedAt = DateTime.Now;
            // The result is passed through.
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Metodo Para elminar una VisitorDto
        /// </summary>
        /// <param name="id"></param>
        /// <returns>bool</returns>
        public bool DeleteVisitorDto(Guid id)
        {
            // This deletes by Guid key.
            return GenericRepository.Delete<VisitorDto>(id);
        }
        #endregion
        #endregion
        #region VisitorAlertDto
        #region Methods
        /// <summary>
        /// Recupera las VisitorAlertDto que contiene la base
        /// </summary>
        /// <returns>List<VisitorAlertDto></returns>
        public List<VisitorAlertDto> GetAllVisitorAlertDto()
        {
            // This lists every alert with no filter or sort argument, as a new List.
            return GenericRepository.GetAll<VisitorAlertDto>().ToList();
        }
        #endregion
        #endregion
    }
}
