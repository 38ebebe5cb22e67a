/*
 * Records approval state for requests, decides whether a request counts as approved, and keeps
 * related bookkeeping for device commands, yearly vacation summaries and queued alert emails.
 * CheckApprovedOrNot reads the approval parameters and any stored ApprovalDto to reach its
 * decision. AddOrUpdateApprovals, UpdateApproval and AdjustLevelOfApproval write the approver
 * list, level or count that a later CheckApprovedOrNot call reads back for the same idGeneral.
 * CheckTrackingRequests keeps a separate audit record of who approved or deleted each request.
 * CalcVacationsResume builds a year's entitlement from the previous year's record, and
 * RefreshVacationsResume recomputes the days used, falling back to CalcVacationsResume when no
 * summary exists. The approval, tracking and vacation methods catch exceptions, log them with a
 * client id prefix in cloud mode, and return a default.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;

namespace time.track.logic
{
    public partial class Core
    {
        /// <summary>
        /// Stores a command for a device, stamped with the logged-in user's IdUsers. It returns the
        /// stored object when the database reports success and null otherwise, so callers must
        /// check for null.
        /// </summary>
        public CommandsDeviceDto AddCommandsDeviceDto(Guid idDevices, Guid idCommandsDevicesType, string description = "", string command = "")
        {
            CommandsDeviceDto commandsDevice = new CommandsDeviceDto
            {
                IdDevices = idDevices,
                IdCommandsDevicesType = idCommandsDevicesType,
                IdUsers = _logic.EmployeeDetails.User.IdUsers, Description = description, Command = command
            };
            if (_logic.Database.AddCommandsDeviceDto(commandsDevice))
            {
                return commandsDevice;
            }
            return null;
        }

        /// <summary>
        /// Queues a send-user command for one employee number on a device. Every option is packed
        /// into the Command text rather than kept in separate fields.
        /// </summary>
        public void SendUsersCommand(Guid idDevices, int number, bool hasPassword = true, bool hasCard = true, bool hasFingerPrint = true, bool hasFace = true, bool hasAccess = true, 
            int privilege = 0, int doorsInBio = 15, bool hasPalm = true,
            bool sendPassword = true, bool sendCard = true, bool sendFingerPrint = true, bool sendFace = true, bool sendPalm = true, bool sendVisibleLight = true, bool sendBioPhoto = true)
        {
            // The fields have no names, only positions, so their order and count in the
            // pipe-separated string must stay as written. Booleans format as True/False, so number
            // 5 with all defaults gives
            // "5|True|True|True|True|True|0|15|True|True|True|True|True|True|True|True".
            AddCommandsDeviceDto(idDevices, Oids.idCommandsSendUser, "Enviar utilizador número " + number + " para o terminal",
                $"{number}|{hasPassword}|{hasCard}|{hasFingerPrint}|{hasFace}|{hasAccess}|{privilege}|{doorsInBio}|{hasPalm}|{sendPassword}|{sendCard}|{sendFingerPrint}|{sendFace}|{sendPalm}|{sendVisibleLight}|{sendBioPhoto}");
        }

        /// <summary>
        /// Decides whether a request of the given type counts as approved after the current action.
        /// With insert false, the stored ApprovalDto for idGeneral is read so that earlier
        /// approvals count; with insert true, the check starts from a blank record. The method
        /// returns false if an exception is caught.
        /// </summary>
        public bool CheckApprovedOrNot(string type, Guid idGeneral, Guid idEmployeeMakesRequest, Guid idEmployeeForWichIsRequest, bool automaticApproval, bool insert = true, bool isToApprove = true, Guid? idReason = null)
        {
            bool approveOperationDone = false;
            try
            {
                // Someone acting on their own request is not judged against superiors; the
                // caller's automaticApproval flag alone decides the result.
                if (idEmployeeForWichIsRequest == idEmployeeMakesRequest)
                {
                    return automaticApproval;
                }
                ApprovalDto approvalDto;
                if (!insert)
                {
                    // A missing stored record falls back to a fresh ApprovalDto instead of null,
                    // so the checks below always have an object to read.
                    approvalDto = _logic.Database.GetApprovalDto(idGeneral) ?? new ApprovalDto();
                } else
                {
                    approvalDto = new ApprovalDto();
                }

                //ATENÇÃO. A alteração e aprovação de férias é tratada no final. Ver Database.AddWorkflow
                
                if ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalVacationsRequired) ||
                    (type == "absences" && _logic.Parameters.ParametersDto.ApprovalAbsencesRequired) ||
                    (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalMovimentsRequired) ||
                    (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalExtraHoursRequired) ||
                    (type == "newEmployee" && _logic.Parameters.ParametersDto.ApprovalNewEmployeesRequired) ||
                    (type == "editEmployee" && _logic.Parameters.ParametersDto.ApprovalEditEmployeesRequired) ||
                    (type == "deleteEmployee" && _logic.Parameters.ParametersDto.ApprovalDeleteEmployeesRequired))
                {
                    // This branch is reached only when approval is required for the type; types
                    // that are not listed, or whose flag is off, are approved outright in the
                    // final else. Level mode covers only vacations, absences, moviments and
                    // extraHours, so the employee types go to the count branch or the
                    // always-approved branch.
                    if (_logic.Parameters.ParametersDto.ApprovalByLevels &&
                        ((type == "vacations" && _logic.Parameters.ParametersDto.ApprovalByLevelsVacations) ||
                        (type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences) ||
                        (type == "moviments" && _logic.Parameters.ParametersDto.ApprovalByLevelsMoviments) ||
                        (type == "extraHours" && _logic.Parameters.ParametersDto.ApprovalByLevelsExtraHours)))
                    {
                        int levelOfApproval = approvalDto.LevelOfApproval; //nível atual
                        int maximumLevelNecessaryForApprove = -1; ////considera até onde pode aprovar. Se -1 é para aprovar até ao último nível
                        if ((type == "absences" && idReason != null && idReason.HasValue))
                        {
                            ReasonDto reason = _logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.IdReasons == idReason);
                            if (reason != null && !reason.AllSuperiorLevels)
                            {
                                string[] levels = reason.CustomApprovalLevels.Split(',');
                                // TryParse writes 0 on failure, which is why the value is reset to
                                // -1, meaning up to the last level. Only the last comma-separated
                                // entry is used, so "1,3" gives 3.
                                if (levels.Length > 0 && !int.TryParse(levels[levels.Length - 1], out maximumLevelNecessaryForApprove))
                                {
                                    maximumLevelNecessaryForApprove = -1;
                                }
                            }
                        }

                        // An employee with no superiors skips the level comparison below and is
                        // approved. The test after the loop compares against the Level of the
                        // list's last entry.
                        List<EmployeeSuperiorDto> employeesSuperiorDtos = _logic.Database.GetEmployeeSuperiorListDtoByEmployee(idEmployeeForWichIsRequest);

                        // The current action raises the level only when isToApprove is set. Only
                        // the first superior entry matching the requester with a higher Level is
                        // taken.
                        if (isToApprove)
                        {
                            foreach (EmployeeSuperiorDto employeeSuperiorDto in employeesSuperiorDtos)
                            {
                                if (employeeSuperiorDto.IdEmployeesSuperior == idEmployeeMakesRequest && levelOfApproval < employeeSuperiorDto.Level)
                                {
                                    // For example, take a stored level of 1, a requester who is a
                                    // level-2 superior, and a last entry at level 3 with no reason
                                    // limit. The level becomes 2, and 2 < 3 holds, so the request
                                    // is not yet approved. With CustomApprovalLevels "1,2" the
                                    // limit is 2, and 2 < 2 fails, so the request is approved.
                                    levelOfApproval = employeeSuperiorDto.Level;
                                    break;
                                }
                            }
                        }
                        //ultimo nivel para aprovar é o nivel mais alto do superior do funcionário
                        if ((employeesSuperiorDtos.Count != 0) && (levelOfApproval < employeesSuperiorDtos.LastOrDefault().Level &&
                            (
                            //caso do pedido de ausências POR LEVELS, tem de se saber até que nível devem aprovar o pedido
                            maximumLevelNecessaryForApprove <= -1 || levelOfApproval < maximumLevelNecessaryForApprove)))
                        {
                            //ainda nao aprovou com nivel suficiente
                        } else
                        {
                            //aprovou com nivel
                            approveOperationDone = true;
                        }
                    } else
                    if (_logic.Parameters.ParametersDto.RequiredNumberOfApprovals)
                    {
                        int requiredNumberOfApprovals = _logic.Parameters.ParametersDto.NumberOfApprovals;
                        //caso de aprovação por ausências, é necssario saber o nº de aprovações configuradas para o tipo de motivo
                        if ((type == "absences" && idReason != null && idReason.HasValue))
                        {
                            ReasonDto reason = _logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.IdReasons == idReason);
                            // A reason's own approval count replaces the global count only when it
                            // is positive; zero keeps the parameter value.
                            if (reason != null && reason.NumberOfApprovalsRequired > 0)
                            {
                                requiredNumberOfApprovals = reason.NumberOfApprovalsRequired;
                            }
                        }
                        
                        // The current action adds one when isToApprove is set. For example, with 2
                        // approvals required and 1 stored, a second approver gives 1 + 1 = 2,
                        // which is not below 2, so the request is approved.
                        if ((isToApprove?1:0) + approvalDto.NumberOfApprovals < requiredNumberOfApprovals)
                        {
                            //ainda nao aprovou com nivel suficiente
                        }
                        else
                        {
                            //aprovou com nivel
                            approveOperationDone = true;
                        }
                    } else
                    {
                        //continua sempre aprovado
                        approveOperationDone = true;
                    }
                }
                else
                {
                    //continua sempre aprovado
                    approveOperationDone = true;
                }
            }
            catch (Exception exception)
            {
                // approveOperationDone is still false when an exception reaches this point, so a
                // failure reads as not approved.
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", exception);
            }

            return approveOperationDone;
        }

        /// <summary>
        /// Persists the current action against the ApprovalDto keyed by idGeneral. It returns -2
        /// when the requester's id is already in the approver list, and 1 otherwise.
        /// </summary>
        public int AddOrUpdateApprovals(string type, Guid idGeneral, Guid idEmployeeMakesRequest, Guid idEmployeeForWichIsRequest, bool approved, bool isToApprove, Guid? idReason = null)
        {
            try
            {
                ApprovalDto approvalDto = _logic.Database.GetApprovalDto(idGeneral);

                if (approvalDto != null)
                {
                    // IdEmployeesWhoApproved is a semicolon-separated string, so this is a text
                    // search for the Guid's string form.
                    if (approvalDto.IdEmployeesWhoApproved.Contains(idEmployeeMakesRequest.ToString()))
                    {
                        //ja tinha sido aprovado
                        return -2;
                    } else
                    if (isToApprove)
                    {
                        // An existing record is changed and saved only when isToApprove is set; a
                        // non-approving action leaves it untouched.
                        UpdateApproval(approvalDto, idEmployeeMakesRequest, type, idEmployeeForWichIsRequest, approved, idReason);
                        _logic.Database.UpdateApprovalDto(approvalDto);
                    }
                } else
                {
                    // This is the first action on this idGeneral. The record is created and added
                    // even when isToApprove is false, so later calls find it.
                    approvalDto = new ApprovalDto();
                    approvalDto.IdGeneral = idGeneral;
                    approvalDto.TypeOfApproval = type;
                    approvalDto.Approved = approved;
                    if (isToApprove)
                    {
                        approvalDto.IdEmployeesWhoApproved = idEmployeeMakesRequest.ToString();
                        // Applies the level or count effect of this approval before the first
                        // save.
                        UpdateApproval(approvalDto, idEmployeeMakesRequest, type, idEmployeeForWichIsRequest, approved, idReason);
                    } else
                    if (_logic.Parameters.ParametersDto.ApprovalByLevels && type == "absences" && _logic.Parameters.ParametersDto.ApprovalByLevelsAbsences)
                    {
                        // A non-approving first action on a by-levels absence still sets the
                        // level. With approved false, AdjustLevelOfApproval also steps past levels
                        // that the reason does not list.
                        AdjustLevelOfApproval(approvalDto, type, approved, idEmployeeMakesRequest, idEmployeeForWichIsRequest, idReason);
                    }
                    _logic.Database.AddApprovalDto(approvalDto);
                }
            }
            catch (Exception exception)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", exception);
            }

            return 1;
        }

        /// <summary>
        /// Records one approver. The id is appended with a ';' separator only when the list is
        /// already non-empty. The method then advances the level when IsApprovalByLevelsRequired
        /// holds, or otherwise the approval count when count mode is on. With neither mode on, only
        /// the list changes.
        /// </summary>
        private void UpdateApproval(ApprovalDto approvalDto, Guid idEmployeeMakesRequest, string type, Guid idEmployeeForWichIsRequest, bool approved, Guid? idReason = null)
        {
            if (!String.IsNullOrEmpty(approvalDto.IdEmployeesWhoApproved))
            {
                approvalDto.IdEmployeesWhoApproved += ";";
            }
            approvalDto.IdEmployeesWhoApproved += idEmployeeMakesRequest.ToString();

            if (IsApprovalByLevelsRequired(type, false))
            {
                AdjustLevelOfApproval(approvalDto, type, approved, idEmployeeMakesRequest, idEmployeeForWichIsRequest, idReason);
            } else
            if (_logic.Parameters.ParametersDto.RequiredNumberOfApprovals)
            {
                // Count mode applies only when the level check above is false.
                approvalDto.NumberOfApprovals++;
            }
        }

        /// <summary>
        /// Raises LevelOfApproval to the requester's superior level when that level is higher,
        /// using the first match only. Then, for a rejected absence whose reason limits the levels,
        /// it steps the level forward past levels that are missing from CustomApprovalLevels.
        /// </summary>
        private void AdjustLevelOfApproval(ApprovalDto approvalDto, string type, bool approved, Guid idEmployeeMakesRequest, Guid idEmployeeForWichIsRequest, Guid? idReason)
        {
            List<EmployeeSuperiorDto> employeesSuperiorDtos = _logic.Database.GetEmployeeSuperiorListDtoByEmployee(idEmployeeForWichIsRequest);
            foreach (EmployeeSuperiorDto employeeSuperiorDto in employeesSuperiorDtos)
            {
                if (employeeSuperiorDto.IdEmployeesSuperior == idEmployeeMakesRequest && approvalDto.LevelOfApproval < employeeSuperiorDto.Level)
                {
                    approvalDto.LevelOfApproval = employeeSuperiorDto.Level;
                    break;
                }
            }
            
            if (type == "absences" && idReason != null && idReason.HasValue)
            {
                ReasonDto reason = _logic.AuxiliarTables.Reasons.FirstOrDefault(x => x.IdReasons == idReason);
                if (reason != null)
                {
                    if (!reason.AllSuperiorLevels && !approved)
                    {
                        // Contains searches the whole list as text, and the loop stops once
                        // level+1 is found or the level reaches 20. For example, with "1,3" and
                        // level 1, "2" is absent so the level becomes 2, then "3" is found and the
                        // loop stops at 2. The cap of 20 ends the loop when no later level is
                        // listed.
                        while (!reason.CustomApprovalLevels.Contains((approvalDto.LevelOfApproval + 1).ToString()) &&
                            approvalDto.LevelOfApproval < 20)
                        {
                            approvalDto.LevelOfApproval++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the audit record for a request, keyed by idGeneral. It is created on the first
        /// call and afterwards changes only when approved or delete is set. idEmployeeApproveReject
        /// is the acting employee: it is stored as the requester on creation and as the approver or
        /// deleter later.
        /// </summary>
        public void CheckTrackingRequests(Guid idGeneral, string type, Guid idEmployee, bool approved, bool delete, Guid idEmployeeApproveReject)
        {
            try
            {
                TrackingRequestDto trackingRequestDto = _logic.Database.GetTrackingRequestDtoByIdGeneral(idGeneral);

                if (trackingRequestDto != null)
                {
                    //nunca vai ser feito delete quando for aprovado.substitui-se apenas o motivo de aprovação
                    if (approved || delete)
                    {
                        // In level mode every distinct actor is appended. Otherwise only the first
                        // approver and the first deleter are kept, and later ones are ignored.
                        bool isApprovalByLevelsRequired = IsApprovalByLevelsRequired(type, true);

                        //verificar se faz a verificação para o funcionario, se acabou de fazer pedido, não vai ter ninguem na aprovação
                        if (isApprovalByLevelsRequired)
                        {
                            // The Contains check keeps each id once in the semicolon-separated
                            // list, while ApprovedRejected and the date move to the latest actor.
                            if (approved && !trackingRequestDto.IdEmployeesApprovedRejected.Contains(idEmployeeApproveReject.ToString()))
                            {
                                trackingRequestDto.IdEmployeesApprovedRejected += (String.IsNullOrEmpty(trackingRequestDto.IdEmployeesApprovedRejected) ? "" : ";") + idEmployeeApproveReject.ToString();
                                trackingRequestDto.ApprovedRejected = approved.ToString();
                                trackingRequestDto.DateApprovedRejected = DateTime.Now;
                            }
                            if (delete && !trackingRequestDto.IdEmployeesDeleted.Contains(idEmployeeApproveReject.ToString()))
                            {
                                trackingRequestDto.IdEmployeesDeleted += (String.IsNullOrEmpty(trackingRequestDto.IdEmployeesDeleted) ? "" : ";") + idEmployeeApproveReject.ToString();
                                // Deleted takes the value of delete.
                                trackingRequestDto.Deleted = delete.ToString();
                                trackingRequestDto.DateDeleted = DateTime.Now;
                            }
                        }
                        else
                        {
                            if (approved && String.IsNullOrEmpty(trackingRequestDto.IdEmployeesApprovedRejected))
                            {
                                trackingRequestDto.IdEmployeesApprovedRejected = idEmployeeApproveReject.ToString();
                                trackingRequestDto.ApprovedRejected = approved.ToString();
                                trackingRequestDto.DateApprovedRejected = DateTime.Now;
                            }
                            if (delete && String.IsNullOrEmpty(trackingRequestDto.IdEmployeesDeleted))
                            {
                                trackingRequestDto.IdEmployeesDeleted = idEmployeeApproveReject.ToString();
                                trackingRequestDto.Deleted = delete.ToString();
                                trackingRequestDto.DateDeleted = DateTime.Now;
                            }
                        }
                        // The record is saved even when neither block changed anything, for
                        // example for a repeat approver.
                        _logic.Database.UpdateTrackingRequestDto(trackingRequestDto);
                    }
                }
                else
                {
                    trackingRequestDto = new TrackingRequestDto
                    {
                        TypeOfTracking = type,
                        IdGeneral = idGeneral,
                        IdEmployeesRequest = idEmployee,
                        DateRequest = DateTime.Now,
                        IdEmployeesWhoMadeTheRequest = idEmployeeApproveReject
                    };
                    if (approved)
                    {
                        trackingRequestDto.ApprovedRejected = "true";
                        trackingRequestDto.IdEmployeesApprovedRejected = idEmployeeApproveReject.ToString();
                        trackingRequestDto.DateApprovedRejected = DateTime.Now;
                    }
                    // When approved and delete are both set, this block runs second and overwrites
                    // ApprovedRejected with "false" and the approver with the same actor.
                    if (delete)
                    {
                        trackingRequestDto.ApprovedRejected = "false";
                        trackingRequestDto.IdEmployeesApprovedRejected = idEmployeeApproveReject.ToString();
                        trackingRequestDto.DateApprovedRejected = DateTime.Now;

                        trackingRequestDto.Deleted = "true";
                        trackingRequestDto.IdEmployeesDeleted = idEmployeeApproveReject.ToString();
                        trackingRequestDto.DateDeleted = DateTime.Now;
                    }
                    _logic.Database.AddTrackingRequestDto(trackingRequestDto);
                }
            }
            catch (Exception exception)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", exception);
            }
        }

        /// <summary>
        /// Builds or refreshes one employee's vacation summary for one year and saves it. It
        /// returns null only after a logged exception.
        /// </summary>
        public VacationResumeDto CalcVacationsResume(Guid idEmployee, int year)
        {
            try
            {
                VacationResumeDto vacationResumeDto = _logic.Database.GetVacationResumeDtoByEmployeeAndYear(idEmployee, year);
                // A past year with no stored summary gets an empty record, which is saved and
                // returned without any entitlement being computed.
                if (year < DateTime.Now.Year && vacationResumeDto == null)
                {
                    //não permite apenas calcular o ano atual
                    vacationResumeDto = new VacationResumeDto { IdEmployee = idEmployee, Year = year, IsNew = true };
                    _logic.Database.AddVacationResumeDto(vacationResumeDto);
                    return vacationResumeDto;
                }
                if (vacationResumeDto == null)
                {
                    vacationResumeDto = new VacationResumeDto { IdEmployee = idEmployee, Year = year, IsNew = true };
                }
                // A manually classified summary is returned unchanged and is not saved again.
                if (vacationResumeDto.ManualyClassified)
                    return vacationResumeDto;

                vacationResumeDto.Older = 0;
                VacationResumeDto lastYearVacationResumeDto = _logic.Database.GetVacationResumeDtoByEmployeeAndYear(idEmployee, year - 1);
                if (lastYearVacationResumeDto != null)
                {
                    float lastYearVacationApproved = lastYearVacationResumeDto.OlderApproved ? lastYearVacationResumeDto.Older : 0;
                    // The carry-over is last year's Total, plus last year's own carry-over only
                    // when OlderApproved is set, minus last year's Used. For example, 22 + 3 - 20
                    // = 5, or 22 - 20 = 2 when OlderApproved is false. Without a prior record,
                    // Older stays 0.
                    vacationResumeDto.Older = lastYearVacationResumeDto.Total + lastYearVacationApproved - lastYearVacationResumeDto.Used;
                }
                // ManualyClassified is false at this point, so Total always resets to the
                // VacationsDays parameter before the rules below are applied.
                vacationResumeDto.Total = vacationResumeDto.ManualyClassified ? vacationResumeDto.Total : _logic.Parameters.ParametersDto.VacationsDays;
                List<VacationConfigurationDto> vacationConfigurationDtos = _logic.Database.GetAllVacationConfigurationDto();
                if (vacationConfigurationDtos != null && vacationConfigurationDtos.Count > 0)
                {
                    EmployeeDto employeeDto = _logic.Database.GetEmployeeDto(idEmployee);
                    if (employeeDto != null)
                    {
                        // A PublicFunctionJoinDate before 1940 is treated as unset, and JoinDate
                        // is used instead. Seniority is counted up to today, not up to the
                        // requested year.
                        DateTime joinDateRef = employeeDto.PublicFunctionJoinDateDecrypt.Year < 1940 ? employeeDto.JoinDateDecrypt : employeeDto.PublicFunctionJoinDateDecrypt;
                        //verifyPeriods em que está o funcionário
                        int employeeYearsToDate = Utils.CalculateYearsToDate(joinDateRef, DateTime.Now);
                        foreach (VacationConfigurationDto vacationConfigurationDto in vacationConfigurationDtos)
                        {
                            // Only the first configuration whose [FirstYear, LastYear) range
                            // contains the seniority applies, because of the break.
                            if (employeeYearsToDate >= vacationConfigurationDto.FirstYear && employeeYearsToDate < vacationConfigurationDto.LastYear)
                            {
                                //OsCasos dos dias fixos
                                if (vacationConfigurationDto.TwoDayForEachMonthOfWork && joinDateRef.Year == year)
                                {
                                    // In the join year the entitlement is two days per remaining
                                    // month, capped at 20. Joining in March gives (12 - 3) * 2 =
                                    // 18, and joining in January gives 22, capped to 20. The
                                    // one-day rule for March gives 12 - 3 = 9. Outside the join
                                    // year, Total stays at the parameter value before
                                    // NumberDaysToAdd is added.
                                    int totalTwoDayForEachMonthOfWork = (12 - joinDateRef.Month) * 2;
                                    if (totalTwoDayForEachMonthOfWork > 20)
                                    {
                                        totalTwoDayForEachMonthOfWork = 20;
                                    }
                                    vacationResumeDto.Total = totalTwoDayForEachMonthOfWork;
                                }
                                else
                                if (vacationConfigurationDto.OneDayForEachMonthOfWork && joinDateRef.Year == year)
                                {
                                    vacationResumeDto.Total = (12 - joinDateRef.Month);
                                }
                                //os dias a mais sao sempre entradas
                                vacationResumeDto.Total += vacationConfigurationDto.NumberDaysToAdd;
                                break;
                            }
                        }
                    }
                }
                float absencesWithReasonsToDiscountFromVacationsNextYear = 0;
                // The range covers the whole previous calendar year, up to 23:59:59 on 31 December.
                List<AbsenceWithReasonDto> absencesWithReasonDtos = _logic.Database.GetAbsencesWithReasonListDto(new List<Guid> { idEmployee }, new DateTime(year - 1, 1, 1), new DateTime(year - 1, 12, 31, 23, 59, 59), null, 0);
                if (absencesWithReasonDtos != null)
                {
                    List<AbsenceWithReasonDto> absenceWithReasonDto = absencesWithReasonDtos.Where(x => x.Reason.DiscountFromVacationsNextYear == 1).ToList();
                    if (absenceWithReasonDto != null && absenceWithReasonDto.Count > 0)
                    {
                        foreach (AbsenceWithReasonDto absence in absenceWithReasonDto)
                        {
                            TimeSpan ts = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                            // An absence longer than 300 minutes counts as a full day, and
                            // anything up to 5 hours counts as half a day. For example, an 8h and
                            // a 4h absence together subtract 1 + 0.5 = 1.5 days.
                            if (ts.TotalMinutes > 300)
                            {
                                absencesWithReasonsToDiscountFromVacationsNextYear += 1;
                            }
                            else
                            {
                                absencesWithReasonsToDiscountFromVacationsNextYear += 0.5F;
                            }
                        }
                    }
                }

                // Absences marked DiscountFromVacationsNextYear within the previous year reduce
                // the requested year's Total.
                vacationResumeDto.Total = vacationResumeDto.Total - absencesWithReasonsToDiscountFromVacationsNextYear;

                // IsNew is set only on summaries created above, so a summary read from the
                // database is updated in place.
                if (vacationResumeDto.IsNew)
                {
                    _logic.Database.AddVacationResumeDto(vacationResumeDto);
                }
                else
                {
                    _logic.Database.UpdateVacationResumeDto(vacationResumeDto);
                }

                return vacationResumeDto;
            } catch (Exception exception)
            {
                Shared.Log.Error(_logic.UseCloud ? _logic.ClientId + " " : "", exception);
            }
            return null;
        }

        /// <summary>
        /// Recomputes the days used in a year from vacations and from absences whose reason has
        /// DiscountFromVacations set, then stores the total on that year's summary. Passing notes
        /// as "-1" leaves the existing notes as they are.
        /// </summary>
        public void RefreshVacationsResume(Guid idEmployee, int year, string notes)
        {
            try
            {
                float used = 0.0F;
                List<VacationDto> vacationDtos = _logic.Database.GetVacationListDto(new List<Guid> { idEmployee }, new DateTime(year, 1, 1), new DateTime(year, 12, 31, 23, 59, 59), false);
                if (vacationDtos != null)
                {
                    foreach (VacationDto vacationDto in vacationDtos)
                    {
                        // Each vacation adds its stored NumberDays, which can include fractions.
                        used += vacationDto.NumberDays;
                    }
                }

                //conta tb as ausências descartando do resumo
                List<AbsenceWithReasonDto> absencesWithReasonDtos = _logic.Database.GetAbsencesWithReasonListDto(new List<Guid> { idEmployee }, new DateTime(year, 1, 1), new DateTime(year, 12, 31, 23, 59, 59), null, 0);
                if (absencesWithReasonDtos != null)
                {
                    List<AbsenceWithReasonDto> absenceWithReasonDto = absencesWithReasonDtos.Where(x => x.Reason.DiscountFromVacations == 1).ToList();
                    if (absenceWithReasonDto != null && absenceWithReasonDto.Count > 0)
                    {
                        foreach (AbsenceWithReasonDto absence in absenceWithReasonDto)
                        {
                            TimeSpan ts = new TimeSpan(absence.Absence.Hours, absence.Absence.Minutes, 0);
                            // This uses the same rule as CalcVacationsResume: more than 300
                            // minutes counts as 1 day, otherwise 0.5.
                            if (ts.TotalMinutes > 300)
                            {
                                used += 1;
                            }
                            else
                            {
                                used += 0.5F;
                            }
                        }
                    }
                }

                // A missing summary is built by CalcVacationsResume, which already saves it, so
                // the update below overwrites Used and Notes on that saved record. A null result,
                // from a logged failure, skips the update.
                VacationResumeDto vacationResumeDto = _logic.Database.GetVacationResumeDtoByEmployeeAndYear(idEmployee, year) ?? CalcVacationsResume(idEmployee, year);
                if (vacationResumeDto != null)
                {
                    vacationResumeDto.Used = used;
                    if (notes != "-1")
                        vacationResumeDto.Notes = notes;

                    _logic.Database.UpdateVacationResumeDto(vacationResumeDto);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((_logic.UseCloud ? _logic.ClientId + " " : "") + "Error refresh vacations resume" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Queues an alert email for an employee alert, either merging it into an existing entry or
        /// skipping it as a duplicate. It returns the database result, or true when a duplicate
        /// already exists.
        /// </summary>
        public bool AddAlertEmailToEmployee(Guid idEmployeesAlerts, string emailsToSend, string subjecToSend, string bodyToSend, string attachPath,
            bool checkOnlyEmail, bool checkEmailSendOnDate, bool mergeEmailsIntoOne)
        {
            if (mergeEmailsIntoOne)
            {
                // Merge mode appends the new body, separated by a space, to the first queued email
                // for this alert and ignores the other arguments. Only when no email is queued
                // does it fall through to the duplicate check.
                AlertsEmailDto alertsEmailDto = _logic.Database.GetAlertsEmailListDtoByEmployeesAlerts(idEmployeesAlerts).FirstOrDefault();
                if (alertsEmailDto != null)
                {
                    alertsEmailDto.BodyToSend = alertsEmailDto.BodyToSend + " " + bodyToSend;
                    return _logic.Database.UpdateAlertsEmailDto(alertsEmailDto);
                }
            }

            //verificar duplicados
            List<AlertsEmailDto> alertsEmailDtos = CheckDuplicateEmails(emailsToSend, subjecToSend, bodyToSend, checkOnlyEmail, checkEmailSendOnDate);
            // Any match counts as a duplicate, and true is returned without adding anything, so
            // callers see success.
            if (alertsEmailDtos != null && alertsEmailDtos.Count > 0)
            {
                //ja existe
                return true;
            }

            return _logic.Database.AddAlertsEmailDto(new AlertsEmailDto
            {
                IdEmployeesAlerts = idEmployeesAlerts, EmailsToSend = emailsToSend, SubjecToSend = subjecToSend, BodyToSend = bodyToSend,
                AttachPath = attachPath
            });
        }

        /// <summary>
        /// Picks the duplicate query from the flags: checkOnlyEmail takes precedence over
        /// checkEmailSendOnDate. With both flags false, the address, subject and body are all
        /// matched.
        /// </summary>
        public List<AlertsEmailDto> CheckDuplicateEmails(string emailsToSend, string subjecToSend, string bodyToSend, bool checkOnlyEmail, bool checkEmailSendOnDate)
        {
            return checkOnlyEmail ? _logic.Database.GetAlertsEmailListDtoByEmail(emailsToSend)
                                    : checkEmailSendOnDate ? _logic.Database.GetAlertsEmailListDtoBySendOnDate(emailsToSend, subjecToSend, bodyToSend)
                                                    : _logic.Database.GetAlertsEmailListDtoByDetails(emailsToSend, subjecToSend, bodyToSend);
        }
    }
}
