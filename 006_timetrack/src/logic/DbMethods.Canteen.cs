using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.utils;

namespace time.track.logic
{
    // Ids of rows reached through a join are returned as text (CAST ... AS nvarchar): a key column
    // of a joined table would make DataTable.Load set a primary key, which fails on the nulls of a
    // LEFT JOIN or on rows callers add themselves.
    public partial class DbMethods
    {
        #region Canteen menus

        /// <summary>
        /// One menu (id) or every menu (""). weekDay comes back empty; the list page fills it from
        /// dayOfWeekUntilAllowReservation (1 = Sunday ... 7 = Saturday).
        /// </summary>
        public DataTable GetCanteenMenu(string id)
        {
            string sql = @"
                SELECT Id AS id, Name AS name, OnlyOnePlateType AS onlyOnePlateType, AllowSelectIndividualPlates AS allowSelectIndividualPlates,
                    StartTime AS startTime, EndTime AS endTime, ReservationsNeedToBeInWeekBefore AS reservationsNeedToBeInWeekBefore,
                    DayOfWeekUntilAllowReservation AS dayOfWeekUntilAllowReservation, MinNumberDaysToMakeReservation AS minNumberDaysToMakeReservation,
                    MinNumberOfDaysToCancel AS minNumberOfDaysToCancel, '' AS weekDay
                FROM CanteenMenus
                WHERE DeletedAt IS NULL AND (@Id = '' OR Id = @Id)
                ORDER BY Name";
            return Select(sql, new { Id = id ?? "" });
        }

        /// <summary>
        /// Returns the number of rows added, or -1 on error.
        /// </summary>
        public int AddCanteenMenu(string name, bool onlyOnePlateType, bool allowSelectIndividualPlates, DateTime startTime, DateTime endTime,
            bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, int minNumberOfDaysToCancel)
        {
            try
            {
                string sql = @"
                    INSERT INTO CanteenMenus (Id, Name, OnlyOnePlateType, AllowSelectIndividualPlates, StartTime, EndTime, ReservationsNeedToBeInWeekBefore,
                        DayOfWeekUntilAllowReservation, MinNumberDaysToMakeReservation, MinNumberOfDaysToCancel, CreatedAt)
                    VALUES (@Id, @Name, @OnlyOnePlateType, @AllowSelectIndividualPlates, @StartTime, @EndTime, @ReservationsNeedToBeInWeekBefore,
                        @DayOfWeekUntilAllowReservation, @MinNumberDaysToMakeReservation, @MinNumberOfDaysToCancel, @Now)";
                return Execute(sql, new
                {
                    Id = Guid.NewGuid(),
                    Name = name,
                    OnlyOnePlateType = onlyOnePlateType,
                    AllowSelectIndividualPlates = allowSelectIndividualPlates,
                    StartTime = startTime,
                    EndTime = endTime,
                    ReservationsNeedToBeInWeekBefore = reservationsNeedToBeInWeekBefore,
                    DayOfWeekUntilAllowReservation = dayOfWeekUntilAllowReservation,
                    MinNumberDaysToMakeReservation = minNumberDaysToMakeReservation,
                    MinNumberOfDaysToCancel = minNumberOfDaysToCancel,
                    Now = DateTime.Now
                });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("AddCanteenMenu", ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns the number of rows changed, or -1 on error.
        /// </summary>
        public int EditCanteenMenu(string id, string name, bool onlyOnePlateType, bool allowSelectIndividualPlates, DateTime startTime, DateTime endTime,
            bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, int minNumberOfDaysToCancel)
        {
            try
            {
                string sql = @"
                    UPDATE CanteenMenus
                    SET Name = @Name, OnlyOnePlateType = @OnlyOnePlateType, AllowSelectIndividualPlates = @AllowSelectIndividualPlates,
                        StartTime = @StartTime, EndTime = @EndTime, ReservationsNeedToBeInWeekBefore = @ReservationsNeedToBeInWeekBefore,
                        DayOfWeekUntilAllowReservation = @DayOfWeekUntilAllowReservation, MinNumberDaysToMakeReservation = @MinNumberDaysToMakeReservation,
                        MinNumberOfDaysToCancel = @MinNumberOfDaysToCancel, UpdatedAt = @Now
                    WHERE Id = @Id";
                return Execute(sql, new
                {
                    Id = id,
                    Name = name,
                    OnlyOnePlateType = onlyOnePlateType,
                    AllowSelectIndividualPlates = allowSelectIndividualPlates,
                    StartTime = startTime,
                    EndTime = endTime,
                    ReservationsNeedToBeInWeekBefore = reservationsNeedToBeInWeekBefore,
                    DayOfWeekUntilAllowReservation = dayOfWeekUntilAllowReservation,
                    MinNumberDaysToMakeReservation = minNumberDaysToMakeReservation,
                    MinNumberOfDaysToCancel = minNumberOfDaysToCancel,
                    Now = DateTime.Now
                });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("EditCanteenMenu " + id, ex);
                return -1;
            }
        }

        /// <summary>
        /// Soft-deletes the menu. Returns the number of rows changed, or -1 on error.
        /// </summary>
        public int DeleteCanteenMenu(string id)
        {
            try
            {
                return Execute("UPDATE CanteenMenus SET DeletedAt = @Now WHERE Id = @Id", new { Id = id, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("DeleteCanteenMenu " + id, ex);
                return -1;
            }
        }

        #endregion

        #region Canteen plates

        /// <summary>
        /// One plate (id), the plates of the given plate types (idsCanteenPlatesType, a comma list
        /// of ids, quoted or not), or every plate when both are empty.
        /// </summary>
        public DataTable GetCanteenPlates(string id, string idsCanteenPlatesType)
        {
            List<string> types = (idsCanteenPlatesType ?? "").Split(',').Select(x => x.Trim().Trim('\'')).Where(x => x != "").ToList();
            string sql = @"
                SELECT CAST(p.Id AS nvarchar(36)) AS id, p.Name AS name, CAST(p.IdCanteenPlatesType AS nvarchar(36)) AS idCanteenPlatesType, t.Name AS plateType
                FROM CanteenPlates p
                LEFT JOIN CanteenPlatesType t ON t.Id = p.IdCanteenPlatesType
                WHERE p.DeletedAt IS NULL
                    AND (@Id = '' OR p.Id = @Id)
                    AND (@AllTypes = 1 OR p.IdCanteenPlatesType IN @Types)
                ORDER BY t.Name, p.Name";
            return Select(sql, new { Id = id ?? "", AllTypes = types.Count == 0, Types = types });
        }

        /// <summary>
        /// Returns the number of rows added, or -1 on error.
        /// </summary>
        public int AddCanteenPlates(string idCanteenPlatesType, string name)
        {
            try
            {
                return Execute("INSERT INTO CanteenPlates (Id, IdCanteenPlatesType, Name, CreatedAt) VALUES (@Id, @IdCanteenPlatesType, @Name, @Now)",
                    new { Id = Guid.NewGuid(), IdCanteenPlatesType = idCanteenPlatesType, Name = name, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("AddCanteenPlates", ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns the number of rows changed, or -1 on error.
        /// </summary>
        public int EditCanteenPlates(string id, string idCanteenPlatesType, string name)
        {
            try
            {
                return Execute("UPDATE CanteenPlates SET IdCanteenPlatesType = @IdCanteenPlatesType, Name = @Name, UpdatedAt = @Now WHERE Id = @Id",
                    new { Id = id, IdCanteenPlatesType = idCanteenPlatesType, Name = name, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("EditCanteenPlates " + id, ex);
                return -1;
            }
        }

        /// <summary>
        /// Soft-deletes the plate. Returns the number of rows changed, or -1 on error.
        /// </summary>
        public int DeleteCanteenPlates(string id)
        {
            try
            {
                return Execute("UPDATE CanteenPlates SET DeletedAt = @Now WHERE Id = @Id", new { Id = id, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("DeleteCanteenPlates " + id, ex);
                return -1;
            }
        }

        #endregion

        #region Canteen menu plates (the plates served by a menu on a day)

        /// <summary>
        /// The plates of a menu on the days from startDate to stopDate, one row per plate.
        /// </summary>
        public DataTable GetCanteenMenuPlates(string idCanteenMenus, DateTime startDate, DateTime stopDate)
        {
            string sql = @"
                SELECT CAST(mp.Id AS nvarchar(36)) AS id, mp.Date AS date, mp.SubmenuNumber AS submenuNumber,
                    CAST(mp.IdCanteenPlates AS nvarchar(36)) AS idCanteenPlates, p.Name AS plate, t.Name AS plateType
                FROM CanteenMenuPlates mp
                INNER JOIN CanteenPlates p ON p.Id = mp.IdCanteenPlates
                LEFT JOIN CanteenPlatesType t ON t.Id = p.IdCanteenPlatesType
                WHERE mp.DeletedAt IS NULL
                    AND mp.IdCanteenMenus = @IdCanteenMenus
                    AND mp.Date >= @Start AND mp.Date < @End
                ORDER BY mp.Date, mp.SubmenuNumber, t.Name, p.Name";
            return Select(sql, new { IdCanteenMenus = idCanteenMenus, Start = startDate.Date, End = stopDate.Date.AddDays(1) });
        }

        /// <summary>
        /// Adds each plate to the menu on the date under the sub-menu number. Returns the number of
        /// rows added, or -1 on error.
        /// </summary>
        public int AddCanteenMenuPlates(string idCanteenMenus, List<string> idsCanteenPlates, DateTime date, int submenuNumber)
        {
            try
            {
                DateTime now = DateTime.Now;
                return Execute(@"
                    INSERT INTO CanteenMenuPlates (Id, IdCanteenMenus, IdCanteenPlates, Date, SubmenuNumber, CreatedAt)
                    VALUES (@Id, @IdCanteenMenus, @IdCanteenPlates, @Date, @SubmenuNumber, @Now)",
                    idsCanteenPlates.Select(x => new { Id = Guid.NewGuid(), IdCanteenMenus = idCanteenMenus, IdCanteenPlates = x, Date = date.Date, SubmenuNumber = submenuNumber, Now = now }).ToList());
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("AddCanteenMenuPlates " + idCanteenMenus, ex);
                return -1;
            }
        }

        /// <summary>
        /// Soft-deletes one menu plate or several (ids separated by ',' or ';'). Returns the number
        /// of rows changed, or -1 on error.
        /// </summary>
        public int DeleteCanteenMenuPlates(string idsCanteenMenuPlates)
        {
            try
            {
                List<string> ids = (idsCanteenMenuPlates ?? "").Split(',', ';').Select(x => x.Trim().Trim('\'')).Where(x => x != "").ToList();
                return Execute("UPDATE CanteenMenuPlates SET DeletedAt = @Now WHERE Id IN @Ids", new { Ids = ids, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("DeleteCanteenMenuPlates " + idsCanteenMenuPlates, ex);
                return -1;
            }
        }

        #endregion

        #region Canteen reservations

        /// <summary>
        /// The plates of a menu in the week, one row per plate (id is the menu plate), with the
        /// employee's reservation (idReservation, reserved) and the menu's reservation rules.
        /// </summary>
        public DataTable GetCanteenMenuReservations(string idCanteenMenus, string idEmployees, DateTime startDate, DateTime stopDate)
        {
            string sql = @"
                SELECT CAST(mp.Id AS nvarchar(36)) AS id, CAST(r.Id AS nvarchar(36)) AS idReservation,
                    CASE WHEN r.Id IS NULL THEN 0 ELSE 1 END AS reserved,
                    mp.Date AS date, mp.SubmenuNumber AS submenuNumber, p.Name AS plate, t.Name AS plateType, m.Name AS menu,
                    m.OnlyOnePlateType AS onlyOnePlateType, m.AllowSelectIndividualPlates AS allowSelectIndividualPlates,
                    m.ReservationsNeedToBeInWeekBefore AS reservationsNeedToBeInWeekBefore, m.DayOfWeekUntilAllowReservation AS dayOfWeekUntilAllowReservation,
                    m.MinNumberDaysToMakeReservation AS minNumberDaysToMakeReservation, m.MinNumberOfDaysToCancel AS minNumberOfDaysToCancel,
                    m.StartTime AS startTime, m.EndTime AS endTime
                FROM CanteenMenuPlates mp
                INNER JOIN CanteenMenus m ON m.Id = mp.IdCanteenMenus
                INNER JOIN CanteenPlates p ON p.Id = mp.IdCanteenPlates
                LEFT JOIN CanteenPlatesType t ON t.Id = p.IdCanteenPlatesType
                LEFT JOIN CanteenMenuReservations r ON r.IdCanteenMenuPlates = mp.Id AND r.IdEmployees = @IdEmployees AND r.DeletedAt IS NULL
                WHERE mp.DeletedAt IS NULL
                    AND mp.IdCanteenMenus = @IdCanteenMenus
                    AND mp.Date >= @Start AND mp.Date < @End
                ORDER BY mp.Date, mp.SubmenuNumber, t.Name, p.Name";
            return Select(sql, new { IdCanteenMenus = idCanteenMenus, IdEmployees = idEmployees, Start = startDate.Date, End = stopDate.Date.AddDays(1) });
        }

        /// <summary>
        /// Reserves a menu plate for the employee. Returns the number of rows added, -1 on error,
        /// -2 when the deadline has passed, -3 when the menu allows one plate of each type and the
        /// employee already has one of this plate's type that day, -4 when the menu does not allow
        /// choosing single plates and the employee already has a reservation that day.
        /// The deadline is the meal's start time minus minNumberDaysToMakeReservation days and, when
        /// reservations must be made in the week before, the end of dayOfWeekUntilAllowReservation
        /// (1 = Sunday ... 7 = Saturday) of the week (Monday to Sunday) before the meal's.
        /// </summary>
        public int MakeCanteenMenuReservations(string idEmployees, string idCanteenMenuPlates, DateTime date, bool onlyOnePlateType, bool allowSelectIndividualPlates,
            bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation, int minNumberDaysToMakeReservation, DateTime startTime)
        {
            try
            {
                DateTime deadline = date.Date.Add(startTime.TimeOfDay).AddDays(-minNumberDaysToMakeReservation);
                if (reservationsNeedToBeInWeekBefore)
                {
                    DateTime mondayWeekBefore = date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7) - 7);
                    DateTime weekLimit = mondayWeekBefore.AddDays((dayOfWeekUntilAllowReservation + 5) % 7 + 1);
                    if (weekLimit < deadline)
                        deadline = weekLimit;
                }
                if (DateTime.Now > deadline)
                    return -2;

                // The employee's reservations on the same menu and day, with each plate's type.
                string sqlSameDay = @"
                    SELECT CAST(p.IdCanteenPlatesType AS nvarchar(36)) AS idCanteenPlatesType
                    FROM CanteenMenuReservations r
                    INNER JOIN CanteenMenuPlates mpr ON mpr.Id = r.IdCanteenMenuPlates
                    INNER JOIN CanteenMenuPlates mp ON mp.Id = @IdCanteenMenuPlates
                    INNER JOIN CanteenPlates p ON p.Id = mpr.IdCanteenPlates
                    WHERE r.DeletedAt IS NULL AND mpr.DeletedAt IS NULL
                        AND r.IdEmployees = @IdEmployees
                        AND mpr.IdCanteenMenus = mp.IdCanteenMenus
                        AND mpr.Date >= @Start AND mpr.Date < @End";
                DataTable sameDay = Select(sqlSameDay, new { IdEmployees = idEmployees, IdCanteenMenuPlates = idCanteenMenuPlates, Start = date.Date, End = date.Date.AddDays(1) });

                if (!allowSelectIndividualPlates)
                {
                    if (sameDay.Rows.Count > 0)
                        return -4;
                }
                else if (onlyOnePlateType && sameDay.Rows.Count > 0)
                {
                    string plateType = Scalar<string>(@"
                        SELECT CAST(p.IdCanteenPlatesType AS nvarchar(36))
                        FROM CanteenMenuPlates mp
                        INNER JOIN CanteenPlates p ON p.Id = mp.IdCanteenPlates
                        WHERE mp.Id = @IdCanteenMenuPlates", new { IdCanteenMenuPlates = idCanteenMenuPlates });
                    if (sameDay.Rows.Cast<DataRow>().Any(x => string.Equals(x["idCanteenPlatesType"].ToString(), plateType, StringComparison.OrdinalIgnoreCase)))
                        return -3;
                }

                return Execute("INSERT INTO CanteenMenuReservations (Id, IdCanteenMenuPlates, IdEmployees, CreatedAt) VALUES (@Id, @IdCanteenMenuPlates, @IdEmployees, @Now)",
                    new { Id = Guid.NewGuid(), IdCanteenMenuPlates = idCanteenMenuPlates, IdEmployees = idEmployees, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("MakeCanteenMenuReservations " + idCanteenMenuPlates, ex);
                return -1;
            }
        }

        /// <summary>
        /// Cancels (soft-deletes) a reservation. Returns the number of rows changed, -1 on error,
        /// -2 when the deadline has passed: the meal's start time minus minNumberOfDaysToCancel days
        /// and, when reservations must be made in the week before, the same week-before limit as
        /// MakeCanteenMenuReservations.
        /// </summary>
        public int DeleteCanteenMenuReservations(string idCanteenMenuReservations, DateTime date, bool reservationsNeedToBeInWeekBefore, int dayOfWeekUntilAllowReservation,
            int minNumberOfDaysToCancel, DateTime startTime)
        {
            try
            {
                DateTime deadline = date.Date.Add(startTime.TimeOfDay).AddDays(-minNumberOfDaysToCancel);
                if (reservationsNeedToBeInWeekBefore)
                {
                    DateTime mondayWeekBefore = date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7) - 7);
                    DateTime weekLimit = mondayWeekBefore.AddDays((dayOfWeekUntilAllowReservation + 5) % 7 + 1);
                    if (weekLimit < deadline)
                        deadline = weekLimit;
                }
                if (DateTime.Now > deadline)
                    return -2;

                return Execute("UPDATE CanteenMenuReservations SET DeletedAt = @Now WHERE Id = @Id", new { Id = idCanteenMenuReservations, Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("DeleteCanteenMenuReservations " + idCanteenMenuReservations, ex);
                return -1;
            }
        }

        #endregion

        #region Users

        /// <summary>
        /// The user with this username and password (compared as its MD5 hash, as stored).
        /// </summary>
        public DataTable getUsers(string username, string password)
        {
            string sql = @"
                SELECT IdUsers AS idUsers, Name AS name, Username AS username
                FROM Users
                WHERE DeletedAt IS NULL AND Username = @Username AND Password = @Password";
            return Select(sql, new { Username = username, Password = SharedUtils.GetMd5Hash(password) });
        }

        /// <summary>
        /// Stores the MD5 hash of the new password. Returns the number of rows changed, or -1 on
        /// error.
        /// </summary>
        public int changeUsersPass(string idUsers, string newPassword)
        {
            try
            {
                return Execute("UPDATE Users SET Password = @Password, UpdatedAt = @Now WHERE IdUsers = @IdUsers",
                    new { IdUsers = idUsers, Password = SharedUtils.GetMd5Hash(newPassword), Now = DateTime.Now });
            }
            catch (Exception ex)
            {
                SharedUtils.Log.Error("changeUsersPass " + idUsers, ex);
                return -1;
            }
        }

        /// <summary>
        /// Every user (idUsers as text, name). The list is the same whichever user asks; idUsers is
        /// the asking user as the callers pass it.
        /// </summary>
        public DataTable getAllUsers(string idUsers)
        {
            string sql = @"
                SELECT CAST(IdUsers AS nvarchar(36)) AS idUsers, Name AS name, Username AS username
                FROM Users
                WHERE DeletedAt IS NULL
                ORDER BY Name";
            return Select(sql);
        }

        /// <summary>
        /// The enabled employees that count as licence users, with the criteria of
        /// DataLayerDtos.GetNumberOfUsersCloud.
        /// </summary>
        public DataTable GetAllUsersEnable()
        {
            string sql = @"
                SELECT IdEmployees AS idEmployees, Number AS number, Name AS name
                FROM Employees
                WHERE DeletedAt IS NULL
                    AND Enable = 1
                    AND Number <> 0
                    AND IdEmployees <> @ExcludedId
                    AND TypeOfApproval IN (0, 3, 4)
                ORDER BY Number";
            return Select(sql, new { ExcludedId = Oids.idEmployee });
        }

        /// <summary>
        /// The licence users of all cloud databases (DataLayerDtos.GetNumberOfUsersCloud).
        /// </summary>
        public int GetNumberOfUsersCloud()
        {
            return _logic.Database.GetNumberOfUsersCloud();
        }

        /// <summary>
        /// The auxiliary tables of the user (Parameters.AllAuxTab): the employees the user may
        /// see, as RefreshEmployeesDepartmentsData reloads them.
        /// </summary>
        public AllAuxTables getAllAuxTables(string idUsers)
        {
            return new AllAuxTables { Employees = getAllEmployeesDetails(idUsers, false, false) };
        }

        #endregion

        #region Pictures

        /// <summary>
        /// The stored picture of the employee whose photo file name is photo; null when none.
        /// </summary>
        public byte[] getEmployeePicture(string photo)
        {
            string sql = @"
                SELECT TOP 1 ep.ImageBytes
                FROM EmployeesPicture ep
                INNER JOIN Employees e ON e.IdEmployees = ep.IdEmployee
                WHERE ep.DeletedAt IS NULL AND e.DeletedAt IS NULL AND e.Photo = @Photo
                ORDER BY ep.CreatedAt DESC";
            return Scalar<byte[]>(sql, new { Photo = photo });
        }

        /// <summary>
        /// The stored picture of idEmployee; null when none. For an employee the picture is given
        /// only while photo is the employee's photo file name. The company logo is stored under a
        /// fixed id that is no employee's (companyLogo true), so then only the id is matched.
        /// </summary>
        public byte[] getEmployeeProfilePicture(string photo, string idEmployee, bool companyLogo = false)
        {
            string sql = @"
                SELECT TOP 1 ep.ImageBytes
                FROM EmployeesPicture ep
                LEFT JOIN Employees e ON e.IdEmployees = ep.IdEmployee
                WHERE ep.DeletedAt IS NULL AND ep.IdEmployee = @IdEmployee
                    AND (@CompanyLogo = 1 OR e.Photo = @Photo)
                ORDER BY ep.CreatedAt DESC";
            return Scalar<byte[]>(sql, new { IdEmployee = idEmployee, Photo = photo, CompanyLogo = companyLogo });
        }

        #endregion

        #region Aptitude exams and nationalities

        public DataTable getAptitudeExamsByName(string name)
        {
            string sql = @"
                SELECT IdAptitudeExams AS idAptitudeExams, Name AS name
                FROM AptitudeExams
                WHERE DeletedAt IS NULL AND Name = @Name";
            return Select(sql, new { Name = name });
        }

        /// <summary>
        /// The aptitude exams taken by the employee, newest first.
        /// </summary>
        public DataTable getAllAptitudeExamsEmployee(string idEmployees)
        {
            string sql = @"
                SELECT CAST(ae.IdAptitudeExamsEmployee AS nvarchar(36)) AS idAptitudeExamsEmployee, CAST(ae.IdAptitudeExam AS nvarchar(36)) AS idAptitudeExams,
                    a.Name AS name, CAST(ae.IdEmployee AS nvarchar(36)) AS idEmployees, ae.ExameDate AS exameDate, ae.ExpirationDate AS expirationDate,
                    ae.Description AS description
                FROM AptitudeExamsEmployee ae
                LEFT JOIN AptitudeExams a ON a.IdAptitudeExams = ae.IdAptitudeExam
                WHERE ae.DeletedAt IS NULL AND ae.IdEmployee = @IdEmployees
                ORDER BY ae.ExameDate DESC";
            return Select(sql, new { IdEmployees = idEmployees });
        }

        public int addEmployeeAptitudeExams(string idEmployees, string idAptitudeExams, DateTime expirationDate, DateTime exameDate)
        {
            string sql = @"
                INSERT INTO AptitudeExamsEmployee (IdAptitudeExamsEmployee, IdAptitudeExam, IdEmployee, ExameDate, ExpirationDate, CreatedAt)
                VALUES (@Id, @IdAptitudeExams, @IdEmployees, @ExameDate, @ExpirationDate, @Now)";
            return Execute(sql, new { Id = Guid.NewGuid(), IdAptitudeExams = idAptitudeExams, IdEmployees = idEmployees, ExameDate = exameDate, ExpirationDate = expirationDate, Now = DateTime.Now });
        }

        public int updateEmployeeExams(string idAptitudeExamsEmployee, string idEmployees, string idAptitudeExams, DateTime expirationDate, DateTime exameDate, string description)
        {
            string sql = @"
                UPDATE AptitudeExamsEmployee
                SET IdAptitudeExam = @IdAptitudeExams, IdEmployee = @IdEmployees, ExameDate = @ExameDate, ExpirationDate = @ExpirationDate,
                    Description = @Description, UpdatedAt = @Now
                WHERE IdAptitudeExamsEmployee = @Id";
            return Execute(sql, new
            {
                Id = idAptitudeExamsEmployee,
                IdAptitudeExams = idAptitudeExams,
                IdEmployees = idEmployees,
                ExameDate = exameDate,
                ExpirationDate = expirationDate,
                Description = description,
                Now = DateTime.Now
            });
        }

        public DataTable getNationalitiesByName(string name)
        {
            string sql = @"
                SELECT IdNationality AS idNationality, Name AS name
                FROM Nationality
                WHERE DeletedAt IS NULL AND Name = @Name";
            return Select(sql, new { Name = name });
        }

        #endregion
    }
}
