using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using time.track.logic.Dtos;

namespace time.track.logic.Models
{
    /// <summary>
    /// The plain-text files exchanged with an SAP HR system. Out: time recording ids, time events
    /// (movements), presences and night work of one employee at a time, as tables the pages show
    /// and then write as files. In: the organisational units, as departments. Every file has one
    /// record a line with the fields separated by ';'; dates are yyyyMMdd, times HHmmss, hours
    /// decimal with a point. The employee is named by the personnel number: the HR number, or the
    /// employee number when there is none.
    /// </summary>
    public class SAP
    {
        private const char Separator = ';';
        private static readonly Encoding FileEncoding = new UTF8Encoding(false);

        private readonly Logic _logic;

        public SAP(Logic logic)
        {
            _logic = logic;
        }

        #region Time recording ids

        /// <summary>
        /// The employee's time recording id: the first enabled card, or the employee number when
        /// there is no card. Columns personnelNumber, name, timeRecordingId.
        /// </summary>
        public DataTable getIDs(string idEmployee)
        {
            DataTable table = NewTable("personnelNumber", "name", "timeRecordingId");
            EmployeeDto employee = _logic.Database.GetEmployeeDto(Guid.Parse(idEmployee));
            if (employee == null)
                return table;

            DataTable cards = _logic.DbMethods.GetEmployeeRfidCards(idEmployee, true);
            string timeRecordingId = cards != null && cards.Rows.Count > 0 ? cards.Rows[0]["number"].ToString() : employee.Number.ToString();

            table.Rows.Add(PersonnelNumber(employee), employee.Name, timeRecordingId);
            return table;
        }

        /// <summary>One line per row: personnel number; time recording id.</summary>
        public void generateFileIDs(string path, DataTable table)
        {
            WriteFile(path, table, "personnelNumber", "timeRecordingId");
        }

        #endregion

        #region Time events

        /// <summary>
        /// The employee's approved clock movements in [start, end] as SAP time events: P10 clock-in,
        /// P20 clock-out, P15 start of break, P25 end of break. Movements of other types are left
        /// out. Columns personnelNumber, name, date, time, timeEventType.
        /// </summary>
        public DataTable getMoviments(string idEmployee, DateTime start, DateTime end)
        {
            DataTable table = NewTable("personnelNumber", "name", "date", "time", "timeEventType");
            DataTable movements = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, start, end, false);

            foreach (DataRow movement in movements.Rows)
            {
                string timeEventType = TimeEventType(Guid.Parse(movement["movimentType"].ToString()));
                if (timeEventType == null)
                    continue;

                DateTime date = Convert.ToDateTime(movement["date"]);
                table.Rows.Add(PersonnelNumber(movement["rhEmployeeNumber"].ToString(), movement["number"].ToString()), movement["name"].ToString(),
                    date.ToString("yyyyMMdd"), date.ToString("HHmmss"), timeEventType);
            }

            return table;
        }

        /// <summary>One line per row: personnel number; date; time; time event type.</summary>
        public void generateFileMoviments(string path, DataTable table)
        {
            WriteFile(path, table, "personnelNumber", "date", "time", "timeEventType");
        }

        private static string TimeEventType(Guid movementType)
        {
            if (movementType == Oids.idMovimentsTypeEntryWork || movementType == Oids.idMovimentsTypeEntryAfterExteriorWork || movementType == EntryExtraHours)
                return "P10";
            if (movementType == Oids.idMovimentsTypeExitWork || movementType == Oids.idMovimentsTypeExitToExteriorWork || movementType == Oids.idMovimentsTypeExitExtraHours)
                return "P20";
            if (movementType == Oids.idMovimentsTypeExitForBreak)
                return "P15";
            if (movementType == Oids.idMovimentsTypeEntryAfterBreak)
                return "P25";
            return null;
        }

        // The entry for extra hours (the pages name it by this id; Oids has no field for it).
        private static readonly Guid EntryExtraHours = Guid.Parse("efbee471-0088-4938-b963-2d3ef7b63a55");

        #endregion

        #region Presences and night work

        /// <summary>
        /// The employee's calculated days in [start, end] with worked time: first and last punch and
        /// the effective hours. Columns personnelNumber, name, date, startTime, endTime, hours.
        /// </summary>
        public DataTable getPresences(string idEmployee, DateTime start, DateTime end)
        {
            DataTable table = NewTable("personnelNumber", "name", "date", "startTime", "endTime", "hours");
            EmployeeDto employee = _logic.Database.GetEmployeeDto(Guid.Parse(idEmployee));
            if (employee == null)
                return table;

            foreach (WorkResumeDto day in WorkResumes(employee, start, end).Where(x => x.EfectiveWorkHoursTimeSpan > TimeSpan.Zero))
            {
                DateTime[] punches = new[] { day.M1, day.M2, day.M3, day.M4, day.M5, day.M6, day.M7, day.M8, day.M9, day.M10 }
                    .Where(x => x > SharedUtils.GetMinimunDate()).ToArray();
                string startTime = punches.Length > 0 ? punches.First().ToString("HHmmss") : string.Empty;
                string endTime = punches.Length > 1 ? punches.Last().ToString("HHmmss") : string.Empty;

                table.Rows.Add(PersonnelNumber(employee), employee.Name, day.Date.ToString("yyyyMMdd"), startTime, endTime, Hours(day.EfectiveWorkHoursTimeSpan));
            }

            return table;
        }

        /// <summary>One line per row: personnel number; date; start time; end time; hours.</summary>
        public void generateFilePresences(string path, DataTable table)
        {
            WriteFile(path, table, "personnelNumber", "date", "startTime", "endTime", "hours");
        }

        /// <summary>
        /// The employee's calculated days in [start, end] with night work and its hours. Columns
        /// personnelNumber, name, date, hours.
        /// </summary>
        public DataTable getNightWork(string idEmployee, DateTime start, DateTime end)
        {
            DataTable table = NewTable("personnelNumber", "name", "date", "hours");
            EmployeeDto employee = _logic.Database.GetEmployeeDto(Guid.Parse(idEmployee));
            if (employee == null)
                return table;

            foreach (WorkResumeDto day in WorkResumes(employee, start, end).Where(x => x.NightWorkTimeSpan > TimeSpan.Zero))
            {
                table.Rows.Add(PersonnelNumber(employee), employee.Name, day.Date.ToString("yyyyMMdd"), Hours(day.NightWorkTimeSpan));
            }

            return table;
        }

        /// <summary>One line per row: personnel number; date; hours.</summary>
        public void generateFileNightWork(string path, DataTable table)
        {
            WriteFile(path, table, "personnelNumber", "date", "hours");
        }

        private List<WorkResumeDto> WorkResumes(EmployeeDto employee, DateTime start, DateTime end)
        {
            return _logic.Database.GetWorkResumeListDto(new List<Guid> { employee.IdEmployees }, start, end).OrderBy(x => x.Date).ToList();
        }

        private static string Hours(TimeSpan time)
        {
            return Math.Round(time.TotalHours, 2).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        #region Departments

        /// <summary>
        /// Reads an organisational units file: one unit a line as code; name; parent code (empty
        /// for a unit at the top). Empty lines are skipped. Columns code, name, parentCode.
        /// </summary>
        public DataTable importFileDepartments(string path)
        {
            DataTable table = NewTable("code", "name", "parentCode");
            foreach (string line in File.ReadAllLines(path, FileEncoding))
            {
                if (line.Trim() == string.Empty)
                    continue;

                string[] fields = line.Split(Separator).Select(x => x.Trim()).ToArray();
                table.Rows.Add(fields[0], fields.Length > 1 ? fields[1] : string.Empty, fields.Length > 2 ? fields[2] : string.Empty);
            }

            return table;
        }

        /// <summary>
        /// Adds the units whose code no department has, renames the others whose name changed and
        /// hangs each under the department of its parent code (the root department when there is
        /// none). Returns how many departments were added or changed.
        /// </summary>
        public int importDataTableDepartments(DataTable table)
        {
            List<DepartmentDto> departments = _logic.Database.GetAllDepartmentDto();
            var changed = new HashSet<string>();

            foreach (DataRow row in table.Rows)
            {
                string code = row["code"].ToString();
                string name = row["name"].ToString();
                DepartmentDto department = departments.FirstOrDefault(x => x.Code == code);
                if (department == null)
                {
                    department = new DepartmentDto { Code = code, Name = name, IdFather = Oids.idDepartment };
                    _logic.Database.AddDepartmentDto(department);
                    departments.Add(department);
                    changed.Add(code);
                }
                else if (department.Name != name)
                {
                    department.Name = name;
                    _logic.Database.UpdateDepartmentDto(department);
                    changed.Add(code);
                }
            }

            // Parents are set once every unit of the file exists, so a unit may come before its parent.
            foreach (DataRow row in table.Rows)
            {
                string code = row["code"].ToString();
                string parentCode = row["parentCode"].ToString();
                DepartmentDto department = departments.First(x => x.Code == code);
                Guid idFather = departments.FirstOrDefault(x => parentCode != string.Empty && x.Code == parentCode)?.IdDepartment ?? Oids.idDepartment;
                if (department.IdFather != idFather)
                {
                    department.IdFather = idFather;
                    _logic.Database.UpdateDepartmentDto(department);
                    changed.Add(code);
                }
            }

            return changed.Count;
        }

        #endregion

        private static DataTable NewTable(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns)
                table.Columns.Add(column, typeof(string));
            return table;
        }

        private static string PersonnelNumber(EmployeeDto employee)
        {
            return PersonnelNumber(employee.RhEmployeeNumber, employee.Number.ToString());
        }

        private static string PersonnelNumber(string rhEmployeeNumber, string number)
        {
            return string.IsNullOrEmpty(rhEmployeeNumber) || rhEmployeeNumber == "0" ? number : rhEmployeeNumber;
        }

        private static void WriteFile(string path, DataTable table, params string[] columns)
        {
            IEnumerable<string> lines = table.Rows.Cast<DataRow>().Select(row => string.Join(Separator.ToString(), columns.Select(c => row[c].ToString())));
            File.WriteAllLines(path, lines, FileEncoding);
        }
    }
}
