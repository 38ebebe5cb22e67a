/*
 * Passes create, read, update and delete calls for schedule, sector, skill, audit and
 * task-management DTO types on to GenericRepository, with one region per type. Reads return either
 * one item found by Guid or the repository's whole set copied into a List. A few list methods also
 * pass a string argument ("name" or "number") to GetAll. Update methods stamp UpdatedAt with local
 * time on the caller's object before saving, while insert and delete pass their input straight
 * through. No state is kept here, no call order is needed, and every bool comes back from the
 * repository unchanged.
 */
using time.track.logic.Dtos;
using DataLayer.Repositories;
using System.Collections.Generic;
using System;
using System.Linq;
namespace DataLayer
{
    public partial class DataLayerDtos
    {
        #region Scale
        /// <summary>
        /// Sets the timestamp and then delegates the save. The bool is GenericRepository.Update's
        /// own result and is not changed here. Passing a null dto throws NullReferenceException at
        /// the assignment, so the repository is never reached.
        /// </summary>
        public bool UpdateScaleDto(ScaleDto dto)
        {
            // DateTime.Now is local clock time, not UTC. On a machine running at UTC+2, an update
            // made at 12:05 UTC stores 14:05. The value is written onto the caller's object, so
            // the caller keeps the new stamp even if Update then returns false.
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// The record is identified only by its Guid. The generic type argument tells the
        /// repository which DTO type to delete, because the id alone carries no type.
        /// </summary>
        public bool DeleteScaleDto(Guid id)
        {
            return GenericRepository.Delete<ScaleDto>(id);
        }
        #endregion Scale

        #region ScaleRule
        /// <summary>
        /// No argument is passed to GetAll here, unlike the ScaleService, Schedule, Sector and
        /// TaskManagement lists. ToList builds a new List, so callers can add to or remove from it
        /// without touching the repository's sequence.
        /// </summary>
        public List<ScaleRuleDto> GetAllScaleRuleDto()
        {
            return GenericRepository.GetAll<ScaleRuleDto>().ToList();
        }

        /// <summary>
        /// The repository's result is returned without any check. For an id with no match, the
        /// caller gets whatever Get yields, as it is.
        /// </summary>
        public ScaleRuleDto GetScaleRuleDto(Guid id)
        {
            return GenericRepository.Get<ScaleRuleDto>(id);
        }

        /// <summary>
        /// Insert receives the DTO exactly as supplied. Unlike the update path, no timestamp is set
        /// here, so any time fields must already be filled in by the caller.
        /// </summary>
        public bool AddScaleRuleDto(ScaleRuleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Follows the same order as the other updates: stamp first, then save. The stored record
        /// therefore carries the time of this call, not the time the object was loaded.
        /// </summary>
        public bool UpdateScaleRuleDto(ScaleRuleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScaleRuleDto(Guid id)
        {
            return GenericRepository.Delete<ScaleRuleDto>(id);
        }
        #endregion ScaleRule

        #region ScaleService
        /// <summary>
        /// This is one of the few list methods that hands a string, "name", to GetAll. Whatever
        /// that argument does is decided inside GetAll, not here.
        /// </summary>
        public List<ScaleServiceDto> GetAllScaleServiceDto()
        {
            return GenericRepository.GetAll<ScaleServiceDto>("name").ToList();
        }

        public ScaleServiceDto GetScaleServiceDto(Guid id)
        {
            return GenericRepository.Get<ScaleServiceDto>(id);
        }

        /// <summary>
        /// The result is true or false as Insert reports it. Nothing here retries or rolls back.
        /// </summary>
        public bool AddScaleServiceDto(ScaleServiceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateScaleServiceDto(ScaleServiceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Deleting by Guid needs no loaded object. A caller that holds a ScaleServiceDto must pass
        /// its id, not the object.
        /// </summary>
        public bool DeleteScaleServiceDto(Guid id)
        {
            return GenericRepository.Delete<ScaleServiceDto>(id);
        }
        #endregion ScaleService

        #region ScaleServiceRule
        /// <summary>
        /// Uses the plain GetAll overload with no argument, and materialises the result with ToList
        /// before returning.
        /// </summary>
        public List<ScaleServiceRuleDto> GetAllScaleServiceRuleDto()
        {
            return GenericRepository.GetAll<ScaleServiceRuleDto>().ToList();
        }

        public ScaleServiceRuleDto GetScaleServiceRuleDto(Guid id)
        {
            return GenericRepository.Get<ScaleServiceRuleDto>(id);
        }

        public bool AddScaleServiceRuleDto(ScaleServiceRuleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Mutates the incoming dto before the save. Callers that share this instance elsewhere
        /// will see UpdatedAt change.
        /// </summary>
        public bool UpdateScaleServiceRuleDto(ScaleServiceRuleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScaleServiceRuleDto(Guid id)
        {
            return GenericRepository.Delete<ScaleServiceRuleDto>(id);
        }
        #endregion ScaleServiceRule

        #region ScaleServiceSchedule
        /// <summary>
        /// Lists every ScaleServiceScheduleDto the repository returns. No string argument is
        /// passed, unlike the ScaleService list just above.
        /// </summary>
        public List<ScaleServiceScheduleDto> GetAllScaleServiceScheduleDto()
        {
            return GenericRepository.GetAll<ScaleServiceScheduleDto>().ToList();
        }

        public ScaleServiceScheduleDto GetScaleServiceScheduleDto(Guid id)
        {
            return GenericRepository.Get<ScaleServiceScheduleDto>(id);
        }

        public bool AddScaleServiceScheduleDto(ScaleServiceScheduleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Same stamp-then-update sequence as the other regions. UpdatedAt is taken once per call,
        /// immediately before the repository call.
        /// </summary>
        public bool UpdateScaleServiceScheduleDto(ScaleServiceScheduleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScaleServiceScheduleDto(Guid id)
        {
            return GenericRepository.Delete<ScaleServiceScheduleDto>(id);
        }
        #endregion ScaleServiceSchedule

        #region ScheduleBreak
        /// <summary>
        /// Fetches all ScheduleBreakDto records through the argument-free GetAll and copies them
        /// into a new List.
        /// </summary>
        public List<ScheduleBreakDto> GetAllScheduleBreakDto()
        {
            return GenericRepository.GetAll<ScheduleBreakDto>().ToList();
        }

        public ScheduleBreakDto GetScheduleBreakDto(Guid id)
        {
            return GenericRepository.Get<ScheduleBreakDto>(id);
        }

        public bool AddScheduleBreakDto(ScheduleBreakDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// If the dto is null, the UpdatedAt assignment throws before any repository work starts.
        /// </summary>
        public bool UpdateScheduleBreakDto(ScheduleBreakDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScheduleBreakDto(Guid id)
        {
            return GenericRepository.Delete<ScheduleBreakDto>(id);
        }
        #endregion ScheduleBreak

        #region ScheduleChange
        /// <summary>
        /// Returns the full set of ScheduleChangeDto records as a List, with no filter passed from
        /// this layer.
        /// </summary>
        public List<ScheduleChangeDto> GetAllScheduleChangeDto()
        {
            return GenericRepository.GetAll<ScheduleChangeDto>().ToList();
        }

        public ScheduleChangeDto GetScheduleChangeDto(Guid id)
        {
            return GenericRepository.Get<ScheduleChangeDto>(id);
        }

        /// <summary>
        /// Passes the new ScheduleChangeDto straight to Insert. Any id or creation field must be
        /// set before this call or inside the repository.
        /// </summary>
        public bool AddScheduleChangeDto(ScheduleChangeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateScheduleChangeDto(ScheduleChangeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScheduleChangeDto(Guid id)
        {
            return GenericRepository.Delete<ScheduleChangeDto>(id);
        }
        #endregion ScheduleChange

        #region ScheduleChangeRequest
        /// <summary>
        /// Reads every ScheduleChangeRequestDto, using the same argument-free pattern as
        /// ScheduleChange above.
        /// </summary>
        public List<ScheduleChangeRequestDto> GetAllScheduleChangeRequestDto()
        {
            return GenericRepository.GetAll<ScheduleChangeRequestDto>().ToList();
        }

        public ScheduleChangeRequestDto GetScheduleChangeRequestDto(Guid id)
        {
            return GenericRepository.Get<ScheduleChangeRequestDto>(id);
        }

        public bool AddScheduleChangeRequestDto(ScheduleChangeRequestDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Stamps the request object with local time, then returns Update's bool unchanged.
        /// </summary>
        public bool UpdateScheduleChangeRequestDto(ScheduleChangeRequestDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScheduleChangeRequestDto(Guid id)
        {
            return GenericRepository.Delete<ScheduleChangeRequestDto>(id);
        }
        #endregion ScheduleChangeRequest

        #region ScheduleDepartment
        /// <summary>
        /// Lists all ScheduleDepartmentDto records, copied into a new List that the caller owns.
        /// </summary>
        public List<ScheduleDepartmentDto> GetAllScheduleDepartmentDto()
        {
            return GenericRepository.GetAll<ScheduleDepartmentDto>().ToList();
        }

        public ScheduleDepartmentDto GetScheduleDepartmentDto(Guid id)
        {
            return GenericRepository.Get<ScheduleDepartmentDto>(id);
        }

        public bool AddScheduleDepartmentDto(ScheduleDepartmentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateScheduleDepartmentDto(ScheduleDepartmentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// The generic argument ScheduleDepartmentDto selects the type to delete. The Guid alone
        /// would not tell the repository which kind of record to remove.
        /// </summary>
        public bool DeleteScheduleDepartmentDto(Guid id)
        {
            return GenericRepository.Delete<ScheduleDepartmentDto>(id);
        }
        #endregion ScheduleDepartment

        #region Schedule
        /// <summary>
        /// Passes "name" to GetAll, as the ScaleService and TaskManagement lists also do. The
        /// argument's effect is decided by the repository.
        /// </summary>
        public List<ScheduleDto> GetAllScheduleDto()
        {
            return GenericRepository.GetAll<ScheduleDto>("name").ToList();
        }

        public ScheduleDto GetScheduleDto(Guid id)
        {
            return GenericRepository.Get<ScheduleDto>(id);
        }

        public bool AddScheduleDto(ScheduleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Sets UpdatedAt on the ScheduleDto and then saves it. The returned bool comes straight
        /// from Update.
        /// </summary>
        public bool UpdateScheduleDto(ScheduleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScheduleDto(Guid id)
        {
            return GenericRepository.Delete<ScheduleDto>(id);
        }
        #endregion Schedule

        #region ScheduleSequence
        /// <summary>
        /// Uses argument-free GetAll for ScheduleSequenceDto, unlike the Schedule list just above,
        /// which passes "name".
        /// </summary>
        public List<ScheduleSequenceDto> GetAllScheduleSequenceDto()
        {
            return GenericRepository.GetAll<ScheduleSequenceDto>().ToList();
        }

        public ScheduleSequenceDto GetScheduleSequenceDto(Guid id)
        {
            return GenericRepository.Get<ScheduleSequenceDto>(id);
        }

        public bool AddScheduleSequenceDto(ScheduleSequenceDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateScheduleSequenceDto(ScheduleSequenceDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteScheduleSequenceDto(Guid id)
        {
            return GenericRepository.Delete<ScheduleSequenceDto>(id);
        }
        #endregion ScheduleSequence

        #region SchoolSchedule
        /// <summary>
        /// Returns every SchoolScheduleDto as a fresh List.
        /// </summary>
        public List<SchoolScheduleDto> GetAllSchoolScheduleDto()
        {
            return GenericRepository.GetAll<SchoolScheduleDto>().ToList();
        }

        public SchoolScheduleDto GetSchoolScheduleDto(Guid id)
        {
            return GenericRepository.Get<SchoolScheduleDto>(id);
        }

        public bool AddSchoolScheduleDto(SchoolScheduleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Uses the same local-time stamp as the other updates, so times across all these types
        /// share one clock and one zone.
        /// </summary>
        public bool UpdateSchoolScheduleDto(SchoolScheduleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSchoolScheduleDto(Guid id)
        {
            return GenericRepository.Delete<SchoolScheduleDto>(id);
        }
        #endregion SchoolSchedule

        #region SchoolScheduleScale
        /// <summary>
        /// Lists all SchoolScheduleScaleDto records, with no argument passed to GetAll.
        /// </summary>
        public List<SchoolScheduleScaleDto> GetAllSchoolScheduleScaleDto()
        {
            return GenericRepository.GetAll<SchoolScheduleScaleDto>().ToList();
        }

        public SchoolScheduleScaleDto GetSchoolScheduleScaleDto(Guid id)
        {
            return GenericRepository.Get<SchoolScheduleScaleDto>(id);
        }

        public bool AddSchoolScheduleScaleDto(SchoolScheduleScaleDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateSchoolScheduleScaleDto(SchoolScheduleScaleDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSchoolScheduleScaleDto(Guid id)
        {
            return GenericRepository.Delete<SchoolScheduleScaleDto>(id);
        }
        #endregion SchoolScheduleScale

        #region SectorDependent
        /// <summary>
        /// Reads every SectorDependentDto and copies the sequence into a List before returning.
        /// </summary>
        public List<SectorDependentDto> GetAllSectorDependentDto()
        {
            return GenericRepository.GetAll<SectorDependentDto>().ToList();
        }

        public SectorDependentDto GetSectorDependentDto(Guid id)
        {
            return GenericRepository.Get<SectorDependentDto>(id);
        }

        public bool AddSectorDependentDto(SectorDependentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateSectorDependentDto(SectorDependentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSectorDependentDto(Guid id)
        {
            return GenericRepository.Delete<SectorDependentDto>(id);
        }
        #endregion SectorDependent

        #region Sector
        /// <summary>
        /// This is the only list method in this file that passes "number" to GetAll; the others
        /// pass "name" or nothing.
        /// </summary>
        public List<SectorDto> GetAllSectorDto()
        {
            return GenericRepository.GetAll<SectorDto>("number").ToList();
        }

        public SectorDto GetSectorDto(Guid id)
        {
            return GenericRepository.Get<SectorDto>(id);
        }

        /// <summary>
        /// Inserts the SectorDto as given. No time field is set on the insert path.
        /// </summary>
        public bool AddSectorDto(SectorDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateSectorDto(SectorDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSectorDto(Guid id)
        {
            return GenericRepository.Delete<SectorDto>(id);
        }
        #endregion Sector

        #region SectorMachine
        /// <summary>
        /// Returns all SectorMachineDto records, with no argument passed to GetAll.
        /// </summary>
        public List<SectorMachineDto> GetAllSectorMachineDto()
        {
            return GenericRepository.GetAll<SectorMachineDto>().ToList();
        }

        public SectorMachineDto GetSectorMachineDto(Guid id)
        {
            return GenericRepository.Get<SectorMachineDto>(id);
        }

        public bool AddSectorMachineDto(SectorMachineDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateSectorMachineDto(SectorMachineDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSectorMachineDto(Guid id)
        {
            return GenericRepository.Delete<SectorMachineDto>(id);
        }
        #endregion SectorMachine

        #region Skill
        /// <summary>
        /// Reads every SkillDto through argument-free GetAll, then ToList.
        /// </summary>
        public List<SkillDto> GetAllSkillDto()
        {
            return GenericRepository.GetAll<SkillDto>().ToList();
        }

        public SkillDto GetSkillDto(Guid id)
        {
            return GenericRepository.Get<SkillDto>(id);
        }

        public bool AddSkillDto(SkillDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Stamps the SkillDto's UpdatedAt with DateTime.Now before the repository update.
        /// </summary>
        public bool UpdateSkillDto(SkillDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSkillDto(Guid id)
        {
            return GenericRepository.Delete<SkillDto>(id);
        }
        #endregion Skill

        #region SsElement
        /// <summary>
        /// Lists all SsElementDto records in a new List.
        /// </summary>
        public List<SsElementDto> GetAllSsElementDto()
        {
            return GenericRepository.GetAll<SsElementDto>().ToList();
        }

        public SsElementDto GetSsElementDto(Guid id)
        {
            return GenericRepository.Get<SsElementDto>(id);
        }

        public bool AddSsElementDto(SsElementDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateSsElementDto(SsElementDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSsElementDto(Guid id)
        {
            return GenericRepository.Delete<SsElementDto>(id);
        }
        #endregion SsElement

        #region Statistic
        /// <summary>
        /// Returns every StatisticDto through the same plain GetAll call used by most regions here.
        /// </summary>
        public List<StatisticDto> GetAllStatisticDto()
        {
            return GenericRepository.GetAll<StatisticDto>().ToList();
        }

        public StatisticDto GetStatisticDto(Guid id)
        {
            return GenericRepository.Get<StatisticDto>(id);
        }

        public bool AddStatisticDto(StatisticDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateStatisticDto(StatisticDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteStatisticDto(Guid id)
        {
            return GenericRepository.Delete<StatisticDto>(id);
        }
        #endregion Statistic

        #region SystemAudit
        /// <summary>
        /// Reads all SystemAuditDto records with no argument passed to GetAll.
        /// </summary>
        public List<SystemAuditDto> GetAllSystemAuditDto()
        {
            return GenericRepository.GetAll<SystemAuditDto>().ToList();
        }

        public SystemAuditDto GetSystemAuditDto(Guid id)
        {
            return GenericRepository.Get<SystemAuditDto>(id);
        }

        public bool AddSystemAuditDto(SystemAuditDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Audit records are handled like the other types: the update rewrites UpdatedAt with the
        /// current local time.
        /// </summary>
        public bool UpdateSystemAuditDto(SystemAuditDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSystemAuditDto(Guid id)
        {
            return GenericRepository.Delete<SystemAuditDto>(id);
        }
        #endregion SystemAudit

        #region SystemAuditType
        /// <summary>
        /// Lists all SystemAuditTypeDto records as a List the caller can change freely.
        /// </summary>
        public List<SystemAuditTypeDto> GetAllSystemAuditTypeDto()
        {
            return GenericRepository.GetAll<SystemAuditTypeDto>().ToList();
        }

        public SystemAuditTypeDto GetSystemAuditTypeDto(Guid id)
        {
            return GenericRepository.Get<SystemAuditTypeDto>(id);
        }

        public bool AddSystemAuditTypeDto(SystemAuditTypeDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateSystemAuditTypeDto(SystemAuditTypeDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteSystemAuditTypeDto(Guid id)
        {
            return GenericRepository.Delete<SystemAuditTypeDto>(id);
        }
        #endregion SystemAuditType

        #region TaskManagement
        /// <summary>
        /// Passes "name" to GetAll, unlike the other TaskManagement lists below, which pass no
        /// argument.
        /// </summary>
        public List<TaskManagementDto> GetAllTaskManagementDto()
        {
            return GenericRepository.GetAll<TaskManagementDto>("name").ToList();
        }

        public TaskManagementDto GetTaskManagementDto(Guid id)
        {
            return GenericRepository.Get<TaskManagementDto>(id);
        }

        public bool AddTaskManagementDto(TaskManagementDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTaskManagementDto(TaskManagementDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTaskManagementDto(Guid id)
        {
            return GenericRepository.Delete<TaskManagementDto>(id);
        }
        #endregion TaskManagement

        #region TaskManagementEmployeeOrMachineMovement
        /// <summary>
        /// Returns every TaskManagementEmployeeOrMachineMovementDto through argument-free GetAll,
        /// copied into a List.
        /// </summary>
        public List<TaskManagementEmployeeOrMachineMovementDto> GetAllTaskManagementEmployeeOrMachineMovementDto()
        {
            return GenericRepository.GetAll<TaskManagementEmployeeOrMachineMovementDto>().ToList();
        }

        public TaskManagementEmployeeOrMachineMovementDto GetTaskManagementEmployeeOrMachineMovementDto(Guid id)
        {
            return GenericRepository.Get<TaskManagementEmployeeOrMachineMovementDto>(id);
        }

        public bool AddTaskManagementEmployeeOrMachineMovementDto(TaskManagementEmployeeOrMachineMovementDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTaskManagementEmployeeOrMachineMovementDto(TaskManagementEmployeeOrMachineMovementDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTaskManagementEmployeeOrMachineMovementDto(Guid id)
        {
            return GenericRepository.Delete<TaskManagementEmployeeOrMachineMovementDto>(id);
        }
        #endregion TaskManagementEmployeeOrMachineMovement

        #region TaskManagementMoviment
        /// <summary>
        /// Reads all TaskManagementMovimentDto records, using the same pattern as the region above.
        /// </summary>
        public List<TaskManagementMovimentDto> GetAllTaskManagementMovimentDto()
        {
            return GenericRepository.GetAll<TaskManagementMovimentDto>().ToList();
        }

        public TaskManagementMovimentDto GetTaskManagementMovimentDto(Guid id)
        {
            return GenericRepository.Get<TaskManagementMovimentDto>(id);
        }

        public bool AddTaskManagementMovimentDto(TaskManagementMovimentDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTaskManagementMovimentDto(TaskManagementMovimentDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTaskManagementMovimentDto(Guid id)
        {
            return GenericRepository.Delete<TaskManagementMovimentDto>(id);
        }
        #endregion TaskManagementMoviment

        #region TaskManagementProfile
        /// <summary>
        /// Lists every TaskManagementProfileDto with no argument passed to GetAll.
        /// </summary>
        public List<TaskManagementProfileDto> GetAllTaskManagementProfileDto()
        {
            return GenericRepository.GetAll<TaskManagementProfileDto>().ToList();
        }

        public TaskManagementProfileDto GetTaskManagementProfileDto(Guid id)
        {
            return GenericRepository.Get<TaskManagementProfileDto>(id);
        }

        public bool AddTaskManagementProfileDto(TaskManagementProfileDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        public bool UpdateTaskManagementProfileDto(TaskManagementProfileDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        public bool DeleteTaskManagementProfileDto(Guid id)
        {
            return GenericRepository.Delete<TaskManagementProfileDto>(id);
        }
        #endregion TaskManagementProfile

        #region TaskManagementSector
        /// <summary>
        /// Returns all TaskManagementSectorDto records as a new List.
        /// </summary>
        public List<TaskManagementSectorDto> GetAllTaskManagementSectorDto()
        {
            return GenericRepository.GetAll<TaskManagementSectorDto>().ToList();
        }

        public TaskManagementSectorDto GetTaskManagementSectorDto(Guid id)
        {
            return GenericRepository.Get<TaskManagementSectorDto>(id);
        }

        public bool AddTaskManagementSectorDto(TaskManagementSectorDto dto)
        {
            return GenericRepository.Insert(dto);
        }

        /// <summary>
        /// Stamps UpdatedAt on the caller's object, then returns Update's bool. A null dto throws
        /// before the save is attempted.
        /// </summary>
        public bool UpdateTaskManagementSectorDto(TaskManagementSectorDto dto)
        {
            dto.UpdatedAt = DateTime.Now;
            return GenericRepository.Update(dto);
        }

        /// <summary>
        /// Deletes by Guid, with TaskManagementSectorDto naming the type, and returns the
        /// repository's bool unchanged.
        /// </summary>
        public bool DeleteTaskManagementSectorDto(Guid id)
        {
            return GenericRepository.Delete<TaskManagementSectorDto>(id);
        }
        #endregion TaskManagementSector
    }
}
