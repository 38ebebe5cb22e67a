using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using DataLayer.Repositories;

namespace DataLayer
{
    public partial class DataLayerDtos
    {
        #region machine

        /// <summary>
        /// Get All Machine dtos values from DataBase table Machine
        /// </summary>
        /// <returns>List of MachineDto</returns>
        public List<MachineDto> GetAllMachineDto()
        {
            // Sorted by name ascending. ToList forces the query to run here, so the caller
            // receives a filled list.
            return GenericRepository.GetAll<MachineDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Machine dto by key [ machineid ]
        /// </summary>
        /// <param name="id">Guid machineid</param>
        /// <returns>Model of Machine</returns>
        public MachineDto GetMachineDto(Guid id)
        {
            // The result is returned exactly as Get yields it, with no null check. Whatever Get
            // produces for an id that matches no row reaches the caller unchanged.
            var dto = GenericRepository.Get<MachineDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Machine dto from Machine Dto
        /// </summary>
        /// <param name="dto">MachineDto</param>
        /// <returns>Boolean</returns>
        public bool AddMachineDto(MachineDto dto)
        {
             // The dto is inserted exactly as given. Unlike the update methods, no timestamp is
             // set here, so the caller must fill in the id and any creation or change times before
             // calling.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Machine dto from Machine Dto
        /// </summary>
        /// <param name="dto">MachineDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMachineDto(MachineDto dto)
        {
            // The stamp is set before Update is called, so the object handed to the repository
            // already carries the change time. DateTime.Now reads the local clock of the machine
            // running this code and has Kind Local, not UTC. The time is taken whether or not
            // Update then reports success.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Machine dto by key [ machineid ]
        /// </summary>
        /// <param name="id">Guid machineid</param>
        /// <returns>Boolean</returns>
        public bool DeleteMachineDto(Guid id)
        {
            // The repository's result is returned unchanged. No existence check is made first, so
            // the bool is the only sign of whether a row matched.
            return GenericRepository.Delete<MachineDto>(id);
        }

        #endregion

        #region mailbox

        /// <summary>
        /// Get All MailBox dtos values from DataBase table MailBox
        /// </summary>
        /// <returns>List of MailBoxDto</returns>
        public List<MailBoxDto> GetAllMailBoxDto()
        {
            // Sorted by createdAt ascending, so the oldest message comes first and the newest
            // last.
            return GenericRepository.GetAll<MailBoxDto>(
                orderByField: "createdAt",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MailBox dto by key [ messageId ]
        /// </summary>
        /// <param name="id">Guid messageId</param>
        /// <returns>Model of MailBox</returns>
        public MailBoxDto GetMailBoxDto(Guid id)
        {
            // Returned as Get yields it; an unknown id is not checked here.
            var dto = GenericRepository.Get<MailBoxDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MailBox dto from MailBox Dto
        /// </summary>
        /// <param name="dto">MailBoxDto</param>
        /// <returns>Boolean</returns>
        public bool AddMailBoxDto(MailBoxDto dto)
        {
             // Inserted as given; no timestamp is set on insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MailBox dto from MailBox Dto
        /// </summary>
        /// <param name="dto">MailBoxDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMailBoxDto(MailBoxDto dto)
        {
            // Stamped with the local time before Update, as for machines, so the value passed on
            // carries the change time.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MailBox dto by key [ messageId ]
        /// </summary>
        /// <param name="id">Guid messageId</param>
        /// <returns>Boolean</returns>
        public bool DeleteMailBoxDto(Guid id)
        {
            // The repository's result is returned unchanged, with no existence check first.
            return GenericRepository.Delete<MailBoxDto>(id);
        }

        #endregion

        #region material request message

        /// <summary>
        /// Get All MaterialRequestMessage dtos values from DataBase table MaterialRequestMessage
        /// </summary>
        /// <returns>List of MaterialRequestMessageDto</returns>
        public List<MaterialRequestMessageDto> GetAllMaterialRequestMessageDto()
        {
            // No sort column is requested, so callers should not rely on the order of this list.
            // ToList runs the query before the method returns, so the caller gets a filled list
            // rather than a deferred query.
            return GenericRepository.GetAll<MaterialRequestMessageDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MaterialRequestMessage dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MaterialRequestMessage</returns>
        public MaterialRequestMessageDto GetMaterialRequestMessageDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<MaterialRequestMessageDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MaterialRequestMessage dto from MaterialRequestMessage Dto
        /// </summary>
        /// <param name="dto">MaterialRequestMessageDto</param>
        /// <returns>Boolean</returns>
        public bool AddMaterialRequestMessageDto(MaterialRequestMessageDto dto)
        {
             // The caller supplies the id and times; nothing is stamped here.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MaterialRequestMessage dto from MaterialRequestMessage Dto
        /// </summary>
        /// <param name="dto">MaterialRequestMessageDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMaterialRequestMessageDto(MaterialRequestMessageDto dto)
        {
            // The change time is set on the dto first, so the repository receives the stamped
            // value.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MaterialRequestMessage dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMaterialRequestMessageDto(Guid id)
        {
            // The bool from Delete is the only sign of whether a row matched.
            return GenericRepository.Delete<MaterialRequestMessageDto>(id);
        }

        #endregion

        #region material request

        /// <summary>
        /// Get All MaterialRequest dtos values from DataBase table MaterialRequest
        /// </summary>
        /// <returns>List of MaterialRequestDto</returns>
        public List<MaterialRequestDto> GetAllMaterialRequestDto()
        {
            // No sort column is given, so the order of the list is not fixed by this method.
            return GenericRepository.GetAll<MaterialRequestDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MaterialRequest dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MaterialRequest</returns>
        public MaterialRequestDto GetMaterialRequestDto(Guid id)
        {
            // Returned as Get yields it, with no null check.
            var dto = GenericRepository.Get<MaterialRequestDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MaterialRequest dto from MaterialRequest Dto
        /// </summary>
        /// <param name="dto">MaterialRequestDto</param>
        /// <returns>Boolean</returns>
        public bool AddMaterialRequestDto(MaterialRequestDto dto)
        {
             // Inserted as given, with no timestamp set.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MaterialRequest dto from MaterialRequest Dto
        /// </summary>
        /// <param name="dto">MaterialRequestDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMaterialRequestDto(MaterialRequestDto dto)
        {
            // Local time, not UTC, is stamped before the update is sent.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MaterialRequest dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMaterialRequestDto(Guid id)
        {
            // Returned unchanged, with no check first.
            return GenericRepository.Delete<MaterialRequestDto>(id);
        }

        #endregion

        #region material request file

        /// <summary>
        /// Get All MaterialRequestFile dtos values from DataBase table MaterialRequestFile
        /// </summary>
        /// <returns>List of MaterialRequestFileDto</returns>
        public List<MaterialRequestFileDto> GetAllMaterialRequestFileDto()
        {
            // Unsorted: callers that need an order must sort the list themselves.
            return GenericRepository.GetAll<MaterialRequestFileDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MaterialRequestFile dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MaterialRequestFile</returns>
        public MaterialRequestFileDto GetMaterialRequestFileDto(Guid id)
        {
            // An unknown id is passed through unchecked.
            var dto = GenericRepository.Get<MaterialRequestFileDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MaterialRequestFile dto from MaterialRequestFile Dto
        /// </summary>
        /// <param name="dto">MaterialRequestFileDto</param>
        /// <returns>Boolean</returns>
        public bool AddMaterialRequestFileDto(MaterialRequestFileDto dto)
        {
             // No timestamp is set on insert; the caller fills it in.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MaterialRequestFile dto from MaterialRequestFile Dto
        /// </summary>
        /// <param name="dto">MaterialRequestFileDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMaterialRequestFileDto(MaterialRequestFileDto dto)
        {
            // Stamping must come before Update; moving it after would send the previous UpdatedAt.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MaterialRequestFile dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMaterialRequestFileDto(Guid id)
        {
            // The bool from Delete is passed straight through.
            return GenericRepository.Delete<MaterialRequestFileDto>(id);
        }

        #endregion

        #region material request options

        /// <summary>
        /// Get All MaterialRequestOption dtos values from DataBase table MaterialRequestOption
        /// </summary>
        /// <returns>List of MaterialRequestOptionDto</returns>
        public List<MaterialRequestOptionDto> GetAllMaterialRequestOptionDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<MaterialRequestOptionDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MaterialRequestOption dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MaterialRequestOption</returns>
        public MaterialRequestOptionDto GetMaterialRequestOptionDto(Guid id)
        {
            // Returned as Get yields it.
            var dto = GenericRepository.Get<MaterialRequestOptionDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MaterialRequestOption dto from MaterialRequestOption Dto
        /// </summary>
        /// <param name="dto">MaterialRequestOptionDto</param>
        /// <returns>Boolean</returns>
        public bool AddMaterialRequestOptionDto(MaterialRequestOptionDto dto)
        {
             // Inserted as given.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MaterialRequestOption dto from MaterialRequestOption Dto
        /// </summary>
        /// <param name="dto">MaterialRequestOptionDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMaterialRequestOptionDto(MaterialRequestOptionDto dto)
        {
            // Stamped with the local clock before Update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MaterialRequestOption dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMaterialRequestOptionDto(Guid id)
        {
            // Returned unchanged, with no existence check.
            return GenericRepository.Delete<MaterialRequestOptionDto>(id);
        }

        #endregion

        #region month schedule

        /// <summary>
        /// Get All MonthSchedule dtos values from DataBase table MonthSchedule
        /// </summary>
        /// <returns>List of MonthScheduleDto</returns>
        public List<MonthScheduleDto> GetAllMonthScheduleDto()
        {
            // No sort column is requested, so the order of the schedules is not fixed here.
            return GenericRepository.GetAll<MonthScheduleDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MonthSchedule dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MonthSchedule</returns>
        public MonthScheduleDto GetMonthScheduleDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<MonthScheduleDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MonthSchedule dto from MonthSchedule Dto
        /// </summary>
        /// <param name="dto">MonthScheduleDto</param>
        /// <returns>Boolean</returns>
        public bool AddMonthScheduleDto(MonthScheduleDto dto)
        {
             // Nothing is stamped on insert; the caller supplies the times.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MonthSchedule dto from MonthSchedule Dto
        /// </summary>
        /// <param name="dto">MonthScheduleDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMonthScheduleDto(MonthScheduleDto dto)
        {
            // The change time is set here, not by the caller, so any UpdatedAt the caller supplied
            // is overwritten.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MonthSchedule dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMonthScheduleDto(Guid id)
        {
            // The bool from Delete is the only sign of whether a row matched.
            return GenericRepository.Delete<MonthScheduleDto>(id);
        }

        #endregion

        #region movement

        /// <summary>
        /// Get All Movement dtos values from DataBase table Movement
        /// </summary>
        /// <returns>List of MovementDto</returns>
        public List<MovementDto> GetAllMovementDto()
        {
            // No sort column is given, so callers should not depend on the order of the movements.
            return GenericRepository.GetAll<MovementDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Movement dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of Movement</returns>
        public MovementDto GetMovementDto(Guid id)
        {
            // Returned as Get yields it, with no null check.
            var dto = GenericRepository.Get<MovementDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Movement dto from Movement Dto
        /// </summary>
        /// <param name="dto">MovementDto</param>
        /// <returns>Boolean</returns>
        public bool AddMovementDto(MovementDto dto)
        {
             // Inserted as given, with no timestamp set.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Movement dto from Movement Dto
        /// </summary>
        /// <param name="dto">MovementDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMovementDto(MovementDto dto)
        {
            // Local time is stamped before the update, as in the other regions.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Movement dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMovementDto(Guid id)
        {
            // Returned unchanged, with no check first.
            return GenericRepository.Delete<MovementDto>(id);
        }

        #endregion

        #region moviment from device

        /// <summary>
        /// Get All MovimentFromDevice dtos values from DataBase table MovimentFromDevice
        /// </summary>
        /// <returns>List of MovimentFromDeviceDto</returns>
        public List<MovimentFromDeviceDto> GetAllMovimentFromDeviceDto()
        {
            // Unsorted: the order of the returned rows is not fixed by this method.
            return GenericRepository.GetAll<MovimentFromDeviceDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MovimentFromDevice dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MovimentFromDevice</returns>
        public MovimentFromDeviceDto GetMovimentFromDeviceDto(Guid id)
        {
            // An unknown id is passed through unchecked.
            var dto = GenericRepository.Get<MovimentFromDeviceDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MovimentFromDevice dto from MovimentFromDevice Dto
        /// </summary>
        /// <param name="dto">MovimentFromDeviceDto</param>
        /// <returns>Boolean</returns>
        public bool AddMovimentFromDeviceDto(MovimentFromDeviceDto dto)
        {
             // The caller supplies the id and times before insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MovimentFromDevice dto from MovimentFromDevice Dto
        /// </summary>
        /// <param name="dto">MovimentFromDeviceDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMovimentFromDeviceDto(MovimentFromDeviceDto dto)
        {
            // Any UpdatedAt the caller set is replaced with the current local time.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MovimentFromDevice dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMovimentFromDeviceDto(Guid id)
        {
            // The bool from Delete is passed straight through.
            return GenericRepository.Delete<MovimentFromDeviceDto>(id);
        }

        #endregion

        #region moviment log

        /// <summary>
        /// Get All MovimentLog dtos values from DataBase table MovimentLog
        /// </summary>
        /// <returns>List of MovimentLogDto</returns>
        public List<MovimentLogDto> GetAllMovimentLogDto()
        {
            // No sort column is requested, so log entries are not guaranteed to come back in time
            // order.
            return GenericRepository.GetAll<MovimentLogDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MovimentLog dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MovimentLog</returns>
        public MovimentLogDto GetMovimentLogDto(Guid id)
        {
            // Returned as Get yields it.
            var dto = GenericRepository.Get<MovimentLogDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MovimentLog dto from MovimentLog Dto
        /// </summary>
        /// <param name="dto">MovimentLogDto</param>
        /// <returns>Boolean</returns>
        public bool AddMovimentLogDto(MovimentLogDto dto)
        {
             // Inserted as given; no timestamp is set here.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MovimentLog dto from MovimentLog Dto
        /// </summary>
        /// <param name="dto">MovimentLogDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMovimentLogDto(MovimentLogDto dto)
        {
            // Stamped before Update so the stored change time is the moment of this call.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MovimentLog dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMovimentLogDto(Guid id)
        {
            // Returned unchanged, with no existence check.
            return GenericRepository.Delete<MovimentLogDto>(id);
        }

        #endregion

        #region movement reason

        /// <summary>
        /// Get All MovimentReason dtos values from DataBase table MovimentReason
        /// </summary>
        /// <returns>List of MovimentReasonDto</returns>
        public List<MovimentReasonDto> GetAllMovimentReasonDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<MovimentReasonDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MovimentReason dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MovimentReason</returns>
        public MovimentReasonDto GetMovimentReasonDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<MovimentReasonDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MovimentReason dto from MovimentReason Dto
        /// </summary>
        /// <param name="dto">MovimentReasonDto</param>
        /// <returns>Boolean</returns>
        public bool AddMovimentReasonDto(MovimentReasonDto dto)
        {
             // Nothing is stamped on insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MovimentReason dto from MovimentReason Dto
        /// </summary>
        /// <param name="dto">MovimentReasonDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMovimentReasonDto(MovimentReasonDto dto)
        {
            // Local time, not UTC, is stamped before the update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MovimentReason dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMovimentReasonDto(Guid id)
        {
            // The bool from Delete is the only sign of whether a row matched.
            return GenericRepository.Delete<MovimentReasonDto>(id);
        }

        #endregion

        #region moviment suggested

        /// <summary>
        /// Get All MovimentSuggested dtos values from DataBase table MovimentSuggested
        /// </summary>
        /// <returns>List of MovimentSuggestedDto</returns>
        public List<MovimentSuggestedDto> GetAllMovimentSuggestedDto()
        {
            // No sort column is given, so the order of the list is not fixed.
            return GenericRepository.GetAll<MovimentSuggestedDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MovimentSuggested dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MovimentSuggested</returns>
        public MovimentSuggestedDto GetMovimentSuggestedDto(Guid id)
        {
            // Returned as Get yields it, with no null check.
            var dto = GenericRepository.Get<MovimentSuggestedDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MovimentSuggested dto from MovimentSuggested Dto
        /// </summary>
        /// <param name="dto">MovimentSuggestedDto</param>
        /// <returns>Boolean</returns>
        public bool AddMovimentSuggestedDto(MovimentSuggestedDto dto)
        {
             // Inserted as given, with no timestamp set.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MovimentSuggested dto from MovimentSuggested Dto
        /// </summary>
        /// <param name="dto">MovimentSuggestedDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMovimentSuggestedDto(MovimentSuggestedDto dto)
        {
            // The caller's UpdatedAt is replaced before the dto is passed on.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MovimentSuggested dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMovimentSuggestedDto(Guid id)
        {
            // Returned unchanged, with no check first.
            return GenericRepository.Delete<MovimentSuggestedDto>(id);
        }

        #endregion

        #region movement type

        /// <summary>
        /// Get All MovimentType dtos values from DataBase table MovimentType
        /// </summary>
        /// <returns>List of MovimentTypeDto</returns>
        public List<MovimentTypeDto> GetAllMovimentTypeDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<MovimentTypeDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get MovimentType dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of MovimentType</returns>
        public MovimentTypeDto GetMovimentTypeDto(Guid id)
        {
            // An unknown id is passed through unchecked.
            var dto = GenericRepository.Get<MovimentTypeDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new MovimentType dto from MovimentType Dto
        /// </summary>
        /// <param name="dto">MovimentTypeDto</param>
        /// <returns>Boolean</returns>
        public bool AddMovimentTypeDto(MovimentTypeDto dto)
        {
             // The caller supplies the id and times.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update MovimentType dto from MovimentType Dto
        /// </summary>
        /// <param name="dto">MovimentTypeDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateMovimentTypeDto(MovimentTypeDto dto)
        {
            // Stamped with DateTime.Now before Update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete MovimentType dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteMovimentTypeDto(Guid id)
        {
            // The bool from Delete is passed straight through.
            return GenericRepository.Delete<MovimentTypeDto>(id);
        }

        #endregion

        #region nationality

        /// <summary>
        /// Get All Nationality dtos values from DataBase table Nationality
        /// </summary>
        /// <returns>List of NationalityDto</returns>
        public List<NationalityDto> GetAllNationalityDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<NationalityDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Nationality dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of Nationality</returns>
        public NationalityDto GetNationalityDto(Guid id)
        {
            // Returned as Get yields it.
            var dto = GenericRepository.Get<NationalityDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Nationality dto from Nationality Dto
        /// </summary>
        /// <param name="dto">NationalityDto</param>
        /// <returns>Boolean</returns>
        public bool AddNationalityDto(NationalityDto dto)
        {
             // Inserted as given.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Nationality dto from Nationality Dto
        /// </summary>
        /// <param name="dto">NationalityDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateNationalityDto(NationalityDto dto)
        {
            // The change time is set here, before the repository call.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Nationality dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteNationalityDto(Guid id)
        {
            // Returned unchanged, with no existence check.
            return GenericRepository.Delete<NationalityDto>(id);
        }

        #endregion

        #region new

        /// <summary>
        /// Get All New dtos values from DataBase table New
        /// </summary>
        /// <returns>List of NewDto</returns>
        public List<NewDto> GetAllNewDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<NewDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get New dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of New</returns>
        public NewDto GetNewDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<NewDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new New dto from New Dto
        /// </summary>
        /// <param name="dto">NewDto</param>
        /// <returns>Boolean</returns>
        public bool AddNewDto(NewDto dto)
        {
             // No timestamp is set on insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update New dto from New Dto
        /// </summary>
        /// <param name="dto">NewDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateNewDto(NewDto dto)
        {
            // Local time is stamped before Update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete New dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteNewDto(Guid id)
        {
            // The bool from Delete is the only sign of whether a row matched.
            return GenericRepository.Delete<NewDto>(id);
        }

        #endregion

        #region new type

        /// <summary>
        /// Get All NewType dtos values from DataBase table NewType
        /// </summary>
        /// <returns>List of NewTypeDto</returns>
        public List<NewTypeDto> GetAllNewTypeDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<NewTypeDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get NewType dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of NewType</returns>
        public NewTypeDto GetNewTypeDto(Guid id)
        {
            // Returned as Get yields it, with no null check.
            var dto = GenericRepository.Get<NewTypeDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new NewType dto from NewType Dto
        /// </summary>
        /// <param name="dto">NewTypeDto</param>
        /// <returns>Boolean</returns>
        public bool AddNewTypeDto(NewTypeDto dto)
        {
             // Inserted as given; the caller fills in the times.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update NewType dto from NewType Dto
        /// </summary>
        /// <param name="dto">NewTypeDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateNewTypeDto(NewTypeDto dto)
        {
            // Stamped before the update so the value passed on is current.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete NewType dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteNewTypeDto(Guid id)
        {
            // Returned unchanged, with no check first.
            return GenericRepository.Delete<NewTypeDto>(id);
        }

        #endregion

        #region operational requirement

        /// <summary>
        /// Get All OperationalRequirement dtos values from DataBase table OperationalRequirement
        /// </summary>
        /// <returns>List of OperationalRequirementDto</returns>
        public List<OperationalRequirementDto> GetAllOperationalRequirementDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<OperationalRequirementDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get OperationalRequirement dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of OperationalRequirement</returns>
        public OperationalRequirementDto GetOperationalRequirementDto(Guid id)
        {
            // An unknown id is passed through unchecked.
            var dto = GenericRepository.Get<OperationalRequirementDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new OperationalRequirement dto from OperationalRequirement Dto
        /// </summary>
        /// <param name="dto">OperationalRequirementDto</param>
        /// <returns>Boolean</returns>
        public bool AddOperationalRequirementDto(OperationalRequirementDto dto)
        {
             // Nothing is stamped on insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update OperationalRequirement dto from OperationalRequirement Dto
        /// </summary>
        /// <param name="dto">OperationalRequirementDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateOperationalRequirementDto(OperationalRequirementDto dto)
        {
            // Any UpdatedAt the caller set is overwritten with local time.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete OperationalRequirement dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteOperationalRequirementDto(Guid id)
        {
            // The bool from Delete is passed straight through.
            return GenericRepository.Delete<OperationalRequirementDto>(id);
        }

        #endregion

        #region palm

        /// <summary>
        /// Get All Palm dtos values from DataBase table Palm
        /// </summary>
        /// <returns>List of PalmDto</returns>
        public List<PalmDto> GetAllPalmDto()
        {
            // Unsorted: callers that need an order must sort the list themselves.
            return GenericRepository.GetAll<PalmDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Palm dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of Palm</returns>
        public PalmDto GetPalmDto(Guid id)
        {
            // Returned as Get yields it.
            var dto = GenericRepository.Get<PalmDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Palm dto from Palm Dto
        /// </summary>
        /// <param name="dto">PalmDto</param>
        /// <returns>Boolean</returns>
        public bool AddPalmDto(PalmDto dto)
        {
             // Inserted as given, with no timestamp set.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Palm dto from Palm Dto
        /// </summary>
        /// <param name="dto">PalmDto</param>
        /// <returns>Boolean</returns>
        public bool UpdatePalmDto(PalmDto dto)
        {
            // Stamped with the local clock before Update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Palm dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeletePalmDto(Guid id)
        {
            // Returned unchanged, with no existence check.
            return GenericRepository.Delete<PalmDto>(id);
        }

        #endregion

        #region profile department

        /// <summary>
        /// Get All ProfileDepartment dtos values from DataBase table ProfileDepartment
        /// </summary>
        /// <returns>List of ProfileDepartmentDto</returns>
        public List<ProfileDepartmentDto> GetAllProfileDepartmentDto()
        {
            // No sort column is requested, so the order of the list is not fixed.
            return GenericRepository.GetAll<ProfileDepartmentDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get ProfileDepartment dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of ProfileDepartment</returns>
        public ProfileDepartmentDto GetProfileDepartmentDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<ProfileDepartmentDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new ProfileDepartment dto from ProfileDepartment Dto
        /// </summary>
        /// <param name="dto">ProfileDepartmentDto</param>
        /// <returns>Boolean</returns>
        public bool AddProfileDepartmentDto(ProfileDepartmentDto dto)
        {
             // The caller supplies the id and times.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update ProfileDepartment dto from ProfileDepartment Dto
        /// </summary>
        /// <param name="dto">ProfileDepartmentDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateProfileDepartmentDto(ProfileDepartmentDto dto)
        {
            // The change time is set here, before the dto reaches the repository.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete ProfileDepartment dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteProfileDepartmentDto(Guid id)
        {
            // The bool from Delete is the only sign of whether a row matched.
            return GenericRepository.Delete<ProfileDepartmentDto>(id);
        }

        #endregion

        #region profile

        /// <summary>
        /// Get All Profile dtos values from DataBase table Profile
        /// </summary>
        /// <returns>List of ProfileDto</returns>
        public List<ProfileDto> GetAllProfileDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<ProfileDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Profile dto by key [ idProfile ]
        /// </summary>
        /// <param name="id">Guid idProfile</param>
        /// <returns>Model of Profile</returns>
        public ProfileDto GetProfileDto(Guid id)
        {
            // Returned as Get yields it, with no null check.
            var dto = GenericRepository.Get<ProfileDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Profile dto from Profile Dto
        /// </summary>
        /// <param name="dto">ProfileDto</param>
        /// <returns>Boolean</returns>
        public bool AddProfileDto(ProfileDto dto)
        {
             // Inserted as given.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Profile dto from Profile Dto
        /// </summary>
        /// <param name="dto">ProfileDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateProfileDto(ProfileDto dto)
        {
            // Local time, not UTC, is stamped before the update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Profile dto by key [ idProfile ]
        /// </summary>
        /// <param name="id">Guid idProfile</param>
        /// <returns>Boolean</returns>
        public bool DeleteProfileDto(Guid id)
        {
            // Returned unchanged, with no check first.
            return GenericRepository.Delete<ProfileDto>(id);
        }

        #endregion

        #region profile month schedule

        /// <summary>
        /// Get All ProfileMonthSchedule dtos values from DataBase table ProfileMonthSchedule
        /// </summary>
        /// <returns>List of ProfileMonthScheduleDto</returns>
        public List<ProfileMonthScheduleDto> GetAllProfileMonthScheduleDto()
        {
            // No sort column is given, so callers should not depend on the order of the rows.
            return GenericRepository.GetAll<ProfileMonthScheduleDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get ProfileMonthSchedule dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of ProfileMonthSchedule</returns>
        public ProfileMonthScheduleDto GetProfileMonthScheduleDto(Guid id)
        {
            // An unknown id is passed through unchecked.
            var dto = GenericRepository.Get<ProfileMonthScheduleDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new ProfileMonthSchedule dto from ProfileMonthSchedule Dto
        /// </summary>
        /// <param name="dto">ProfileMonthScheduleDto</param>
        /// <returns>Boolean</returns>
        public bool AddProfileMonthScheduleDto(ProfileMonthScheduleDto dto)
        {
             // No timestamp is set on insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update ProfileMonthSchedule dto from ProfileMonthSchedule Dto
        /// </summary>
        /// <param name="dto">ProfileMonthScheduleDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateProfileMonthScheduleDto(ProfileMonthScheduleDto dto)
        {
            // Stamped before Update, as in the other regions.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete ProfileMonthSchedule dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteProfileMonthScheduleDto(Guid id)
        {
            // The bool from Delete is passed straight through.
            return GenericRepository.Delete<ProfileMonthScheduleDto>(id);
        }

        #endregion

        #region reason contingent

        /// <summary>
        /// Get All ReasonContingent dtos values from DataBase table ReasonContingent
        /// </summary>
        /// <returns>List of ReasonContingentDto</returns>
        public List<ReasonContingentDto> GetAllReasonContingentDto()
        {
            // Unsorted: the order of the returned rows is not fixed here.
            return GenericRepository.GetAll<ReasonContingentDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get ReasonContingent dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of ReasonContingent</returns>
        public ReasonContingentDto GetReasonContingentDto(Guid id)
        {
            // Returned as Get yields it.
            var dto = GenericRepository.Get<ReasonContingentDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new ReasonContingent dto from ReasonContingent Dto
        /// </summary>
        /// <param name="dto">ReasonContingentDto</param>
        /// <returns>Boolean</returns>
        public bool AddReasonContingentDto(ReasonContingentDto dto)
        {
             // Inserted as given; the caller fills in the times.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update ReasonContingent dto from ReasonContingent Dto
        /// </summary>
        /// <param name="dto">ReasonContingentDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateReasonContingentDto(ReasonContingentDto dto)
        {
            // The caller's UpdatedAt is replaced with the current local time.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete ReasonContingent dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteReasonContingentDto(Guid id)
        {
            // Returned unchanged, with no existence check.
            return GenericRepository.Delete<ReasonContingentDto>(id);
        }

        #endregion

        #region reason

        /// <summary>
        /// Get All Reason dtos values from DataBase table Reason
        /// </summary>
        /// <returns>List of ReasonDto</returns>
        public List<ReasonDto> GetAllReasonDto()
        {
            // Sorted by the column written "Name", ascending; the column name is passed on exactly
            // as written.
            return GenericRepository.GetAll<ReasonDto>(
                orderByField: "Name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Reason dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of Reason</returns>
        public ReasonDto GetReasonDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<ReasonDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Reason dto from Reason Dto
        /// </summary>
        /// <param name="dto">ReasonDto</param>
        /// <returns>Boolean</returns>
        public bool AddReasonDto(ReasonDto dto)
        {
             // Nothing is stamped on insert.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Reason dto from Reason Dto
        /// </summary>
        /// <param name="dto">ReasonDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateReasonDto(ReasonDto dto)
        {
            // Stamped before the update is sent.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Reason dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteReasonDto(Guid id)
        {
            // The bool from Delete is the only sign of whether a row matched.
            return GenericRepository.Delete<ReasonDto>(id);
        }

        #endregion

        #region rfid card

        /// <summary>
        /// Get All RfidCard dtos values from DataBase table RfidCard
        /// </summary>
        /// <returns>List of RfidCardDto</returns>
        public List<RfidCardDto> GetAllRfidCardDto()
        {
            // No sort column is requested, so the order of the cards is not fixed.
            return GenericRepository.GetAll<RfidCardDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get RfidCard dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of RfidCard</returns>
        public RfidCardDto GetRfidCardDto(Guid id)
        {
            // Returned as Get yields it, with no null check.
            var dto = GenericRepository.Get<RfidCardDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new RfidCard dto from RfidCard Dto
        /// </summary>
        /// <param name="dto">RfidCardDto</param>
        /// <returns>Boolean</returns>
        public bool AddRfidCardDto(RfidCardDto dto)
        {
             // Inserted as given, with no timestamp set.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update RfidCard dto from RfidCard Dto
        /// </summary>
        /// <param name="dto">RfidCardDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateRfidCardDto(RfidCardDto dto)
        {
            // The change time is set before the repository call.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete RfidCard dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteRfidCardDto(Guid id)
        {
            // Returned unchanged, with no check first.
            return GenericRepository.Delete<RfidCardDto>(id);
        }

        #endregion

        #region role

        /// <summary>
        /// Get All Role dtos values from DataBase table Role
        /// </summary>
        /// <returns>List of RoleDto</returns>
        public List<RoleDto> GetAllRoleDto()
        {
            // Sorted by name ascending.
            return GenericRepository.GetAll<RoleDto>(
                orderByField: "name",
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Role dto by key [ idRole ]
        /// </summary>
        /// <param name="id">Guid idRole</param>
        /// <returns>Model of Role</returns>
        public RoleDto GetRoleDto(Guid id)
        {
            // An unknown id is passed through unchecked.
            var dto = GenericRepository.Get<RoleDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Role dto from Role Dto
        /// </summary>
        /// <param name="dto">RoleDto</param>
        /// <returns>Boolean</returns>
        public bool AddRoleDto(RoleDto dto)
        {
             // The caller supplies the id and times.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update Role dto from Role Dto
        /// </summary>
        /// <param name="dto">RoleDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateRoleDto(RoleDto dto)
        {
            // Local time is stamped before Update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete Role dto by key [ idRole ]
        /// </summary>
        /// <param name="id">Guid idRole</param>
        /// <returns>Boolean</returns>
        public bool DeleteRoleDto(Guid id)
        {
            // The bool from Delete is passed straight through.
            return GenericRepository.Delete<RoleDto>(id);
        }

        #endregion

        #region salary type

        /// <summary>
        /// Get All SalaryType dtos values from DataBase table SalaryType
        /// </summary>
        /// <returns>List of SalaryTypeDto</returns>
        public List<SalaryTypeDto> GetAllSalaryTypeDto()
        {
            // No sort column is given, so the order of the list is not fixed.
            return GenericRepository.GetAll<SalaryTypeDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get SalaryType dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of SalaryType</returns>
        public SalaryTypeDto GetSalaryTypeDto(Guid id)
        {
            // Returned as Get yields it.
            var dto = GenericRepository.Get<SalaryTypeDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new SalaryType dto from SalaryType Dto
        /// </summary>
        /// <param name="dto">SalaryTypeDto</param>
        /// <returns>Boolean</returns>
        public bool AddSalaryTypeDto(SalaryTypeDto dto)
        {
             // Inserted as given.
             return GenericRepository.Insert(dto);
        }
        /// <summary>
        /// Update SalaryType dto from SalaryType Dto
        /// </summary>
        /// <param name="dto">SalaryTypeDto</param>
        /// <returns>Boolean</returns>
        public bool UpdateSalaryTypeDto(SalaryTypeDto dto)
        {
            // Stamped with DateTime.Now before the update.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }
        /// <summary>
        /// Delete SalaryType dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Boolean</returns>
        public bool DeleteSalaryTypeDto(Guid id)
        {
            // Returned unchanged, with no existence check.
            return GenericRepository.Delete<SalaryTypeDto>(id);
        }

        #endregion

        #region scale

        /// <summary>
        /// Get All Scale dtos values from DataBase table Scale
        /// </summary>
        /// <returns>List of ScaleDto</returns>
        public List<ScaleDto> GetAllScaleDto()
        {
            // Unsorted: callers that need an order must sort the list themselves.
            return GenericRepository.GetAll<ScaleDto>(
                orderByField: null,
                orderByAscending: true, conditions: ""
            ).ToList();
        }


        /// <summary>
        /// get Scale dto by key [ id ]
        /// </summary>
        /// <param name="id">Guid id</param>
        /// <returns>Model of Scale</returns>
        public ScaleDto GetScaleDto(Guid id)
        {
            // No check is made on the result before it is returned.
            var dto = GenericRepository.Get<ScaleDto>(id);
            return dto;
        }
        /// <summary>
        /// Add new Scale dto from Scale Dto
        /// </summary>
        /// <param name="dto">ScaleDto</param>
        /// <returns>Boolean</returns>
        public bool AddScaleDto(ScaleDto dto)
        {
             // No timestamp is set on insert; the caller fills it in.
             return GenericRepository.Insert(dto);
        }

        #endregion

       
    }
}
