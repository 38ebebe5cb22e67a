using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Dtos.Helpers;
using time.track.utils.Enums;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Regista na bd o pedido de ausência
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="idReasons"></param>
        /// <param name="date"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="ts"></param>
        /// <param name="comments"></param>
        /// <param name="approved"></param>
        /// <param name="setBySoftware"></param>
        /// <param name="justify"></param>
        /// <param name="approvedBySuperior"></param>
        /// <param name="absenceJustificationPath"></param>
        public AbsenceDto AddAbsence(Guid idEmployees, Guid idReasons, DateTime date, DateTime startDate, DateTime endDate,
            TimeSpan ts, string comments = "", bool approved = true, bool setBySoftware = false, string justify = "", bool approvedBySuperior = true, string absenceJustificationPath = "")
        {
            // Only the Hours and Minutes components of ts are stored, not the Days component. For
            // example, a span of 1.02:30 is stored as Hours 2, Minutes 30.
            var absence = new AbsenceDto
            {
                IdEmployees = idEmployees,
                DateOfProccess = date,
                StartDate = startDate,
                EndDate = endDate,
                Reason = idReasons,
                Comments = comments,
                Approved = approved,
                Hours = ts.Hours,
                Minutes = ts.Minutes,
                ApprovedBySuperior = approvedBySuperior,
                SetBySoftware = setBySoftware,
                Justify = justify
            };

            if (_logic.Database.AddAbsenceDto(absence))
            {
                // The absence id is read back from the dto after the insert, so this link is only
                // made once AddAbsenceDto has returned true.
                _logic.DbMethods.AddEmployeesAbsences(idEmployees.ToString(), absence.IdAbsences.ToString());

                // Several justification files can be passed at once, separated by ';'. Paths that
                // do not exist are skipped without any message.
                if (absenceJustificationPath != "")
                {
                    // If reading or storing one file fails, the remaining files are not attached.
                    // The error is only logged, and the absence that was already saved is still
                    // returned.
                    try
                    {
                        var listFileNames = absenceJustificationPath.Split(';');
                        foreach (var fileName in listFileNames)
                        {
                            if (File.Exists(fileName))
                            {
                                var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                                var myData = new byte[fileStream.Length];
                                fileStream.Read(myData, 0, (int)fileStream.Length);
                                fileStream.Close();

                                var absenceJustification = new AbsencesJustificationDto
                                {
                                    IdAbsences = absence.IdAbsences,
                                    IdEmployees = absence.IdEmployees,
                                    JustificationName = Path.GetFileName(fileName),
                                    JustificationBytes = myData
                                };

                                _logic.Database.AddAbsencesJustificationDto(absenceJustification);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        var methodName = MethodBase.GetCurrentMethod().Name;
                        var logErrorMessage =
                            (_logic.ClientId != "" ? _logic.ClientId + " " : "") +
                            "Error on " + methodName + ": " + ex.Message +
                            " | StackTrace: " + ex.StackTrace;

                        Shared.Log.Error(logErrorMessage, ex);

                        //Erro ao anexar o documento ou por não ter direitos da pasta ou por ter algum caracter invalido no caminho do guardar
                    }
                }

                return absence;
            }

            return null;
        }

        /// <summary>
        /// Atualiza a ausência na BD
        /// </summary>
        /// <param name="idAbsences"></param>
        /// <param name="idEmployees"></param>
        /// <param name="idReasons"></param>
        /// <param name="date"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="ts"></param>
        /// <param name="comments"></param>
        /// <param name="approved"></param>
        /// <param name="setBySoftware"></param>
        /// <param name="justify"></param>
        /// <param name="approvedBySuperior"></param>
        /// <param name="absenceJustificationPath"></param>
        public AbsenceDto UpdateAbsence(Guid idAbsences, Guid idEmployees, Guid idReasons, DateTime date, DateTime startDate,
            DateTime endDate, TimeSpan ts, string comments = "", bool approved = true, bool setBySoftware = false, string justify = "", bool approvedBySuperior = true, string absenceJustificationPath = "")

        {
            // Null is returned when the absence does not exist or when the update fails. Callers
            // cannot tell these two cases apart.
            AbsenceDto absence = _logic.Database.GetAbsenceDto(idAbsences);
            if (absence != null)
            {
                absence.IdEmployees = idEmployees;
                absence.DateOfProccess = date;
                absence.StartDate = startDate;
                absence.EndDate = endDate;
                absence.Reason = idReasons;
                absence.Comments = comments;
                absence.Approved = approved;
                // As in AddAbsence, any Days component of ts is not stored. A span of 26:30 is
                // kept as 2 hours and 30 minutes.
                absence.Hours = ts.Hours;
                absence.Minutes = ts.Minutes;
                absence.ApprovedBySuperior = approvedBySuperior;
                absence.SetBySoftware = setBySoftware;
                absence.Justify = justify;

                if (_logic.Database.UpdateAbsenceDto(absence))
                {
                    // The new files are added on top of the justifications already attached.
                    // Nothing is removed or replaced here.
                    if (absenceJustificationPath != "")
                    {
                        try
                        {
                            var listFileNames = absenceJustificationPath.Split(';');
                            foreach (var fileName in listFileNames)
                            {
                                if (File.Exists(fileName))
                                {
                                    var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                                    var myData = new byte[fileStream.Length];
                                    fileStream.Read(myData, 0, (int)fileStream.Length);
                                    fileStream.Close();

                                    var absenceJustification = new AbsencesJustificationDto
                                    {
                                        IdAbsences = absence.IdAbsences,
                                        IdEmployees = absence.IdEmployees,
                                        JustificationName = Path.GetFileName(fileName),
                                        JustificationBytes = myData
                                    };

                                    _logic.Database.AddAbsencesJustificationDto(absenceJustification);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            var methodName = MethodBase.GetCurrentMethod().Name;
                            var logErrorMessage =
                                (_logic.ClientId != "" ? _logic.ClientId + " " : "") +
                                "Error on " + methodName + ": " + ex.Message +
                                " | StackTrace: " + ex.StackTrace;

                            Shared.Log.Error(logErrorMessage, ex);


                            //Erro ao anexar o documento ou por não ter direitos da pasta ou por ter algum caracter invalido no caminho do guardar
                        }
                    }

                    return absence;
                }
            }

            return null;
        }

        /// <summary>
        /// Aplica as configurações de assiduidade e fecho de tarefa automático
        /// </summary>
        public void CheckMovementsParametersDto(List<MovementDto> movementsOfDay, MovementDto movement, ScheduleDto schedule)
        {
            // Every failure in this method is logged and swallowed, so the movement that triggered
            // it is still kept by the caller.
            try
            {
                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "CheckMovementsParametersDto");

                //////// AssiduityMovements

                //Verificar se automaticStartAssiduity está ativo e se o movimento que está a ser adicionado não é de tarefa
                if (_logic.Parameters.ParametersDto.AutomaticStartAssiduity && SharedUtils.IsWorkCodeMovement(movement.WorkCode))
                {
                    //Verificar se o movimento de trabalho que está a ser adicionado não é o primeiro do dia
                    var taskMoviments = movementsOfDay
                        .Where(x => int.TryParse(x.WorkCode, out int workCode) && workCode >= -1 && workCode <= 10 && x.Date >= schedule.StartOfDay && x.Date < movement.Date)
                        .ToList();

                    // ToList never returns null, so only the Count test has any effect.
                    if (taskMoviments != null && taskMoviments.Count == 0)
                    {
                        //Se não forem encontrados movimentos de tarefa so dia, significa que o movimento que foi inserido é o primeiro do dia

                        //Verificar se existe algum movimento de trabalho anterior ao de tarefa a que está a ser inserido para saber se é o primeiro movimento de trabalho de inicio de assiduidade
                        var move = movementsOfDay
                            .Where(x => !int.TryParse(x.WorkCode, out int workCode) || workCode > 10)
                            .Where(x => (x.Date >= schedule.StartOfDay && x.Date < movement.Date));

                        // The automatic start is only created when there is no attendance movement
                        // and no task movement since the start of the day.
                        if (move != null && move.Count() == 0)
                        {
                            //Processar o movimento de inicio de assiduidade automatico
                            AddMovementDto(movement.Date.AddSeconds(-1), movement.IdEmployee, MovementSource.AutomaticGeneration, null, null, "",
                                false, true, "Inicio de assiduidade automático",
                                null, "0", 1, null, "", 0, (double)movement.Latitude, (double)movement.Longitude,
                                approved: true);
                        }
                    }
                    else
                    {
                        //Verificar se existe algum movimento de trabalho anterior ao de tarefa a que está a ser inserido para saber se é o primeiro movimento de trabalho de inicio de assiduidade

                        var lastTaskMovement = taskMoviments.LastOrDefault();
                        // A new attendance start is only generated when the last attendance
                        // movement was an exit and no task movement came after it.
                        if (SharedUtils.IsExitMovement(lastTaskMovement.MovimentType))
                        {
                            var lastMovimentDate = lastTaskMovement.Date;
                            var move = movementsOfDay
                                .Where(x => !int.TryParse(x.WorkCode, out int workCode) || workCode > 10)
                                .Where(x => (x.Date > lastMovimentDate && x.Date < movement.Date));

                            if (move != null && move.Count() == 0)
                            {
                                //Processar o movimento de inicio de assiduidade automatico
                                AddMovementDto(movement.Date.AddSeconds(-1), movement.IdEmployee, MovementSource.AutomaticGeneration, null, null, "",
                                    false, true, "Inicio de assiduidade automático",
                                    null, "0", 1, null, "", 0, (double)movement.Latitude, (double)movement.Longitude,
                                    approved: true);
                            }
                        }
                    }
                }

                /////////////Processar o fecho automatico de tarefa
                /////////////if movementsOfDay se o tempo do movimento atual for trabalho e o movimento anterior for de inicio de tarefa fechar o movimento anterior com tempo de -1s em relação ao movimento atual
                /////////////irá criar o fecho de tarefa automatico

                //////// TaskingMovements

                //Verificar se o closeTaskAutomatico está ativo e se o movimento que está a ser adicionado não é de tarefa
                if (_logic.Parameters.ParametersDto.AutomaticCloseTask && !SharedUtils.IsWorkCodeMovement(movement.WorkCode))
                {
                    //Verificar se o movimento que está a ser adicionado é de trabalho e se o anterior é de inicio de tarefa, se for fechar a tarefa anterior com -1s
                    var findLastMovementOfDay = movementsOfDay
                        .Where(m => (m.DateAdd < movement.Date))
                        .LastOrDefault();

                    if (findLastMovementOfDay != null)
                    {
                        //Verificar se o movimento que está a ser adicionado é de trabalho e se o anterior é de inicio de tarefa, se for fechar a tarefa anterior com -1s
                        if (findLastMovementOfDay.MovimentType == Oids.idMovimentsTypeExitToExteriorWork ||
                            findLastMovementOfDay.MovimentType == Oids.idMovimentsTypeTaskStart)
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");

                            //fechar o movimento de tarefa atual
                            AddMovementDto(movement.Date.AddSeconds(-1),
                                movement.IdEmployee, MovementSource.AutomaticGeneration,
                                Oids.idMovimentsTypeTaskStop, null, "", false, true, "Fecho de tarefa automático com movimento de assiduidade",
                                null, findLastMovementOfDay.WorkCode, 1, null, "", 0, (double)movement.Latitude, (double)movement.Longitude,
                                approved: true);
                        }
                    }

                    //Significa que o movimento que esta a ser inserido é de tarefa, para se fechar tarefas anteriores em aberto

                    //Fechar apenas as tarefas anteriores a este movimento
                    var tasks = _logic.Database.GetTaskManagementEmployeeOrMachineMovementListDtoToClose(new List<Guid> { movement.IdEmployee }, schedule.StartOfDay, movement.Date.AddSeconds(-1));
                    if (tasks != null)
                    {
                        foreach (var task in tasks)
                        {
                            task.EndDate = movement.Date.AddSeconds(-1);
                            task.Done = true;
                            task.OnBreak = false;
                            // The task is marked as finished by the same employee it belongs to.
                            task.IdEmployeesThatFinished = task.IdEmployees;
                            _logic.Database.UpdateTaskManagementEmployeeOrMachineMovementDto(task);
                        }
                    }
                }

                // When only one task may run at a time, a new task entry that follows another task
                // entry first generates a stop for the earlier one.
                if (!_logic.Parameters.ParametersDto.AllowMultipleTasksSimultaneously &&
                    SharedUtils.IsWorkCodeMovement(movement.WorkCode) &&
                    SharedUtils.IsEntryMovement(movement.MovimentType, true))
                {
                    //Verificar se o último movimento é também de entrada na tarefa, efetua automaticamente o fecho da tarefa
                    var findLastMovementOfDay = movementsOfDay
                        .Where(m => (m.DateAdd < movement.Date))
                        .LastOrDefault();

                    // The earlier entry's work code is carried into the stop, so the task that was
                    // left open is the one that gets closed.
                    if (findLastMovementOfDay != null && SharedUtils.IsEntryMovement(findLastMovementOfDay.MovimentType, true))
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Last employee moviment is entry task, forgot to close task. Automatic close");

                        //fechar o movimento de tarefa anterior
                        AddMovementDto(movement.Date.AddSeconds(-1),
                            movement.IdEmployee, MovementSource.AutomaticGeneration,
                            Oids.idMovimentsTypeTaskStop, null, "", false, true, "Fecho de tarefa automático",
                            null, findLastMovementOfDay.WorkCode, 1, null, "", 0, (double)movement.Latitude, (double)movement.Longitude,
                            approved: true);
                    }
                }
            }
            catch (Exception ex)
            {
                var methodName = MethodBase.GetCurrentMethod().Name;
                var logErrorMessage =
                    (_logic.ClientId != "" ? _logic.ClientId + " " : "") +
                    "Error on " + methodName + ": " + ex.Message +
                    " | StackTrace: " + ex.StackTrace;

                Shared.Log.Error(logErrorMessage, ex);
            }
        }

        /// <summary>
        /// Processa para o objeto movements, a alteração de um tipo de movimento para dar recalculate.
        /// </summary>
        public void UpdateMovementsDto(List<MovementDto> movementsOfDay, MovementDto movement, Guid idMovimentType, ScheduleDto schedule, EmployeeParameterSettings employeeParameters, ReasonDto reasonDto, List<AbsenceWithReasonDto> employeeAbsences)
        {
            // The database write happens once, at the end, and only if some step below changed the
            // movement.
            bool processUpdateMovement = false;

            if (movement.MovimentType != idMovimentType)
            {
                movement.MovimentType = idMovimentType;
                processUpdateMovement = true;
            }

            // Approval is evaluated only for movements still at approval level 0, and only when
            // the employee has a schedule.
            if (movement.AprovmentLevel == 0 && schedule.EmployeeHasSchedule)
            {
                bool approved = true;
                                
                bool exitWorkWithOutOfSchedule = _logic.Parameters.ParametersDto.RequiredApprovalMovementsOutsideSchedule;

                // A per-employee setting replaces the global one only when that employee is
                // flagged with different parameters.
                if (employeeParameters.DifferentParameters)
                {
                    exitWorkWithOutOfSchedule = employeeParameters.RequiredApprovalMovementsOutsideSchedule;
                }

                //a parametrização só se aplica se não for isento de marcação
                if (exitWorkWithOutOfSchedule && !schedule.Isento)
                {
                    //significa que o horário existe pois o user selecionou a opção para requerer aprovação para marcações fora de horário
                    if (movement.Date < schedule.StartEntryHourDate || movement.Date > schedule.StopExitHourDate)
                    {
                        approved = false;
                    }
                    else if (movement.MovimentType == Oids.idMovimentsTypeEntryAfterBreak || movement.MovimentType == Oids.idMovimentsTypeExitForBreak)
                    {
                        //verificar se a marcação está fora das horário da pausa, se sim requerer aprovação
                        bool existsBreakValidation = false;

                        // Breaks are loaded lazily, and the loaded list is kept on the schedule
                        // for later calls.
                        if (schedule.BreaksList.Count == 0)
                        {
                            schedule.BreaksList = GetScheduleBreaks(schedule);
                        }

                        // A break movement falls outside every break except the one it belongs to.
                        // This loop therefore marks it unapproved for each break that does not
                        // contain it.
                        foreach (var breakDto in schedule.BreaksList)
                        {
                            if (movement.Date < breakDto.StartEntryHourDate || movement.Date > breakDto.StopExitHourDate)
                            {
                                approved = false;
                            }
                            else
                            {
                                existsBreakValidation = true;
                            }
                        }

                        // Being inside any one break is enough. For example, with breaks
                        // 10:00-10:15 and 13:00-14:00, a 13:05 exit fails the first break but
                        // passes the second, so it is approved.
                        if (existsBreakValidation && !approved)
                        {
                            approved = true;
                        }

                    }
                }

                // This is set even when nothing changed, so every level-0 movement evaluated here
                // is written back.
                processUpdateMovement = true;

                movement.AprovmentLevel = 0;
                movement.Approved = approved;
                // An unapproved movement must not count toward the day's totals. It is therefore
                // dropped from the list that is used for the calculation.
                if (!approved)
                {
                    //Remover o movimento da lista, como não foi aprovado não pode entrar no calculo
                    movementsOfDay.RemoveAll(x => x.IdMoviments == movement.IdMoviments);
                }
            }

            // Absence filling needs a reason to fill with, a schedule, the employee's absences,
            // and an attendance work code.
            if (reasonDto != null && schedule.EmployeeHasSchedule &&
                SharedUtils.IsWorkCodeMovement(movement.WorkCode) && employeeAbsences != null)
            {
                if (SharedUtils.IsEntryMovement(movement.MovimentType))
                {
                    //Verificar se o movimento que está a ser adicionado não é o primeiro do dia
                    var taskMoviments = movementsOfDay
                        .Where(x => int.TryParse(x.WorkCode, out int workCode) && workCode >= -1 && workCode <= 10 && x.Date >= schedule.StartOfDay && x.Date < movement.Date)
                        .ToList();

                    // Only the first attendance movement of the day can open a gap at the start of
                    // the day.
                    if (taskMoviments != null && taskMoviments.Count == 0)
                    {
                        //Significa que é o primeiro movimento de trabalho que esta a fazer
                        if (movement.Date > schedule.EntryHourDate)
                        {
                            //Verificar se tem ausencia entre a hora do movimento e o inicio da tolerancia do desempenho
                            //se tiver faltas preencher as faltas no intervalo
                            var employeeFalt = employeeAbsences
                                .Where(x =>
                                    (x.Absence.StartDate >= schedule.EntryHourDate && x.Absence.StartDate <= movement.Date)
                                    || x.Absence.EndDate >= schedule.EntryHourDate && x.Absence.EndDate <= movement.Date
                                    || x.Absence.StartDate <= schedule.EntryHourDate && x.Absence.EndDate >= movement.Date
                                    )
                                .ToList();

                            if (employeeFalt == null || employeeFalt.Count == 0)
                            {
                                var employeeId = movement.IdEmployee.ToString();
                                var scheduleEmployeeIsExempt = false;
                                var reasonId = reasonDto.IdReasons.ToString();

                                // An empty message means the reason's contingent allows this
                                // interval. Any other text blocks the filling silently.
                                var checkReasonsMessage = CheckReasonsContingent(employeeId, "", reasonId, schedule.EntryHourDate, movement.Date, scheduleEmployeeIsExempt, true);

                                if (checkReasonsMessage == "")
                                {
                                    //preencher as faltas do dia
                                    ProcessAbsencesToDB(movement.IdEmployee, schedule.EntryHourDate, movement.Date,
                                        reasonDto.IdReasons, "", true, true, Guid.Empty, false, "", true, true, out List<Guid> absencesIds);
                                }
                            }
                        }
                    }
                }
                else if (SharedUtils.IsExitMovement(movement.MovimentType))
                {
                    //verificar se não foram inseridos mais movimentos de trabalho
                    var taskMoviments = movementsOfDay
                        .Where(x => int.TryParse(x.WorkCode, out int workCode) && workCode >= -1 && workCode <= 10 && x.Date > movement.Date && x.Date <= schedule.EndOfDay)
                        .ToList();

                    if (taskMoviments != null && taskMoviments.Count == 0)
                    {
                        //Significa que não foram inseridos mais movimentos de trabalho
                        if (movement.Date < schedule.ExitHourDate)
                        {
                            //Verificar se tem ausencia entre a hora do movimento e o fim da tolerancia do desempenho
                            //se tiver faltas preencher as faltas no intervalo
                            var employeeFalt = employeeAbsences
                                .Where(x =>
                                    (x.Absence.StartDate >= movement.Date && x.Absence.StartDate <= schedule.ExitHourDate)
                                    || x.Absence.EndDate >= movement.Date && x.Absence.EndDate <= schedule.ExitHourDate
                                    || x.Absence.StartDate <= movement.Date && x.Absence.EndDate >= schedule.ExitHourDate
                                    )
                                .ToList();

                            if (employeeFalt == null || employeeFalt.Count == 0)
                            {
                                var employeeId = movement.IdEmployee.ToString();
                                var scheduleEmployeeIsExempt = false;
                                var reasonId = reasonDto.IdReasons.ToString();

                                var checkReasonsMessage = CheckReasonsContingent(employeeId, "", reasonId, movement.Date, schedule.ExitHourDate, scheduleEmployeeIsExempt, true);

                                if (checkReasonsMessage == "")
                                {
                                    //preencher as faltas do dia
                                    ProcessAbsencesToDB(movement.IdEmployee, movement.Date, schedule.ExitHourDate,
                                        reasonDto.IdReasons, "", true, true, Guid.Empty, false, "", true, true, out List<Guid> absencesIds);
                                }
                            }
                        }
                    }
                }
            }

            // These three branches are exclusive. The access-with-work-code rule wins over the
            // time window, which wins over the first/last-of-day rule.
            if (_logic.Parameters.ParametersDto.AccessTimeMovimentWithWorkCode && movement.IsTimeMoviment && movement.IsAccessMoviment)
            {
                // Only codes other than "0", "1", "-1" and "" turn a movement that is both time
                // and access into an access-only movement.
                if (movement.WorkCode != "0" && movement.WorkCode != "1" && movement.WorkCode != "" && movement.WorkCode != "-1")
                {
                    movement.InsertType = 0;
                    movement.IsTimeMoviment = false;
                    movement.IsAccessMoviment = true;
                    movement.MovimentType = Oids.idMovimentsTypeAccessAllowed;
                    processUpdateMovement = true;
                    // Access movements take no part in the time calculation, so each conversion
                    // also removes the movement from the day list.
                    movementsOfDay.RemoveAll(x => x.IdMoviments == movement.IdMoviments);
                }
            }
            else if (_logic.Parameters.ParametersDto.TimeBetweenAccessMovs > 0 && movement.IsTimeMoviment && movement.IsAccessMoviment)
            {
                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "TimeBetweenAccessMovs has value:" + _logic.Parameters.ParametersDto.TimeBetweenAccessMovs.ToString());

                //caso se entre no metodo por ter o valor remove o valor de entrada só vamos poder ter movimentos que devem ser convertidos em exit, caso para o intervalo de tempo indicado tenha exit
                if (SharedUtils.IsExitMovement(movement.MovimentType))
                {
                    // The window starts one second after the exit, so the exit itself is not
                    // found. It runs for TimeBetweenAccessMovs minutes. For example, with 5, an
                    // exit at 12:00:00 searches from 12:00:01 to 12:05:00.
                    var moveExit = _logic.Database.GetMovementListDto(new List<Guid> { movement.IdEmployee },
                        movement.Date.AddSeconds(1), movement.Date.AddMinutes(_logic.Parameters.ParametersDto.TimeBetweenAccessMovs), false, false);

                    if (moveExit != null && moveExit.Count > 0)
                    {
                        bool entranceExists = false;
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee has moviments in period of time access. Update moviments to access only");

                        foreach (var move in moveExit)
                        {
                            // Manually classified movements keep their type. Only the first
                            // movement that is not manually classified is converted, because of
                            // the break below.
                            if (move.ManualyClassified == false)
                            {
                                Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Movs are not manualyClassified");
                                entranceExists = true;
                                move.InsertType = 0;
                                move.IsTimeMoviment = false;
                                move.IsAccessMoviment = true;
                                move.MovimentType = Oids.idMovimentsTypeAccessAllowed;
                                _logic.Database.UpdateMovementDto(move);

                                movementsOfDay.RemoveAll(x => x.IdMoviments == move.IdMoviments);
                                break;
                            }
                        }

                        // The exit is converted only if a partner movement was converted with it.
                        if (entranceExists)
                        {
                            movement.InsertType = 0;
                            movement.IsTimeMoviment = false;
                            movement.IsAccessMoviment = true;
                            movement.MovimentType = Oids.idMovimentsTypeAccessAllowed;
                            processUpdateMovement = true;
                            movementsOfDay.RemoveAll(x => x.IdMoviments == movement.IdMoviments);
                        }
                        else
                        {
                            Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "There are no movs not manualy classified in interval");
                        }

                    }
                    else
                    {
                        Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Employee does not have moviments in the selected time, moviment will be time moviment");
                    }
                }
                else
                {
                    //não valida caso seja uma tentativa de entrada
                    Shared.Log.Debug((_logic.ClientId != "" ? _logic.ClientId + " " : "") + "Moviment is entry, don't check if is access mov");
                }
            }
            else if (movement.InsertType == 1 || movement.AprovmentLevel == 0) //Acesso
            {
                //Analisar se o movimento é acesso e se tem um time dentro do tempo configurado
                //inicio dia
                if (movement.IsTimeMoviment && movement.IsAccessMoviment)
                {
                    processUpdateMovement = true;
                    // The movement becomes access unless it turns out to be the first or last
                    // attendance movement of the day.
                    movement.IsTimeMoviment = false;

                    // The name assumes movementsOfDay is already sorted by date. Nothing here
                    // sorts it, and index 0 and the last index are taken as first and last.
                    var orderedMovementsOfDay = movementsOfDay.Where(x => int.TryParse(x.WorkCode, out int workCode) && workCode >= -1 && workCode <= 10).ToList();

                    if (orderedMovementsOfDay != null && orderedMovementsOfDay.Count > 0)
                    {
                        var movementFirst = orderedMovementsOfDay[0];
                        var movementLast = orderedMovementsOfDay[orderedMovementsOfDay.Count - 1];

                        var movementFirstDateTemp = movementFirst.Date;
                        var movementLastDateTemp = orderedMovementsOfDay[orderedMovementsOfDay.Count - 1].Date;

                        //caso o acesso que está a ser inserido seja o primeiro acesso do dia, marca-se como time
                        if (movement.Date <= movementFirstDateTemp)
                        {
                            movement.IsTimeMoviment = true;
                            movement.InsertType = 1;

                            // The former first movement is demoted to access only when it was
                            // itself inserted as type 1, is not also the last movement, and is not
                            // at the same instant.
                            if (movementFirst.InsertType == 1 && movementFirstDateTemp != movementLastDateTemp && movement.Date != movementFirstDateTemp)
                            {
                                //altera o movimento anterior que era o primeiro do dia de entrada para acesso
                                movementFirst.InsertType = 0;
                                movementFirst.IsTimeMoviment = false;
                                movementFirst.IsAccessMoviment = true;
                                movementFirst.MovimentType = Oids.idMovimentsTypeAccessAllowed;
                                _logic.Database.UpdateMovementDto(movementFirst);
                                movementsOfDay.RemoveAll(x => x.IdMoviments == movementFirst.IdMoviments);
                            }
                        }
                        else if (movement.Date >= movementLastDateTemp)
                        {
                            movement.IsTimeMoviment = true;
                            movement.InsertType = 1;

                            if (movementLast.InsertType == 1 && movementFirstDateTemp != movementLastDateTemp && movement.Date != movementLastDateTemp)
                            {
                                //altera o movimento anterior que era o último do dia para acesso
                                movementLast.InsertType = 0;
                                movementLast.IsTimeMoviment = false;
                                movementLast.IsAccessMoviment = true;
                                movementLast.MovimentType = Oids.idMovimentsTypeAccessAllowed;
                                _logic.Database.UpdateMovementDto(movementLast);
                                movementsOfDay.RemoveAll(x => x.IdMoviments == movementLast.IdMoviments);
                            }
                        }
                    }
                    else
                    {
                        // With no attendance movement in the day yet, this access is the only
                        // candidate and stays a time movement.
                        movement.IsTimeMoviment = true;
                        movement.InsertType = 1;
                    }

                    //se depois da validação de dia, a marcação não for time, convertê-la em acesso
                    if (movement.IsTimeMoviment == false)
                    {
                        movement.MovimentType = Oids.idMovimentsTypeAccessAllowed;
                        movementsOfDay.RemoveAll(x => x.IdMoviments == movement.IdMoviments);

                    }

                }
            }

            if (processUpdateMovement)
            {
                _logic.Database.UpdateMovementDto(movement);
            }
        }

        /// <summary>
        /// Obtêm a lista de os tipos de horas extra de um funcionário ou por país ou descriminadas
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="idCountry"></param>
        /// <param name="differentTypeExtraHours"></param>
        public List<TypeExtraHourDto> GetEmployeeTypeExtraHour(Guid idEmployees, Guid idCountry, bool differentTypeExtraHours)
        {
            // The general list is the default. The employee list replaces it when the employee has
            // different types, and a country list replaces it only when that country list is
            // non-empty.
            List<TypeExtraHourDto> ti = _logic.AuxiliarTables.TypeExtraHours;
            if (differentTypeExtraHours)
            {
                ti = _logic.Database.GetEmployeeTypeExtraHourListDto(new List<Guid> { idEmployees }).ToTypeExtraHourDtoList();
            }
            else if (idCountry != Oids.idCountry)
            {
                List<TypeExtraHourByCountryDto> tiByCountry = _logic.Database.GetTypeExtraHourByCountryListDto(idCountry);
                if (tiByCountry != null && tiByCountry.Count > 0)
                {
                    ti = tiByCountry.ToTypeExtraHourDtoList();
                }
            }

            // Types with a factor of zero or less are never returned, whichever source was used.
            return ti.Where(x => x.Factor > 0).ToList();
        }

        /// <summary>
        /// Adiciona um registro de horas extra para um funcionário específico.
        /// </summary>
        /// <param name="idEmployees"></param>
        /// <param name="date"></param>
        /// <param name="dateOfProcess"></param>
        /// <param name="quantity"></param>
        /// <param name="idTypeExtraHour"></param>
        /// <param name="idTypeExtraHourByCountry"></param>
        /// <returns>O registro de horas extra adicionado.</returns>
        public ExtraHourDto AddExtraHoursDto(Guid idEmployees, DateTime date, DateTime dateOfProcess, decimal quantity, Guid idTypeExtraHour, Guid? idTypeExtraHourByCountry)
        {
            ExtraHourDto extraHour = new ExtraHourDto
            {
                IdEmployees = idEmployees,
                Date = date,
                DateOfProccess = dateOfProcess,
                Quantity = quantity,
                IdTypeExtraHours = idTypeExtraHour,
                IdTypeExtraHoursByCountry = idTypeExtraHourByCountry,
            };
            // Null means the insert failed, and nothing else is recorded in that case.
            if (_logic.Database.AddExtraHourDto(extraHour))
            {
                return extraHour;
            }
            return null;
        }

        /// <summary>
        /// Adiciona um perfil ao sistema.
        /// </summary>
        /// <param name="name">O nome do perfil.</param>
        /// <param name="description">A descrição do perfil.</param>
        /// <param name="workType">O tipo de trabalho associado ao perfil.</param>
        /// <param name="code">O código associado ao perfil.</param>
        /// <param name="availableToAllDepartments">Define se o perfil está disponível para todos os departamentos.</param>
        /// <param name="enabled">Define se o perfil está habilitado.</param>
        /// <returns>O perfil recém-adicionado como um objeto ProfileDto.</returns>
        public ProfileDto AddProfileDto(string name, string description = "", string workType = "", string code = "", bool availableToAllDepartments = true, bool enabled = true)
        {
            var profile = new ProfileDto
            {
                Name = name,
                Description = description,
                WorkType = workType,
                Code = code,
                AvailableToAllDepartments = availableToAllDepartments,
                Enabled = enabled
            };

            // Adiciona o perfil ao banco de dados
            if (_logic.Database.AddProfileDto(profile))
            {
                _logic.AuxiliarTables.Profiles.Add(profile); // Adiciona à lista auxiliar de perfis
                _logic.EmployeeDetails.ProfileList.Add(profile); // Adiciona à lista de detalhes de perfis do funcionário

                return profile;
            }

            return null;
        }
    }
}
