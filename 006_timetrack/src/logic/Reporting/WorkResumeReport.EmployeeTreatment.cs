/*
 * Builds the per-day rows of a work-resume treatment report, each EmployeeTreatmentViewModel
 * pairing a WorkResumeDto with an HourPackageResumeDto. When the portal demo parameter is on, the
 * method returns a fixed sample for two employees over two months. That sample comes from inline
 * literals, tuple tables and two local parsing helpers, and it ignores the id list and the date
 * range. Otherwise it loads rows from the database for the given employees and range and, when the
 * all-days parameter is on, adds a synthesized row for each employee and day that has none. Both
 * paths pass the list through EmployeeInfoMerger and return it ordered by employee number, then
 * date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using time.track.utils;
using time.track.utils.ViewModels;

namespace time.track.logic.Reporting
{
    public partial class WorkResumeReport : ReportBase
    {
        /// <summary>
        /// Returns the rows for the given employees and date range. The demo path returns early
        /// with its own sorted list, so only the database path reaches the filler block, and filler
        /// days are never mixed into sample data. Every row this method builds itself sets
        /// ExtraHoursAproved to the negation of ApprovalExtraHoursRequired. Extra hours therefore
        /// start approved exactly when the parameters say approval is not required.
        /// </summary>
        public List<EmployeeTreatmentViewModel> GetEmployeeTreatmentViewModel(List<Guid> idEmployeeList, DateTime startDate, DateTime endDate)
        {
            // Read once at the top. The flag picks between the inline sample and the database and
            // is not checked again later in the method.
            bool isDemoMode = pLogic.Parameters.ParametersDto.PortalUseDemo;

            // Assigned only in the database branch. The demo branch fills its own list and returns
            // inside the if, so every read of this variable after the if/else comes after that
            // assignment. That is why the compiler accepts the variable without an initializer.
            List<EmployeeTreatmentViewModel> employeeTreatementList;

            // Demo path: everything inside builds a fixed sample for employees numbered 1000 and
            // 1001. Rows are appended in a loose order; for example, the second employee's late
            // first-month days are added after the first employee's second month. This works only
            // because the list is sorted by number and then date before it is returned.
            if (isDemoMode)
            {
                // Get exemple Data
                List<EmployeeTreatmentViewModel> employeeTreatementListExemple = new List<EmployeeTreatmentViewModel>();

                // 2021-01
                Guid idEmpExemple1 = Guid.Parse("83af10a4-e22f-4436-bd5a-aa1357952787");
                // First sample day for employee 1000 is a holiday row with no marks. IdWorkResume
                // is empty and IsNew is true, as on every unsaved placeholder in this sample. The
                // magenta background and the '- Feriado' text give the holiday look, which is
                // repeated for the second employee and for the mid-month holiday of the second
                // month.
                DateTime date2021_01_1 = DateTime.Parse("2021-01-01");
                // Each sample row copies its date into Date, Day, Month and Year on both DTOs. An
                // edit to a row's date has to change all four fields on both halves, or the two
                // halves of the row will name different days.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_1,
                        Day = date2021_01_1.Day,
                        Month = date2021_01_1.Month,
                        Year = date2021_01_1.Year,
                        BackColor = "#FF00FF",
                        TextColor = "#000080",
                        Observations = "- Feriado",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_1,
                        Day = date2021_01_1.Day,
                        Month = date2021_01_1.Month,
                        Year = date2021_01_1.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Second and third days are plain non-working placeholders: DarkGray on Black,
                // IsNew true and no marks. Unlike the holiday row, they set no Observations text
                // at all.
                DateTime date2021_01_2 = DateTime.Parse("2021-01-02");
                // The package half of a placeholder is marked Approved, with
                // JustificationByEmployee true and the package-hours type id. It carries no
                // IdHoursPackageResume and leaves Total unset, unlike the saved rows further down,
                // which all give a Total.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_2,
                        Day = date2021_01_2.Day,
                        Month = date2021_01_2.Month,
                        Year = date2021_01_2.Year,
                        BackColor = "DarkGray",
                        TextColor = "Black",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_2,
                        Day = date2021_01_2.Day,
                        Month = date2021_01_2.Month,
                        Year = date2021_01_2.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Third day repeats the second-day placeholder with only the date changed. The
                // named date variables for the first days are kept because the second employee's
                // hand-written rows reuse them.
                DateTime date2021_01_3 = DateTime.Parse("2021-01-03");
                // Row layout used throughout: WorkResume, then HourPackageResume, then Number,
                // Name and DepartmentName on the view model itself. Number is the first sort key
                // at the end, so 1000 places these rows ahead of every 1001 row.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_3,
                        Day = date2021_01_3.Day,
                        Month = date2021_01_3.Month,
                        Year = date2021_01_3.Year,
                        BackColor = "DarkGray",
                        TextColor = "Black",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_3,
                        Day = date2021_01_3.Day,
                        Month = date2021_01_3.Month,
                        Year = date2021_01_3.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-01-04
                DateTime date2021_01_4 = DateTime.Parse("2021-01-04");
                // First worked day: six marks form three in/out pairs. Effective minutes add up as
                // 04:51–13:00 = 489, 14:00–18:00 = 240 and 19:00–19:30 = 30, a total of 759. The
                // 279 extra minutes are 759 minus the 480-minute minimum (8 hours). StartOfDay is
                // midnight and EndOfDay is one second before the next midnight. Durations are
                // stored as SharedUtils' minimum date plus a TimeSpan.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("a278f6af-d146-4c7a-9e52-ee8181f5a7ab"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_4,
                        Day = date2021_01_4.Day,
                        Month = date2021_01_4.Month,
                        Year = date2021_01_4.Year,
                        M1 = ParseTime("04:51", date2021_01_4),
                        M2 = ParseTime("13:00", date2021_01_4),
                        M3 = ParseTime("14:00", date2021_01_4),
                        M4 = ParseTime("18:00", date2021_01_4),
                        M5 = ParseTime("19:00", date2021_01_4),
                        M6 = ParseTime("19:30", date2021_01_4),
                        StartOfDay = date2021_01_4.Date,
                        EndOfDay = date2021_01_4.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(759)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(279)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("046a3e83-3a9e-4da9-8139-3dd866dc7f00"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_4,
                        Day = date2021_01_4.Day,
                        Month = date2021_01_4.Month,
                        Year = date2021_01_4.Year,
                        Total = ParseMinutesFromTime("02:00"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-01-05
                DateTime date2021_01_5 = DateTime.Parse("2021-01-05");
                // Short day: 08:00–14:00 gives 360 effective minutes. LateTime holds the
                // 120-minute shortfall against the 480 minimum, and the red row states it as
                // '02:00' in both Observations and AbsenceDescription. No extra value is set. The
                // package Total of '00:00' goes through the helper's shortcut and becomes 0.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("a360ad2d-765d-453c-ab46-067ef240af12"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_5,
                        Day = date2021_01_5.Day,
                        Month = date2021_01_5.Month,
                        Year = date2021_01_5.Year,
                        M1 = ParseTime("08:00", date2021_01_5),
                        M2 = ParseTime("14:00", date2021_01_5),
                        StartOfDay = date2021_01_5.Date,
                        EndOfDay = date2021_01_5.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(360)),
                        LateTime = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(120)),
                        BackColor = "#FF0000",
                        TextColor = "#000000",
                        Observations = "Falta Injustificada - 02:00",
                        AbsenceDescription = "Falta Injustificada - 02:00",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("bbcfd328-7d71-4107-ba74-52546591b219"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_01_5,
                        Day = date2021_01_5.Day,
                        Month = date2021_01_5.Month,
                        Year = date2021_01_5.Year,
                        Total = ParseMinutesFromTime("00:00"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Tuple table for the first employee's regular days in the first month. Each row
                // carries the day, the saved ids of both halves, one in/out pair and the extra
                // time as 'hh:mm' text. Rows with isNew true are the weekend days, with empty ids
                // and texts. The table is in date order, but nothing depends on that order because
                // of the closing sort.
                var normalDataEmployee1 = new[]
                {
                    (date: DateTime.Parse("2021-01-06"), idResume: Guid.Parse("3478ee5e-8792-4817-aa20-505b0b195246"), idPackage: Guid.Parse("aabd7050-6943-4cd9-bfa6-24aee6ba0120"), m1: "04:57", m2: "13:31", earlyStr: "02:03", extraStr: "00:34", isNew: false),
                    (date: DateTime.Parse("2021-01-07"), idResume: Guid.Parse("14861568-3ce4-477d-8760-cba50d4105c4"), idPackage: Guid.Parse("14774e1e-1db3-46ae-b72c-0fd1e9f6f4d9"), m1: "04:57", m2: "13:31", earlyStr: "02:03", extraStr: "00:34", isNew: false),
                    (date: DateTime.Parse("2021-01-08"), idResume: Guid.Parse("07df6a98-9e24-40d2-aca6-76ebd7fdd490"), idPackage: Guid.Parse("69756f81-7fd2-42fc-9797-af28dfb75afd"), m1: "04:57", m2: "13:30", earlyStr: "02:03", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-09"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-10"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-11"), idResume: Guid.Parse("622896a0-b907-49d7-a9dd-b78a3a17e0f3"), idPackage: Guid.Parse("91964563-beb2-49c3-a7aa-136616141b5a"), m1: "04:58", m2: "13:31", earlyStr: "02:02", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-12"), idResume: Guid.Parse("aa8a3515-b7d0-4b98-88e2-f24fb407f1cb"), idPackage: Guid.Parse("43b13769-70ba-4e9a-8ebb-bd01403b6139"), m1: "04:56", m2: "13:31", earlyStr: "02:04", extraStr: "00:35", isNew: false),
                    (date: DateTime.Parse("2021-01-13"), idResume: Guid.Parse("3279e48a-4dfd-4217-9254-b631fdc064e4"), idPackage: Guid.Parse("e95f51a8-513f-40a5-886f-665c4d020793"), m1: "04:57", m2: "13:31", earlyStr: "02:03", extraStr: "00:34", isNew: false),
                    (date: DateTime.Parse("2021-01-14"), idResume: Guid.Parse("f72c1fd5-e84a-4fe2-a88a-cb8cf2325a0d"), idPackage: Guid.Parse("076b4dd0-1fe9-4242-8714-dc3eefaec6e3"), m1: "04:58", m2: "13:29", earlyStr: "02:02", extraStr: "00:31", isNew: false),
                    (date: DateTime.Parse("2021-01-15"), idResume: Guid.Parse("f21773bb-8364-450e-ad4a-49351368ec6c"), idPackage: Guid.Parse("14a2c703-2700-474b-94f9-1bfe3193d205"), m1: "05:28", m2: "14:00", earlyStr: "01:32", extraStr: "00:32", isNew: false),
                    (date: DateTime.Parse("2021-01-16"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-17"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-18"), idResume: Guid.Parse("a17ac0c6-0b9a-4d83-9e30-d186ffbf7ec6"), idPackage: Guid.Parse("18bc2304-ca8b-4c85-8a28-825ed9728a53"), m1: "05:29", m2: "14:00", earlyStr: "01:31", extraStr: "00:31", isNew: false),
                    (date: DateTime.Parse("2021-01-19"), idResume: Guid.Parse("de64d8d4-cad6-4b4a-a8fc-460c56a882d2"), idPackage: Guid.Parse("b1268659-6aa8-4745-961d-79d3577a8781"), m1: "04:59", m2: "13:30", earlyStr: "02:01", extraStr: "00:31", isNew: false),
                };

                // Turns each tuple row into exactly one view model: either a placeholder or a
                // worked day, never both for the same row.
                foreach (var row in normalDataEmployee1)
                {
                    // Copies the tuple fields into locals so the two branches below can read them
                    // more briefly. The row keeps its own values; nothing here changes them.
                    var d = row.date;
                    var resumeId = row.idResume;
                    var packageId = row.idPackage;
                    var m1 = row.m1;
                    var m2 = row.m2;
                    var extraStr = row.extraStr;

                    // isNew decides the row shape. In that branch the ids, marks and extra text of
                    // the tuple are not used at all.
                    if (row.isNew)
                    {
                        // Placeholder for a day with no record: no marks, no durations and no
                        // Observations. It has the same DarkGray look and the same IsNew flag on
                        // both halves as the hand-written weekend rows above.
                        employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                        {
                            WorkResume = new WorkResumeDto
                            {
                                IdWorkResume = Guid.Empty,
                                IdEmployee = idEmpExemple1,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                BackColor = "DarkGray",
                                TextColor = "Black",
                                IsNew = true,
                                ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                            },
                            HourPackageResume = new HourPackageResumeDto
                            {
                                IdEmployee = idEmpExemple1,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                Approved = true,
                                IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                                JustificationByEmployee = true,
                                IsNew = true,
                            },
                            Number = 1000,
                            Name = "Nuno Carvalho",
                            DepartmentName = "Departamento Desenvolvimento Software",
                        });
                        // Skips the worked-day construction. Without it, the loop would append a
                        // second row for the same employee and day, and the final sort would keep
                        // both.
                        continue;
                    }

                    // Worked minutes are the 8-hour minimum plus the parsed extra, not a sum of
                    // the marks. For the first row, '00:34' gives 34, so the result is 514. That
                    // matches the marks, since 04:57 to 13:31 is 8 h 34 min. If a row's marks or
                    // extra text are edited, the other has to change with it for the two to keep
                    // agreeing.
                    int minutesWorked = 480 + ParseMinutesFromTime(extraStr);

                    // Worked day with one in/out pair. The same parsed extra feeds both
                    // ExtraHoursOriginalValue and the package Total, so on these generated days
                    // the package equals the extra, for example 34 minutes on the first row.
                    // Observations is always 'Horas Extra' here, even when the extra is only a few
                    // minutes.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = resumeId,
                            IdEmployee = idEmpExemple1,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            M1 = ParseTime(m1, d),
                            M2 = ParseTime(m2, d),
                            StartOfDay = d.Date,
                            EndOfDay = d.Date.AddDays(1).AddSeconds(-1),
                            MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(minutesWorked)),
                            ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(ParseMinutesFromTime(extraStr))),
                            BackColor = "White",
                            TextColor = "Black",
                            Observations = "Horas Extra",
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = packageId,
                            IdEmployee = idEmpExemple1,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            Total = ParseMinutesFromTime(extraStr),
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // Second sample employee. Every row built with this id carries Number 1001, so the
                // final sort puts all of them after the 1000 rows, whatever order they were added
                // in.
                Guid idEmpExemple2 = Guid.Parse("4df8fc8c-585c-44bd-a972-e556c728e050");

                // Holiday on the first day for the second employee, reusing the first employee's
                // date variable. It matches that row except for the employee id, number and name.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_1,
                        Day = date2021_01_1.Day,
                        Month = date2021_01_1.Month,
                        Year = date2021_01_1.Year,
                        BackColor = "#FF00FF",
                        TextColor = "#000080",
                        Observations = "- Feriado",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_1,
                        Day = date2021_01_1.Day,
                        Month = date2021_01_1.Month,
                        Year = date2021_01_1.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Second-day placeholder for this employee, the same as the first employee's
                // except for the identity fields.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_2,
                        Day = date2021_01_2.Day,
                        Month = date2021_01_2.Month,
                        Year = date2021_01_2.Year,
                        BackColor = "DarkGray",
                        TextColor = "Black",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_2,
                        Day = date2021_01_2.Day,
                        Month = date2021_01_2.Month,
                        Year = date2021_01_2.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Third-day placeholder. This employee's tuple table starts at the fifth day, so
                // the first four days are written out by hand here.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_3,
                        Day = date2021_01_3.Day,
                        Month = date2021_01_3.Month,
                        Year = date2021_01_3.Year,
                        BackColor = "DarkGray",
                        TextColor = "Black",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_3,
                        Day = date2021_01_3.Day,
                        Month = date2021_01_3.Month,
                        Year = date2021_01_3.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Fourth day for the second employee has one pair: 04:51–13:30 = 519 minutes,
                // which gives 39 extra over 480. The package Total parses '00:39' to the same 39.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("bc8298b8-75ad-4aff-bd10-25be4af4f492"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_4,
                        Day = date2021_01_4.Day,
                        Month = date2021_01_4.Month,
                        Year = date2021_01_4.Year,
                        M1 = ParseTime("04:51", date2021_01_4),
                        M2 = ParseTime("13:30", date2021_01_4),
                        StartOfDay = date2021_01_4.Date,
                        EndOfDay = date2021_01_4.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(519)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(39)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("772c7315-3659-45fc-bced-8077565f0cc2"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_01_4,
                        Day = date2021_01_4.Day,
                        Month = date2021_01_4.Month,
                        Year = date2021_01_4.Year,
                        Total = ParseMinutesFromTime("00:39"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Regular days five to nineteen of the first month for the second employee. It
                // uses the same tuple layout as the first table and includes two weekend pairs
                // with isNew true.
                var normalDataEmployee2 = new[]
                {
                    (date: DateTime.Parse("2021-01-05"), idResume: Guid.Parse("020df4a3-6440-4381-af84-e1f0e325c964"), idPackage: Guid.Parse("be6413f1-957b-4338-8c25-a8f912a85f81"), m1: "04:58", m2: "13:29", earlyStr: "02:02", extraStr: "00:31", isNew: false),
                    (date: DateTime.Parse("2021-01-06"), idResume: Guid.Parse("506cc9ee-a69b-4a2c-b1aa-1d0e7e9299ec"), idPackage: Guid.Parse("31ea9d36-3c5e-4be3-82ae-86193ea4da21"), m1: "04:56", m2: "13:30", earlyStr: "02:04", extraStr: "00:34", isNew: false),
                    (date: DateTime.Parse("2021-01-07"), idResume: Guid.Parse("190fd636-a069-4a5f-a8d1-89a78bcbce6b"), idPackage: Guid.Parse("314c0304-de93-4c73-bd33-e33a5a29e391"), m1: "04:57", m2: "13:30", earlyStr: "02:03", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-08"), idResume: Guid.Parse("bea991fc-8df7-4e4a-bb87-c0ab5dbc8cb7"), idPackage: Guid.Parse("2f1fb8d3-bebd-4a1a-9867-34e780da72d0"), m1: "04:57", m2: "13:29", earlyStr: "02:03", extraStr: "00:32", isNew: false),
                    (date: DateTime.Parse("2021-01-09"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-10"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-11"), idResume: Guid.Parse("1f80a70f-d1a8-4796-ada8-ffe7d992f3ea"), idPackage: Guid.Parse("9036f983-8526-4810-8bad-21da56802398"), m1: "04:58", m2: "13:31", earlyStr: "02:02", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-12"), idResume: Guid.Parse("cb2a7fdb-6676-4e82-83a6-78cf77ee440a"), idPackage: Guid.Parse("a2a5b1c6-63c5-470b-915d-eb60c96e39d1"), m1: "04:54", m2: "13:29", earlyStr: "02:06", extraStr: "00:35", isNew: false),
                    (date: DateTime.Parse("2021-01-13"), idResume: Guid.Parse("f561aa28-8824-4eee-9fb6-2afce5211066"), idPackage: Guid.Parse("aeff5bfe-ba11-4be9-a9a8-4cb733cdf52b"), m1: "04:57", m2: "13:30", earlyStr: "02:03", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-14"), idResume: Guid.Parse("085036ee-3991-4a94-babc-a9366fd0a8b7"), idPackage: Guid.Parse("154411e8-91a6-4300-bf46-33c8e2eaba0a"), m1: "04:57", m2: "13:28", earlyStr: "02:03", extraStr: "00:31", isNew: false),
                    (date: DateTime.Parse("2021-01-15"), idResume: Guid.Parse("1a5bd94b-a520-4011-b0d6-761c3e74e8ea"), idPackage: Guid.Parse("4cf2c3f9-38e2-423e-9bcd-090720b5972d"), m1: "05:28", m2: "13:30", earlyStr: "01:32", extraStr: "00:02", isNew: false),
                    (date: DateTime.Parse("2021-01-16"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-17"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-18"), idResume: Guid.Parse("edad627e-923b-4bff-a7b9-d623d985d6e0"), idPackage: Guid.Parse("7974657a-870e-4f7b-940d-850c45505941"), m1: "05:29", m2: "13:59", earlyStr: "01:31", extraStr: "00:30", isNew: false),
                    (date: DateTime.Parse("2021-01-19"), idResume: Guid.Parse("25a15a21-8f59-40ce-ae86-90c312ac01d8"), idPackage: Guid.Parse("e151bb00-e13a-4ad6-9852-3801091d5b10"), m1: "04:59", m2: "13:29", earlyStr: "02:01", extraStr: "00:30", isNew: false),
                };

                // Same conversion as the first employee's loop, but each row carries the second
                // id, number 1001 and the second name. The regular-day loops are separate copies,
                // so a change to the row shape has to be made in each of them.
                foreach (var row in normalDataEmployee2)
                {
                    // Locals copied from the tuple exactly as in the first loop.
                    var d = row.date;
                    var resumeId = row.idResume;
                    var packageId = row.idPackage;
                    var m1 = row.m1;
                    var m2 = row.m2;
                    var extraStr = row.extraStr;

                    // Weekend rows of this table take the placeholder branch and are added with
                    // empty ids.
                    if (row.isNew)
                    {
                        // Placeholder with the same shape as the first employee's, keyed to the
                        // second employee.
                        employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                        {
                            WorkResume = new WorkResumeDto
                            {
                                IdWorkResume = Guid.Empty,
                                IdEmployee = idEmpExemple2,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                BackColor = "DarkGray",
                                TextColor = "Black",
                                IsNew = true,
                                ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                            },
                            HourPackageResume = new HourPackageResumeDto
                            {
                                IdEmployee = idEmpExemple2,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                Approved = true,
                                IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                                JustificationByEmployee = true,
                                IsNew = true,
                            },
                            Number = 1001,
                            Name = "Tiago Ramos",
                            DepartmentName = "Departamento Desenvolvimento Software",
                        });
                        // Ends the iteration so the weekend day gets only its placeholder.
                        continue;
                    }

                    // Worked example from the row starting at 05:28: 05:28 to 13:30 spans 482
                    // minutes, and '00:02' gives 480 + 2 = 482, the same value.
                    int minutesWorked = 480 + ParseMinutesFromTime(extraStr);

                    // Worked row for the second employee. ExtraHoursOriginalValue and Total both
                    // take the parsed extra, for example 2 minutes on the 05:28 row, and
                    // Observations is still 'Horas Extra'.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = resumeId,
                            IdEmployee = idEmpExemple2,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            M1 = ParseTime(m1, d),
                            M2 = ParseTime(m2, d),
                            StartOfDay = d.Date,
                            EndOfDay = d.Date.AddDays(1).AddSeconds(-1),
                            MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(minutesWorked)),
                            ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(ParseMinutesFromTime(extraStr))),
                            BackColor = "White",
                            TextColor = "Black",
                            Observations = "Horas Extra",
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = packageId,
                            IdEmployee = idEmpExemple2,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            Total = ParseMinutesFromTime(extraStr),
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // Remaining first-month days, from the twentieth on, for the first employee. They
                // are listed after the second employee's table; the order across employees does
                // not matter because of the closing sort by number then date. The last two rows
                // are the month's final weekend.
                var normalDataEmployee1EndOfMonth = new[]
                {
                    (date: DateTime.Parse("2021-01-20"), idResume: Guid.Parse("4a33ec9e-4bbc-490f-a07d-d95041b0ecba"), idPackage: Guid.Parse("c02bc948-bab2-478c-b207-9e6bb65e524b"), m1: "04:56", m2: "13:30", earlyStr: "02:04", extraStr: "00:34", isNew: false),
                    (date: DateTime.Parse("2021-01-21"), idResume: Guid.Parse("22ba7515-761b-48aa-b1ba-9b8915fcc860"), idPackage: Guid.Parse("f9959f33-d3a0-46c5-a24d-819e87a6173b"), m1: "04:57", m2: "13:30", earlyStr: "02:03", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-22"), idResume: Guid.Parse("a679a1e6-2569-42cf-9cf5-9fee62bdcd02"), idPackage: Guid.Parse("f8d9451f-1bf4-4c7b-90f9-2fe400962f26"), m1: "04:58", m2: "13:31", earlyStr: "02:02", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-23"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-24"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-25"), idResume: Guid.Parse("6a37c53f-3edb-4d7a-b222-f4957fee3ac9"), idPackage: Guid.Parse("ecdfb428-729a-4ce4-bbed-09868c5f1852"), m1: "05:55", m2: "14:32", earlyStr: "01:05", extraStr: "00:37", isNew: false),
                    (date: DateTime.Parse("2021-01-26"), idResume: Guid.Parse("264b71fc-4a04-4a9d-856a-09471234027e"), idPackage: Guid.Parse("9a8f57d3-6f18-4a48-8cf4-92971c3d7443"), m1: "05:56", m2: "14:30", earlyStr: "01:04", extraStr: "00:34", isNew: false),
                    (date: DateTime.Parse("2021-01-27"), idResume: Guid.Parse("cc988d1e-f1a2-4016-9dd9-7919edb9edb4"), idPackage: Guid.Parse("e9da66e2-69c2-4e15-927d-d05f2970e53e"), m1: "05:56", m2: "14:36", earlyStr: "01:04", extraStr: "00:40", isNew: false),
                    (date: DateTime.Parse("2021-01-28"), idResume: Guid.Parse("13da3b3d-ced4-4906-9d71-dedb57b65b97"), idPackage: Guid.Parse("2745d974-82e8-4ffa-b015-faca1d762cf0"), m1: "05:55", m2: "14:33", earlyStr: "01:05", extraStr: "00:38", isNew: false),
                    (date: DateTime.Parse("2021-01-29"), idResume: Guid.Parse("bfc91e9b-46ee-4fe6-a814-43e3d5ebe5e9"), idPackage: Guid.Parse("d6b8986f-a3f1-4099-8215-f76ce3fa4f94"), m1: "04:57", m2: "13:34", earlyStr: "02:03", extraStr: "00:37", isNew: false),
                    (date: DateTime.Parse("2021-01-30"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                    (date: DateTime.Parse("2021-01-31"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", earlyStr: "", extraStr: "", isNew: true),
                };

                // Third copy of the tuple-to-row conversion, back on the first employee's id,
                // number and name.
                foreach (var row in normalDataEmployee1EndOfMonth)
                {
                    // Locals copied from the tuple as in the other regular-day loops.
                    var d = row.date;
                    var resumeId = row.idResume;
                    var packageId = row.idPackage;
                    var m1 = row.m1;
                    var m2 = row.m2;
                    var extraStr = row.extraStr;

                    // Only the two final-weekend rows of this table take this branch.
                    if (row.isNew)
                    {
                        // Placeholder for the first employee on a weekend day of this table.
                        employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                        {
                            WorkResume = new WorkResumeDto
                            {
                                IdWorkResume = Guid.Empty,
                                IdEmployee = idEmpExemple1,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                BackColor = "DarkGray",
                                TextColor = "Black",
                                IsNew = true,
                                ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                            },
                            HourPackageResume = new HourPackageResumeDto
                            {
                                IdEmployee = idEmpExemple1,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                Approved = true,
                                IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                                JustificationByEmployee = true,
                                IsNew = true,
                            },
                            Number = 1000,
                            Name = "Nuno Carvalho",
                            DepartmentName = "Departamento Desenvolvimento Software",
                        });
                        // Stops here so the weekend day keeps its single placeholder row.
                        continue;
                    }

                    // Worked example from the row starting at 05:56 and ending at 14:36: that span
                    // is 520 minutes, and '00:40' gives 480 + 40 = 520.
                    int minutesWorked = 480 + ParseMinutesFromTime(extraStr);

                    // Worked row. With the later start times in this table the extra runs from 33
                    // to 40 minutes, and each value becomes both the original extra and the
                    // package Total.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = resumeId,
                            IdEmployee = idEmpExemple1,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            M1 = ParseTime(m1, d),
                            M2 = ParseTime(m2, d),
                            StartOfDay = d.Date,
                            EndOfDay = d.Date.AddDays(1).AddSeconds(-1),
                            MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(minutesWorked)),
                            ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(ParseMinutesFromTime(extraStr))),
                            BackColor = "White",
                            TextColor = "Black",
                            Observations = "Horas Extra",
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = packageId,
                            IdEmployee = idEmpExemple1,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            Total = ParseMinutesFromTime(extraStr),
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-01 a 2021-02-05
                for (int day = 1; day <= 5; day++)
                {
                    // Five sick-leave days at the start of the second month for the first
                    // employee. Each day gets its own fixed pair of ids from a chained
                    // conditional, and the fifth day falls through to the final branch. Adding
                    // days to this loop would make them reuse the fifth day's ids. The text states
                    // 8 hours, MinWorkHours resolves to 8 hours for each day here, and
                    // EfectiveWorkHours is zero.
                    DateTime date = DateTime.Parse($"2021-02-{day:D2}");
                    // Unlike the placeholders, these rows are saved records: both halves carry
                    // ids, IsNew is false and the package Total is set to 0.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = day == 1 ? Guid.Parse("e6f3960c-1f4c-4a88-844b-e96e69ba86e1")
                                : day == 2 ? Guid.Parse("7cb03027-efd2-48af-8a20-090ea9b5b4c2")
                                : day == 3 ? Guid.Parse("cbd94c9a-0cdd-445f-b4ad-080dd5bb5a17")
                                : day == 4 ? Guid.Parse("d0b0b06f-a8d6-49ed-bd65-fd419840478f")
                                : Guid.Parse("6e51b022-1780-492b-bc53-396165b5c4f8"),
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "#8080FF",
                            TextColor = "#FF8000",
                            Observations = "Baixa Médica - 08:00",
                            AbsenceDescription = "Baixa Médica - 08:00",
                            MinWorkHours = day > 5 ? SharedUtils.GetMinimunDate() : SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate(),
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = day == 1 ? Guid.Parse("da3e4916-f395-4078-b45b-0f219cd466ae")
                                : day == 2 ? Guid.Parse("7c13f236-0646-4151-8884-67cbc3bb3170")
                                : day == 3 ? Guid.Parse("0ea276dc-19df-4e2c-afb4-6998dbca6396")
                                : day == 4 ? Guid.Parse("d0d93780-e1bc-4a6d-bbdd-29e3c98189fa")
                                : Guid.Parse("cef0a00d-2c18-446b-9d14-24c455481e8f"),
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-06 e 2021-02-07
                for (int day = 6; day <= 7; day++)
                {
                    // Sick-leave weekend days use the same colors, but their text states '00:00'.
                    // MinWorkHours and EfectiveWorkHours are left unset, so these rows record no
                    // required or worked time.
                    DateTime date = DateTime.Parse($"2021-02-{day:D2}");
                    // A two-way conditional picks the ids for the sixth or the seventh day.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = day == 6 ? Guid.Parse("a04f38a3-f421-4c1b-9cd8-425e1a819fcc") : Guid.Parse("3dde91d7-6e40-4ea3-a0a1-41f5e8366e50"),
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "#8080FF",
                            TextColor = "#FF8000",
                            Observations = "Baixa Médica - 00:00",
                            AbsenceDescription = "Baixa Médica - 00:00",
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = day == 6 ? Guid.Parse("60f6c94c-2973-484f-ab28-a47b1684914f") : Guid.Parse("7abd74a4-2d0e-473e-85fe-121eeffdcbcc"),
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-08 e 2021-02-09
                for (int day = 8; day <= 9; day++)
                {
                    // Sick leave continues for the eighth and ninth days, again with the 8-hour
                    // requirement and zero effective time.
                    DateTime date = DateTime.Parse($"2021-02-{day:D2}");
                    // Same row as the first sick-leave loop, with a two-way id choice instead of a
                    // five-way one.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = day == 8 ? Guid.Parse("f6e88954-9ec3-4c12-a5f3-e3086e993f3f") : Guid.Parse("964584f4-9dec-4e83-8b80-92d86ec96bf5"),
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "#8080FF",
                            TextColor = "#FF8000",
                            Observations = "Baixa Médica - 08:00",
                            AbsenceDescription = "Baixa Médica - 08:00",
                            MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate(),
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = day == 8 ? Guid.Parse("acb95c4b-c1c7-49fc-b14c-8f1029e00dad") : Guid.Parse("51f204c2-e918-49be-b9bc-f686069cbdb0"),
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-10
                DateTime date2021_02_10 = DateTime.Parse("2021-02-10");
                // Hour-bank day: a yellow row whose text and absence description state 8 hours. It
                // has 8 hours required, zero effective time and a package Total of 0.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("854f8237-0694-4dd7-baf0-44b46676b2a3"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_10,
                        Day = date2021_02_10.Day,
                        Month = date2021_02_10.Month,
                        Year = date2021_02_10.Year,
                        BackColor = "#FFFF00",
                        TextColor = "#400000",
                        Observations = "Banco de Horas - 08:00",
                        AbsenceDescription= "Banco de Horas - 08:00",
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate(),
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("0ed4f6fe-2c85-43e6-9669-0b7adc30174c"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_10,
                        Day = date2021_02_10.Day,
                        Month = date2021_02_10.Month,
                        Year = date2021_02_10.Year,
                        Total = 0,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-11
                DateTime date2021_02_11 = DateTime.Parse("2021-02-11");
                // Long day with four pairs: 05:56–09:38 = 222 minutes, 10:14–14:32 = 258,
                // 18:00–18:30 = 30 and 19:00–20:00 = 60, a total of 570, as stored.
                // ExtraHoursOriginalValue is 30 minutes, while the package Total parses '01:30' to
                // 90. The two fields are set independently on this row.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("1bf8e17a-2de5-4dde-8a86-59186c4ccde9"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_11,
                        Day = date2021_02_11.Day,
                        Month = date2021_02_11.Month,
                        Year = date2021_02_11.Year,
                        M1 = ParseTime("05:56", date2021_02_11),
                        M2 = ParseTime("09:38", date2021_02_11),
                        M3 = ParseTime("10:14", date2021_02_11),
                        M4 = ParseTime("14:32", date2021_02_11),
                        M5 = ParseTime("18:00", date2021_02_11),
                        M6 = ParseTime("18:30", date2021_02_11),
                        M7 = ParseTime("19:00", date2021_02_11),
                        M8 = ParseTime("20:00", date2021_02_11),
                        StartOfDay = date2021_02_11.Date,
                        EndOfDay = date2021_02_11.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(570)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(30)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("ca1844b4-7e19-48b2-8cff-ae1ed531dc3d"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_11,
                        Day = date2021_02_11.Day,
                        Month = date2021_02_11.Month,
                        Year = date2021_02_11.Year,
                        Total = ParseMinutesFromTime("01:30"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-12
                DateTime date2021_02_12 = DateTime.Parse("2021-02-12");
                // Four pairs again. The row stores 683 effective minutes and 203 extra, and 683 −
                // 480 = 203. The package Total is 120 minutes from '02:00', which is less than the
                // extra on this day.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("17ca415c-3449-4054-abcc-2f95c47ffa7c"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_12,
                        Day = date2021_02_12.Day,
                        Month = date2021_02_12.Month,
                        Year = date2021_02_12.Year,
                        M1 = ParseTime("05:00", date2021_02_12),
                        M2 = ParseTime("09:19", date2021_02_12),
                        M3 = ParseTime("09:56", date2021_02_12),
                        M4 = ParseTime("14:00", date2021_02_12),
                        M5 = ParseTime("18:00", date2021_02_12),
                        M6 = ParseTime("19:00", date2021_02_12),
                        M7 = ParseTime("22:00", date2021_02_12),
                        M8 = ParseTime("23:00", date2021_02_12),
                        StartOfDay = date2021_02_12.Date,
                        EndOfDay = date2021_02_12.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(683)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(203)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("77f414cb-f561-419c-8262-7ab79b46f8ca"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_12,
                        Day = date2021_02_12.Day,
                        Month = date2021_02_12.Month,
                        Year = date2021_02_12.Year,
                        Total = ParseMinutesFromTime("02:00"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-13 e 2021-02-14 
                for (int d = 13; d <= 14; d++)
                {
                    // Weekend placeholders for the thirteenth and fourteenth days. Here d is the
                    // integer day rather than a DateTime as in the tuple loops, and the D2 format
                    // zero-pads it to build the date text.
                    DateTime date = DateTime.Parse($"2021-02-{d:D2}");
                    // Placeholder shape as elsewhere: no ids, no marks, IsNew true on both halves.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = Guid.Empty,
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "DarkGray",
                            TextColor = "Black",
                            IsNew = true,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = true,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-15
                DateTime date2021_02_15 = DateTime.Parse("2021-02-15");
                // Vacation day: an orange row whose text and absence description are 'Férias',
                // with no duration. It has no marks and sets neither MinWorkHours nor
                // EfectiveWorkHours, but the package record exists with Total 0.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("01ad8d1f-cffc-4ada-b150-17ab4b38a58f"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_15,
                        Day = date2021_02_15.Day,
                        Month = date2021_02_15.Month,
                        Year = date2021_02_15.Year,
                        BackColor = "#FF8000",
                        TextColor = "#000000",
                        Observations = "Férias",
                        AbsenceDescription = "Férias",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("6da8ad1c-6dd5-44d2-becd-264438c694a7"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_15,
                        Day = date2021_02_15.Day,
                        Month = date2021_02_15.Month,
                        Year = date2021_02_15.Year,
                        Total = 0,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-16
                DateTime date2021_02_16 = DateTime.Parse("2021-02-16");
                // Holiday placeholder with the same magenta look and '- Feriado' text as the first
                // day of the first month.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_16,
                        Day = date2021_02_16.Day,
                        Month = date2021_02_16.Month,
                        Year = date2021_02_16.Year,
                        BackColor = "#FF00FF",
                        TextColor = "#000080",
                        Observations = "- Feriado",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_16,
                        Day = date2021_02_16.Day,
                        Month = date2021_02_16.Month,
                        Year = date2021_02_16.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-17
                DateTime date2021_02_17 = DateTime.Parse("2021-02-17");
                // Three pairs: 04:59–09:18 = 259 minutes, 09:52–13:29 = 217 and 14:00–18:00 = 240,
                // a total of 716, as stored. The extra is 716 − 480 = 236, and the package Total
                // is 120 from '02:00'.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("834ed61d-f723-4287-a042-1f061694c048"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_17,
                        Day = date2021_02_17.Day,
                        Month = date2021_02_17.Month,
                        Year = date2021_02_17.Year,
                        M1 = ParseTime("04:59", date2021_02_17),
                        M2 = ParseTime("09:18", date2021_02_17),
                        M3 = ParseTime("09:52", date2021_02_17),
                        M4 = ParseTime("13:29", date2021_02_17),
                        M5 = ParseTime("14:00", date2021_02_17),
                        M6 = ParseTime("18:00", date2021_02_17),
                        StartOfDay = date2021_02_17.Date,
                        EndOfDay = date2021_02_17.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(716)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(236)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("f91cdaa1-ba66-4420-9650-e71242fed93d"),
                        IdEmployee = idEmpExemple1,
                        Date = date2021_02_17,
                        Day = date2021_02_17.Day,
                        Month = date2021_02_17.Month,
                        Year = date2021_02_17.Year,
                        Total = ParseMinutesFromTime("02:00"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1000,
                    Name = "Nuno Carvalho",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Faltas Injustificadas 
                var absenceDataEmployee1 = new[]
                {
                    (date: DateTime.Parse("2021-02-18"), idResume: Guid.Parse("b02a73b2-eb2a-47e4-8346-bbb41acc9e86"), idPackage: Guid.Parse("7d1a6a1f-3c56-4acb-8ddc-56e77b777c1d"), m1: "04:58", m2: "09:54", m3: "10:30", m4: "13:30", observations: "Falta Injustificada - 00:04", effectiveMinutes: 476),
                    (date: DateTime.Parse("2021-02-19"), idResume: Guid.Parse("819df0d3-d4e0-4b4d-9b96-8c54f38f9dd7"), idPackage: Guid.Parse("2c0e5f74-190c-4a28-9201-37d7aa11450b"), m1: "04:59", m2: "09:17", m3: "09:53", m4: "13:30", observations: "Falta Injustificada - 00:05", effectiveMinutes: 475),
                    (date: DateTime.Parse("2021-02-20"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", m3: "", m4: "", observations: "", effectiveMinutes: 0),
                    (date: DateTime.Parse("2021-02-21"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", m3: "", m4: "", observations: "", effectiveMinutes: 0),
                    (date: DateTime.Parse("2021-02-22"), idResume: Guid.Parse("49e4ecfe-d962-456c-9370-91f606972d9d"), idPackage: Guid.Parse("e4266a9d-447f-4335-999e-4d42207e14b0"), m1: "04:57", m2: "09:16", m3: "09:52", m4: "13:31", observations: "Falta Injustificada - 00:02", effectiveMinutes: 478),
                    (date: DateTime.Parse("2021-02-23"), idResume: Guid.Parse("519ef0b3-1bf5-4d1f-9e15-936adb4440dc"), idPackage: Guid.Parse("b99fafe7-62cd-42c9-8091-bff834607404"), m1: "04:59", m2: "09:48", m3: "10:21", m4: "13:31", observations: "Falta Injustificada - 00:01", effectiveMinutes: 479),
                    (date: DateTime.Parse("2021-02-24"), idResume: Guid.Parse("c2480e05-6780-4edb-bd3b-089cbf31d311"), idPackage: Guid.Parse("d0e13d40-a922-4222-b259-c1cb406e2a03"), m1: "04:58", m2: "09:23", m3: "09:59", m4: "13:31", observations: "Falta Injustificada - 00:03", effectiveMinutes: 477),
                    (date: DateTime.Parse("2021-02-25"), idResume: Guid.Parse("dad29aad-3e48-43dd-92df-f8f4ca51aa25"), idPackage: Guid.Parse("71523193-c7f6-43c8-961c-7df5a16da0ad"), m1: "04:58", m2: "09:17", m3: "09:52", m4: "13:30", observations: "Falta Injustificada - 00:03", effectiveMinutes: 477),
                    (date: DateTime.Parse("2021-02-26"), idResume: Guid.Parse("07bc38cd-055d-4c85-ad5d-7701251dc210"), idPackage: Guid.Parse("582a7863-867c-4790-8e33-e566feae69cb"), m1: "04:58", m2: "09:36", m3: "10:10", m4: "13:30", observations: "Falta Injustificada - 00:02", effectiveMinutes: 478),
                };

                // Days with small unjustified absences for the first employee. Each row has two
                // pairs of marks, the absence text and the effective minutes, which equal 480
                // minus the minutes named in the text. The weekend rows carry empty ids, marks and
                // text.
                foreach (var row in absenceDataEmployee1)
                {
                    // Only the date is copied to a local; the other tuple fields are read directly
                    // below.
                    var d = row.date;

                    // This table has no isNew field. A row becomes a placeholder only when it has
                    // both no resume id and no first mark, which matches the two weekend rows. A
                    // row with an id but no marks would skip this branch and be built as an
                    // absence day, with ParseTime's fallback for every mark.
                    if (row.idResume == Guid.Empty && string.IsNullOrEmpty(row.m1))
                    {
                        // Placeholder for the weekend rows of this table, the same shape as the
                        // other placeholders.
                        employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                        {
                            WorkResume = new WorkResumeDto
                            {
                                IdWorkResume = Guid.Empty,
                                IdEmployee = idEmpExemple1,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                BackColor = "DarkGray",
                                TextColor = "Black",
                                IsNew = true,
                                ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                            },
                            HourPackageResume = new HourPackageResumeDto
                            {
                                IdEmployee = idEmpExemple1,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                Approved = true,
                                IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                                JustificationByEmployee = true,
                                IsNew = true,
                            },
                            Number = 1000,
                            Name = "Nuno Carvalho",
                            DepartmentName = "Departamento Desenvolvimento Software",
                        });
                        // Keeps the weekend day to its single placeholder row.
                        continue;
                    }

                    // Absence row with two pairs. On the first row, 04:58–09:54 = 296 minutes and
                    // 10:30–13:30 = 180, a total of 476, as stored. The 4-minute shortfall against
                    // 480 appears as '00:04' in the text. The package Total is 0 and the row is
                    // red.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = row.idResume,
                            IdEmployee = idEmpExemple1,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            M1 = ParseTime(row.m1, d),
                            M2 = ParseTime(row.m2, d),
                            M3 = ParseTime(row.m3, d),
                            M4 = ParseTime(row.m4, d),
                            StartOfDay = d.Date,
                            EndOfDay = d.Date.AddDays(1).AddSeconds(-1),
                            MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(row.effectiveMinutes)),
                            BackColor = "#FF0000",
                            TextColor = "#000000",
                            Observations = row.observations,
                            AbsenceDescription = row.observations,
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = row.idPackage,
                            IdEmployee = idEmpExemple1,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-27 e 2021-02-28 
                for (int d = 27; d <= 28; d++)
                {
                    // Final weekend of the second month for the first employee, added as
                    // placeholders.
                    DateTime date = DateTime.Parse($"2021-02-{d:D2}");
                    // Last rows for employee 1000; every row added after this loop belongs to the
                    // second employee.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = Guid.Empty,
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "DarkGray",
                            TextColor = "Black",
                            IsNew = true,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdEmployee = idEmpExemple1,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = true,
                        },
                        Number = 1000,
                        Name = "Nuno Carvalho",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // Two regular worked days for the second employee, the twentieth and twenty-first
                // of the first month. The tuples have an isNew field, but the loop below never
                // checks it, so each row in this table has to be a worked day with marks and ids.
                var normalDataEmployee3 = new[]
                {
                    (date: DateTime.Parse("2021-01-20"), idResume: Guid.Parse("f669fe3e-b114-469b-aada-83b2ef81ac8d"), idPackage: Guid.Parse("d6be4d7a-81c3-4861-9b99-028166525ecd"), m1: "04:56", m2: "13:29", earlyStr: "02:04", extraStr: "00:33", isNew: false),
                    (date: DateTime.Parse("2021-01-21"), idResume: Guid.Parse("4c8e3e61-211e-435c-92aa-8549a3f29716"), idPackage: Guid.Parse("cd658242-c258-4e89-a7e2-abd6ae6e0cb3"), m1: "04:56", m2: "13:29", earlyStr: "02:04", extraStr: "00:33", isNew: false),
                };

                // Conversion with no placeholder branch: each row becomes one worked row for
                // employee 1001.
                foreach (var row in normalDataEmployee3)
                {
                    // Locals copied from the tuple as in the other regular-day loops.
                    var d = row.date;
                    var resumeId = row.idResume;
                    var packageId = row.idPackage;
                    var m1 = row.m1;
                    var m2 = row.m2;
                    var extraStr = row.extraStr;

                    // Worked example: 04:56 to 13:29 is 513 minutes, and '00:33' gives 480 + 33 =
                    // 513.
                    int minutesWorked = 480 + ParseMinutesFromTime(extraStr);

                    // Worked row with the same field pattern as the other regular-day loops, keyed
                    // to the second employee.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = resumeId,
                            IdEmployee = idEmpExemple2,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            M1 = ParseTime(m1, d),
                            M2 = ParseTime(m2, d),
                            StartOfDay = d.Date,
                            EndOfDay = d.Date.AddDays(1).AddSeconds(-1),
                            MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                            EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(minutesWorked)),
                            ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(ParseMinutesFromTime(extraStr))),
                            BackColor = "White",
                            TextColor = "Black",
                            Observations = "Horas Extra",
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = packageId,
                            IdEmployee = idEmpExemple2,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            Total = ParseMinutesFromTime(extraStr),
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-01-22 a 2021-01-31
                for (int day = 22; day <= 31; day++)
                {
                    // Last ten days of the first month for the second employee. Each day has its
                    // own ids from a ten-way conditional, and the thirty-first falls through to
                    // the final branch.
                    DateTime date = DateTime.Parse($"2021-01-{day:D2}");
                    // The four listed days get the plain DarkGray look with blank texts and IsNew
                    // true. The other six become child-care absence rows. For day 22 the flag is
                    // false and 22 ≤ 29, so that row is MistyRose with the text 'Assistencia a
                    // filhos - 08:00'.
                    bool isJustified = day == 23 || day == 24 || day == 30 || day == 31;

                    // Days flagged by isJustified still keep their fixed ids here, while the
                    // placeholders elsewhere leave ids empty. IsNew on both halves follows the
                    // flag.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = day == 22 ? Guid.Parse("619aed70-48a1-4a3b-8147-4ada0e8214a9")
                                : day == 23 ? Guid.Parse("46719f6d-b34b-43ff-9bd0-81e23a05fc5b")
                                : day == 24 ? Guid.Parse("affa4c84-381a-442c-a16b-a7c88e87a27d")
                                : day == 25 ? Guid.Parse("7b6baa07-d4fc-4a6c-af52-b9603bbf650a")
                                : day == 26 ? Guid.Parse("3ccdc06c-328c-4cc4-b5c8-0fb19863100c")
                                : day == 27 ? Guid.Parse("faa04a27-21c1-4d55-af41-7fb9fcfe332e")
                                : day == 28 ? Guid.Parse("0127af6d-2ee8-46cc-b780-8ca9898bab90")
                                : day == 29 ? Guid.Parse("bc5b4e58-0af4-4733-9cf2-2fcedb17a10a")
                                : day == 30 ? Guid.Parse("3de45425-cc4f-4922-bd92-6a503691907d")
                                : Guid.Parse("227f6dba-0c60-4cf8-8d5d-2c8bd5c8a986"),
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = isJustified ? "DarkGray" : "MistyRose",
                            TextColor = isJustified ? "Black" : "#00FFFF",
                            Observations = isJustified ? "" : ("Assistencia a filhos - " + (day <= 29 ? "08:00" : "00:00")),
                            AbsenceDescription = isJustified ? "" : ("Assistencia a filhos - " + (day <= 29 ? "08:00" : "00:00")),
                            IsNew = isJustified,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = day == 22 ? Guid.Parse("f7b27da2-c955-4b13-b838-45775786cff1")
                                : day == 23 ? Guid.Parse("706c2d1c-8560-4d03-b6b5-109cd06d7b04")
                                : day == 24 ? Guid.Parse("66a67b03-f34f-484b-9186-3ae341063718")
                                : day == 25 ? Guid.Parse("8bbc5af8-6cc2-4fa1-8a88-88308e5ce032")
                                : day == 26 ? Guid.Parse("7d966561-4ee9-4db9-ad22-6b623d43c0f8")
                                : day == 27 ? Guid.Parse("9cb60025-8562-497e-ba25-e062a26f49a7")
                                : day == 28 ? Guid.Parse("512cedb9-0c6f-4949-8b4f-26297f08c2b6")
                                : day == 29 ? Guid.Parse("53d299dd-d73c-460f-8442-69fa182d7e27")
                                : day == 30 ? Guid.Parse("3ea0d5d8-e009-4392-95b9-5b0887499d6c")
                                : Guid.Parse("307d6b22-6b03-4879-aa5f-b8d5f7256419"),
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = isJustified,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-01 a 2021-02-05
                for (int day = 1; day <= 5; day++)
                {
                    // Child-care absence continues for the first five days of the second month,
                    // with fixed ids per day and the 8-hour text. These rows set neither
                    // MinWorkHours nor EfectiveWorkHours, unlike the first employee's sick-leave
                    // rows for the same days.
                    DateTime date = DateTime.Parse($"2021-02-{day:D2}");
                    // Saved records: IsNew is false on both halves and the package Total is 0.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = day == 1 ? Guid.Parse("58173f4c-129f-4936-a7ec-1a13015987c2")
                                : day == 2 ? Guid.Parse("90e5689d-453e-4ac6-a28d-25d9487c66ae")
                                : day == 3 ? Guid.Parse("f4aa9e72-5ec3-44da-863c-8925711df42a")
                                : day == 4 ? Guid.Parse("f36df31d-44b3-47dc-95c4-32b55b9e973e")
                                : Guid.Parse("f0aea5b5-92b1-428e-98b4-e67c8acdd794"),
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "MistyRose",
                            TextColor = "#00FFFF",
                            Observations = "Assistencia a filhos - 08:00",
                            AbsenceDescription = "Assistencia a filhos - 08:00",
                            IsNew = false,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = day == 1 ? Guid.Parse("f964ff4c-edaa-4dd4-89d1-544c1ccdb1f7")
                                : day == 2 ? Guid.Parse("7203ad97-487d-4dc4-9c4c-15efff68bf1f")
                                : day == 3 ? Guid.Parse("cd165b4d-2a38-4db7-ba0f-b41748a8e554")
                                : day == 4 ? Guid.Parse("9212ab7b-8d51-43ea-8b9d-270505dacfc2")
                                : Guid.Parse("56c0590c-9eec-4134-beb1-2c48c2acc832"),
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-06 e 2021-02-07
                for (int d = 6; d <= 7; d++)
                {
                    // Weekend placeholders for the sixth and seventh days of the second month for
                    // employee 1001.
                    DateTime date = DateTime.Parse($"2021-02-{d:D2}");
                    // Same placeholder shape, keyed to the second employee.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = Guid.Empty,
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "DarkGray",
                            TextColor = "Black",
                            IsNew = true,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = true,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-08
                DateTime date2021_02_8 = DateTime.Parse("2021-02-08");
                // One pair: 04:58–13:30 = 512 minutes, giving 32 extra over 480. The package Total
                // parses '00:32' to the same 32.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("8323d74e-a6eb-49e9-b0a9-66f688f9da73"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_8,
                        Day = date2021_02_8.Day,
                        Month = date2021_02_8.Month,
                        Year = date2021_02_8.Year,
                        M1 = ParseTime("04:58", date2021_02_8),
                        M2 = ParseTime("13:30", date2021_02_8),
                        StartOfDay = date2021_02_8.Date,
                        EndOfDay = date2021_02_8.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(512)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(32)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("b728a22f-78d1-4a76-951a-c753eda52a8e"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_8,
                        Day = date2021_02_8.Day,
                        Month = date2021_02_8.Month,
                        Year = date2021_02_8.Year,
                        Total = ParseMinutesFromTime("00:32"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-09
                DateTime date2021_02_9 = DateTime.Parse("2021-02-09");
                // Two pairs: 04:57–09:01 = 244 minutes and 09:32–13:29 = 237, a total of 481, so
                // the extra is 1 minute. The package Total is '00:00', which the helper turns into
                // 0, so this single minute does not reach the package.
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("96a4425d-ab13-4024-aac9-17752cf68c3a"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_9,
                        Day = date2021_02_9.Day,
                        Month = date2021_02_9.Month,
                        Year = date2021_02_9.Year,
                        M1 = ParseTime("04:57", date2021_02_9),
                        M2 = ParseTime("09:01", date2021_02_9),
                        M3 = ParseTime("09:32", date2021_02_9),
                        M4 = ParseTime("13:29", date2021_02_9),
                        StartOfDay = date2021_02_9.Date,
                        EndOfDay = date2021_02_9.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(481)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(1)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("555d66d0-cd23-46a8-8b41-671b9756c8c8"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_9,
                        Day = date2021_02_9.Day,
                        Month = date2021_02_9.Month,
                        Year = date2021_02_9.Year,
                        Total = ParseMinutesFromTime("00:00"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-10
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("f7e4c298-3fd7-4276-b75a-c82c2755826f"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_10,
                        Day = date2021_02_10.Day,
                        Month = date2021_02_10.Month,
                        Year = date2021_02_10.Year,
                        M1 = ParseTime("04:59", date2021_02_10),
                        M2 = ParseTime("09:15", date2021_02_10),
                        M3 = ParseTime("09:51", date2021_02_10),
                        M4 = ParseTime("13:30", date2021_02_10),
                        StartOfDay = date2021_02_10.Date,
                        EndOfDay = date2021_02_10.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(475)),
                        BackColor = "#FF0000",
                        TextColor = "#000000",
                        Observations = "Falta Injustificada - 00:05",
                        AbsenceDescription = "Falta Injustificada - 00:05",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("0d8daae5-9a0b-42bf-b569-81033ae5c39d"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_10,
                        Day = date2021_02_10.Day,
                        Month = date2021_02_10.Month,
                        Year = date2021_02_10.Year,
                        Total = 0,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-11
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("b85543e7-416e-418e-9889-6f773c98a24e"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_11,
                        Day = date2021_02_11.Day,
                        Month = date2021_02_11.Month,
                        Year = date2021_02_11.Year,
                        M1 = ParseTime("08:58", date2021_02_11),
                        M2 = ParseTime("09:35", date2021_02_11),
                        M3 = ParseTime("13:29", date2021_02_11),
                        M4 = ParseTime("18:00", date2021_02_11),
                        StartOfDay = date2021_02_11.Date,
                        EndOfDay = date2021_02_11.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(308)),
                        LateTime = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(178)),
                        BackColor = "#FF0000",
                        TextColor = "#000000",
                        Observations = "Falta Injustificada - 02:52",
                        AbsenceDescription = "Falta Injustificada - 02:52",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("ae2514d9-92c9-4ac9-926d-41698823dd8a"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_11,
                        Day = date2021_02_11.Day,
                        Month = date2021_02_11.Month,
                        Year = date2021_02_11.Year,
                        Total = 0,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-12
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("eefe4e0a-5347-4186-ae6c-64ebb8dbaebc"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_12,
                        Day = date2021_02_12.Day,
                        Month = date2021_02_12.Month,
                        Year = date2021_02_12.Year,
                        M1 = ParseTime("05:00", date2021_02_12),
                        M2 = ParseTime("13:30", date2021_02_12),
                        StartOfDay = date2021_02_12.Date,
                        EndOfDay = date2021_02_12.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(510)),
                        ExtraHoursOriginalValue = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(30)),
                        BackColor = "White",
                        TextColor = "Black",
                        Observations = "Horas Extra",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("b52672fd-0d10-4bc2-999d-670c8c29a973"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_12,
                        Day = date2021_02_12.Day,
                        Month = date2021_02_12.Month,
                        Year = date2021_02_12.Year,
                        Total = ParseMinutesFromTime("00:30"),
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-13 e 2021-02-14 
                for (int d = 13; d <= 14; d++)
                {
                    // Weekend placeholders for the thirteenth and fourteenth days. The vacation
                    // and holiday rows that follow reuse the first employee's date variables.
                    DateTime date = DateTime.Parse($"2021-02-{d:D2}");
                    // Placeholder with no ids, keyed to the second employee.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = Guid.Empty,
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "DarkGray",
                            TextColor = "Black",
                            IsNew = true,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = true,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-15
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Parse("13b53c08-1352-47e1-9ea4-ad69a2c21bc9"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_15,
                        Day = date2021_02_15.Day,
                        Month = date2021_02_15.Month,
                        Year = date2021_02_15.Year,
                        BackColor = "#FF8000",
                        TextColor = "#000000",
                        Observations = "Férias",
                        AbsenceDescription = "Férias",
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdHoursPackageResume = Guid.Parse("e853640f-6e10-4f2d-bc2c-e74a96cca2e9"),
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_15,
                        Day = date2021_02_15.Day,
                        Month = date2021_02_15.Month,
                        Year = date2021_02_15.Year,
                        Total = 0,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = false,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // 2021-02-16
                employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                {
                    WorkResume = new WorkResumeDto
                    {
                        IdWorkResume = Guid.Empty,
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_16,
                        Day = date2021_02_16.Day,
                        Month = date2021_02_16.Month,
                        Year = date2021_02_16.Year,
                        BackColor = "#FF00FF",
                        TextColor = "#000080",
                        Observations = "- Feriado",
                        IsNew = true,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    },
                    HourPackageResume = new HourPackageResumeDto
                    {
                        IdEmployee = idEmpExemple2,
                        Date = date2021_02_16,
                        Day = date2021_02_16.Day,
                        Month = date2021_02_16.Month,
                        Year = date2021_02_16.Year,
                        Approved = true,
                        IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                        JustificationByEmployee = true,
                        IsNew = true,
                    },
                    Number = 1001,
                    Name = "Tiago Ramos",
                    DepartmentName = "Departamento Desenvolvimento Software",
                });

                // Faltas Injustificadas 
                var absenceDataEmployee2 = new[]
                {
                    (date: DateTime.Parse("2021-02-17"), idResume: Guid.Parse("5630513e-e66f-41c0-b658-e2f09be03c20"), idPackage: Guid.Parse("377c3115-77b0-4e32-ad15-2238ee98b289"), m1: "04:59", m2: "09:50", m3: "", m4: "", observations: "Falta Injustificada - 00:10 | Falta Injustificada - 02:59", effectiveMinutes: 291),
                    (date: DateTime.Parse("2021-02-18"), idResume: Guid.Parse("df3f81db-e0ce-4aaa-bb0d-34fa60214021"), idPackage: Guid.Parse("d9c12537-fe2b-46bc-9e3a-665ee4db35f4"), m1: "04:58", m2: "09:19", m3: "09:52", m4: "13:29", observations: "Falta Injustificada - 00:02", effectiveMinutes: 478),
                    (date: DateTime.Parse("2021-02-19"), idResume: Guid.Parse("62fb99e3-c44f-499c-b8ae-aa4403bd9910"), idPackage: Guid.Parse("307a5faf-040c-4188-9c56-94939dbb0255"), m1: "04:59", m2: "09:17", m3: "09:53", m4: "13:30", observations: "Falta Injustificada - 00:05", effectiveMinutes: 475),
                    (date: DateTime.Parse("2021-02-20"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", m3: "", m4: "", observations: "", effectiveMinutes: 0),
                    (date: DateTime.Parse("2021-02-21"), idResume: Guid.Empty, idPackage: Guid.Empty, m1: "", m2: "", m3: "", m4: "", observations: "", effectiveMinutes: 0),
                    (date: DateTime.Parse("2021-02-22"), idResume: Guid.Parse("7a477826-3452-4670-96ed-548dba1c220c"), idPackage: Guid.Parse("37293d95-be34-4e57-903f-db1765645d62"), m1: "04:57", m2: "09:15", m3: "09:53", m4: "13:31", observations: "Falta Injustificada - 00:04", effectiveMinutes: 476),
                    (date: DateTime.Parse("2021-02-23"), idResume: Guid.Parse("a9e9f822-70f8-4277-8373-586b7f79f672"), idPackage: Guid.Parse("38270b33-280e-4e77-9f1c-23ba9c886790"), m1: "04:59", m2: "09:11", m3: "09:45", m4: "13:30", observations: "Falta Injustificada - 00:03", effectiveMinutes: 477),
                    (date: DateTime.Parse("2021-02-24"), idResume: Guid.Parse("64d37b62-4ba9-4f46-92e4-cd4874d6e34d"), idPackage: Guid.Parse("6394e288-4c8b-419d-bc71-2fbc4c6baa6d"), m1: "04:58", m2: "09:23", m3: "09:59", m4: "", observations: "Falta Injustificada - 00:37", effectiveMinutes: 265),
                    (date: DateTime.Parse("2021-02-25"), idResume: Guid.Parse("58553b5a-f17d-44be-a978-a18d7723d027"), idPackage: Guid.Parse("a2bfbd90-05c3-4886-8d5b-3d555c8562bf"), m1: "04:58", m2: "09:18", m3: "13:30", m4: "", observations: "Falta Injustificada - 00:42 | Falta Injustificada - 02:58", effectiveMinutes: 260),
                    (date: DateTime.Parse("2021-02-26"), idResume: Guid.Parse("188b562e-a932-47b2-97a6-0875945e0a72"), idPackage: Guid.Parse("5a7e6ebe-6060-4350-94bb-e9110f3fd4d8"), m1: "04:59", m2: "09:33", m3: "10:10", m4: "13:29", observations: "Falta Injustificada - 00:07", effectiveMinutes: 473),
                };

                // Unjustified-absence days for the second employee. Unlike the first employee's
                // table, some rows here have only one pair or three marks, so M3 and M4 are set
                // only when their text is present.
                foreach (var row in absenceDataEmployee2)
                {
                    // The date is kept in a local for the many date fields below.
                    var d = row.date;
                    // m3 and m4 are read out because they decide whether the optional marks are
                    // set further down.
                    var m3 = row.m3;
                    var m4 = row.m4;

                    // Same placeholder test as the first absence table: no resume id and no first
                    // mark.
                    if (row.idResume == Guid.Empty && string.IsNullOrEmpty(row.m1))
                    {
                        // Weekend placeholder for employee 1001.
                        employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                        {
                            WorkResume = new WorkResumeDto
                            {
                                IdWorkResume = Guid.Empty,
                                IdEmployee = idEmpExemple2,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                BackColor = "DarkGray",
                                TextColor = "Black",
                                IsNew = true,
                                ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                            },
                            HourPackageResume = new HourPackageResumeDto
                            {
                                IdEmployee = idEmpExemple2,
                                Date = d,
                                Day = d.Day,
                                Month = d.Month,
                                Year = d.Year,
                                Approved = true,
                                IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                                JustificationByEmployee = true,
                                IsNew = true,
                            },
                            Number = 1001,
                            Name = "Tiago Ramos",
                            DepartmentName = "Departamento Desenvolvimento Software",
                        });

                        // Continues so the weekend day gets no absence row as well.
                        continue;
                    }

                    // The DTO is built with only M1 and M2 so the optional marks can be added
                    // before it is wrapped. On the first row, the single pair 04:59–09:50 = 291
                    // minutes is stored. Its text lists two amounts joined by ' | ', 10 + 179 =
                    // 189, which equals 480 − 291.
                    var workResumeDto = new WorkResumeDto
                    {
                        IdWorkResume = row.idResume,
                        IdEmployee = idEmpExemple2,
                        Date = d,
                        Day = d.Day,
                        Month = d.Month,
                        Year = d.Year,
                        M1 = ParseTime(row.m1, d),
                        M2 = ParseTime(row.m2, d),
                        StartOfDay = d.Date,
                        EndOfDay = d.Date.AddDays(1).AddSeconds(-1),
                        MinWorkHours = SharedUtils.GetMinimunDate().AddHours(8),
                        EfectiveWorkHours = SharedUtils.GetMinimunDate().Add(TimeSpan.FromMinutes(row.effectiveMinutes)),
                        BackColor = "#FF0000",
                        TextColor = "#000000",
                        Observations = row.observations,
                        AbsenceDescription = row.observations,
                        IsNew = false,
                        ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                    };

                    // A third mark without a fourth, as on the twenty-fourth, sets M3 only. There
                    // 04:58–09:23 = 265 minutes, the stored value, so the lone third mark adds no
                    // time to it.
                    if (!string.IsNullOrEmpty(m3)) workResumeDto.M3 = ParseTime(m3, d);
                    // An empty m4 skips the assignment. M4 then keeps the DTO's initial value
                    // instead of the value ParseTime returns for empty text.
                    if (!string.IsNullOrEmpty(m4)) workResumeDto.M4 = ParseTime(m4, d);

                    // Wraps the prepared DTO. The package half is a saved record with Total 0, as
                    // on every absence row.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = workResumeDto,
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdHoursPackageResume = row.idPackage,
                            IdEmployee = idEmpExemple2,
                            Date = d,
                            Day = d.Day,
                            Month = d.Month,
                            Year = d.Year,
                            Total = 0,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = false,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // 2021-02-27 e 2021-02-28 
                for (int d = 27; d <= 28; d++)
                {
                    // Final weekend placeholders for the second employee, the last rows of the
                    // sample.
                    DateTime date = DateTime.Parse($"2021-02-{d:D2}");
                    // Same placeholder shape with the second employee's identity.
                    employeeTreatementListExemple.Add(new EmployeeTreatmentViewModel
                    {
                        WorkResume = new WorkResumeDto
                        {
                            IdWorkResume = Guid.Empty,
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            BackColor = "DarkGray",
                            TextColor = "Black",
                            IsNew = true,
                            ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                        },
                        HourPackageResume = new HourPackageResumeDto
                        {
                            IdEmployee = idEmpExemple2,
                            Date = date,
                            Day = date.Day,
                            Month = date.Month,
                            Year = date.Year,
                            Approved = true,
                            IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                            JustificationByEmployee = true,
                            IsNew = true,
                        },
                        Number = 1001,
                        Name = "Tiago Ramos",
                        DepartmentName = "Departamento Desenvolvimento Software",
                    });
                }

                // The merge runs on the finished sample before sorting, so whatever display fields
                // it fills are already in place when the sort reads Number.
                EmployeeInfoMerger.MergeEmployeeDisplayInfo(employeeTreatementListExemple, pLogic.EmployeeDetails.EmployeeList);

                // Returns a new sorted list. LINQ's OrderBy is stable, so rows with equal number
                // and date keep their insertion order. The local helpers below can still be called
                // from the code above, because C# local functions are visible throughout their
                // enclosing block.
                return employeeTreatementListExemple
                    .OrderBy(x => x.Number)
                    .ThenBy(x => x.Date)
                    .ToList();


                // Helpers
                DateTime ParseTime(string timeStr, DateTime baseDate)
                {
                    // Turns 'hh:mm' text into a DateTime on the given day; .Date drops any time of
                    // day on baseDate first. Empty text gives SharedUtils' minimum date, the same
                    // base the duration fields use. For example, '04:51' on a sample day returns
                    // that day at 04:51.
                    if (string.IsNullOrEmpty(timeStr)) return SharedUtils.GetMinimunDate();
                    // TimeSpan.TryParse reads '13:30' as 13 hours 30 minutes. Text with a day
                    // part, such as '1.02:00', would move the result into the following day.
                    if (TimeSpan.TryParse(timeStr, out var result)) return baseDate.Date.Add(result);
                    // Unparseable text falls back to the minimum date instead of throwing, the
                    // same result as empty text.
                    return SharedUtils.GetMinimunDate();
                }

                int ParseMinutesFromTime(string timeStr)
                {
                    // Converts 'hh:mm' text to whole minutes, for example '01:30' to 90 and
                    // '00:34' to 34. '00:00' and empty text return 0 before any parsing.
                    if (string.IsNullOrEmpty(timeStr) || timeStr == "00:00") return 0;
                    // The int cast truncates: '00:34:50' would give 34, not 35.
                    if (TimeSpan.TryParse(timeStr, out var result)) return (int)result.TotalMinutes;
                    // Unparseable text counts as zero minutes, so a bad extra value silently
                    // lowers the worked minutes to the bare 480.
                    return 0;
                }
            }
            else
            {
                // Database path: rows come from the data layer for the given ids and range. The
                // list it returns is changed in place below when filler days are added.
                employeeTreatementList =
                    pLogic.Database.GetWorkResumeEmployeeTreatmentViewModel(
                        idEmployeeList,
                        startDate,
                        endDate);
            }
            // With this parameter on, each requested employee known to the auxiliary tables gets
            // one row per calendar day of the range. Synthesized rows are added only where the
            // database returned none.
            if (pLogic.Parameters.ParametersDto.AllDaysInReports)
            {
                // Set of the (employee, calendar day) pairs already present. x.Date.Date drops the
                // time, so a stored row at 10:00 still matches the midnight key built below.
                var foundDays = new HashSet<(Guid idEmployee, DateTime date)>(employeeTreatementList.Select(x => (x.IdEmployee, x.Date.Date)));

                // Iterates the requested ids rather than the ids found in the results, so an
                // employee with no stored rows still gets a full run of filler days.
                foreach (var idEmployee in idEmployeeList)
                {
                    // Ids missing from the auxiliary employee table are skipped and get no filler
                    // rows; any database rows they have are kept.
                    var emp = pLogic.AuxiliarTables.Employees.FirstOrDefault(x => x.IdEmployees == idEmployee);
                    if (emp == null) continue;

                    // Per-employee parameters, fetched once per employee and used for the approval
                    // and justification flags of each filler row.
                    var empParamsDto = pLogic.Core.GetEmployeeParametersDto(emp);

                    // Steps one day at a time with both ends included, comparing full DateTime
                    // values. With startDate and endDate both at midnight three days apart, the
                    // loop runs four times. An endDate earlier than startDate gives no iterations.
                    for (var d = startDate; d <= endDate; d = d.AddDays(1))
                    {
                        // The key uses d.Date so it matches the time-stripped keys already in the
                        // set.
                        var key = (idEmployee: idEmployee, date: d.Date);

                        // Only days missing from the set get a filler row; days that already have
                        // database rows are left unchanged.
                        if (!foundDays.Contains(key))
                        {
                            // Filler row with no ids, marks or durations, and IsNew true on both
                            // halves. Package approval follows HoursPackageAutomaticallyApproved.
                            // JustificationByEmployee is the negation of
                            // HourPackageNeedEmployeeJustification, so an employee who has to
                            // justify gets false here.
                            var emptyItem = new EmployeeTreatmentViewModel
                            {
                                WorkResume = new WorkResumeDto
                                {
                                    IdEmployee = idEmployee,
                                    Date = d,
                                    Day = d.Day,
                                    Month = d.Month,
                                    Year = d.Year,
                                    ExtraHoursAproved = !pLogic.Parameters.ParametersDto.ApprovalExtraHoursRequired,
                                    IsNew = true
                                },
                                HourPackageResume = new HourPackageResumeDto
                                {
                                    IdEmployee = idEmployee,
                                    Date = d,
                                    Day = d.Day,
                                    Month = d.Month,
                                    Year = d.Year,
                                    Approved = empParamsDto.HoursPackageAutomaticallyApproved,
                                    IdTypeHourPackageReal = Oids.idTypeHoursPackageRealPackageHours,
                                    JustificationByEmployee = !empParamsDto.HourPackageNeedEmployeeJustification,
                                    IsNew = true
                                }
                            };

                            // Base text for every filler day; a holiday appends to it below. If
                            // the parameter is null, the += still works, because C# string
                            // concatenation treats null as empty; the result is then ' - ' plus
                            // the holiday label.
                            emptyItem.WorkResume.Observations = pLogic.Parameters.ParametersDto.DescriptionToAppearInDaysWithoutSchedule;

                            // Holidays are checked before weekends, so a holiday on a day
                            // Utils.IsWeekend also accepts takes the holiday colors and label.
                            if (pLogic.Core.VerifyHolidays(d, idEmployee))
                            {
                                // Holiday colors come from the parameters and replace any colors
                                // on the filler row.
                                emptyItem.WorkResume.BackColor = pLogic.Parameters.ParametersDto.HolidaysBackColor;
                                emptyItem.WorkResume.TextColor = pLogic.Parameters.ParametersDto.HolidaysTextColor;
                                // Appends ' - ' and the localized holiday label after the base
                                // description.
                                emptyItem.WorkResume.Observations += " - " + Resx.Holiday;
                            }
                            else if (Utils.IsWeekend(d))
                            {
                                // Weekend filler rows get only the weekend colors, and their text
                                // stays the base description. A filler day that is neither a
                                // holiday nor a weekend keeps BackColor and TextColor unset.
                                emptyItem.WorkResume.BackColor = pLogic.Parameters.ParametersDto.WeekendsBackColor;
                                emptyItem.WorkResume.TextColor = pLogic.Parameters.ParametersDto.WeekendsTextColor;
                            }

                            // The row is added unless both conditions hold: the current role's
                            // OnlyIsDataBool is true, and the parameter that limits such roles to
                            // days with errors is on. When both hold, the filler day is left out.
                            if (!pLogic.EmployeeDetails.Role.OnlyIsDataBool || !pLogic.Parameters.ParametersDto.OnlyShowToRolesOnlyIsDataDaysWithErrors)
                            {
                                // Appends to the database list itself, so filler rows and stored
                                // rows share one list until the sort below orders them.
                                employeeTreatementList.Add(emptyItem);
                            }
                            // The key is recorded even when the row was left out, so a duplicate
                            // id in idEmployeeList cannot add a second filler row for the same
                            // day.
                            foundDays.Add(key);
                        }
                    }
                }
            }

            // Same merge as on the demo path, now over database and filler rows together.
            EmployeeInfoMerger.MergeEmployeeDisplayInfo(employeeTreatementList, pLogic.EmployeeDetails.EmployeeList);

            // Final order is employee number, then date. Rows are not grouped by employee id, so
            // employees that share a Number are interleaved by date.
            return employeeTreatementList
                .OrderBy(x => x.Number)
                .ThenBy(x => x.Date)
                .ToList();
        }
    }
}
