/*
 * Turns one day's WorkResumeDto, plus an optional HourPackageResumeDto, into editable text for an
 * employee daily-record grid. The ten punch times M1 to M10 appear as five entry/exit pairs, and
 * computed hour totals are formatted as abbreviated hour strings. Edited hour text is parsed back
 * into DateTime values offset from SharedUtils.GetMinimunDate, and package balances are parsed as
 * signed minutes. Members that touch the package resume tolerate it being null, but WorkResume
 * must be assigned before any other member is used.
 */
using System;
using time.track.logic.Dtos;

namespace time.track.utils.ViewModels
{
    public class EmployeeTreatmentViewModel : IHasEmployeeDisplayInfo
    {
        public WorkResumeDto WorkResume { get; set; }


        public Guid IdWorkResume
        {
            get { return WorkResume.IdWorkResume; }
            set { WorkResume.IdWorkResume = value; }
        }
        public Guid IdEmployee
        {
            get { return WorkResume.IdEmployee; }
            set { WorkResume.IdEmployee = value; }
        }
        /// <summary>
        /// Reading gives null when no package resume is attached, and writing is then ignored. A
        /// null value written to an attached resume is stored as Guid.Empty.
        /// </summary>
        public Guid? IdHoursPackageResume
        {
            get { return HourPackageResume?.IdHoursPackageResume; }
            set { if (HourPackageResume != null) HourPackageResume.IdHoursPackageResume = value ?? Guid.Empty; }
        }
        public DateTime Date
        {
            get { return WorkResume.Date; }
            set { WorkResume.Date = value; }
        }
        public String MovEntry1 
        {
            get
            {
                // A punch dated 2007 or earlier counts as unset and is shown as an empty cell; any
                // later value is formatted as an abbreviated hour.
                if (WorkResume.M1.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M1);
            }
            // The setter is empty, so edits bound to a punch time are discarded; the same holds
            // for all ten punch properties.
            set
            {
            }
        }
        /// <summary>
        /// Uses the same 2007 cut-off, applied to M2. M3 through M10 map in order onto the
        /// remaining entry/exit pairs.
        /// </summary>
        public String MovExit1
        {
            get
            {
                if (WorkResume.M2.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M2);
            }
            set
            {
            }
        }
        public String MovEntry2 
        {
            get
            {
                if (WorkResume.M3.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M3);
            }
            set
            {
            }
        }
        public String MovExit2 
        {
            get
            {
                if (WorkResume.M4.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M4);
            }
            set
            {
            }
        }
        public String MovEntry3
        {
            get
            {
                if (WorkResume.M5.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M5);
            }
            set
            {
            }
        }
        public String MovExit3 
        {
            get
            {
                if (WorkResume.M6.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M6);
            }
            set
            {
            }
        }
        public String MovEntry4 
        {
            get
            {
                if (WorkResume.M7.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M7);
            }
            set
            {
            }
        }
        public String MovExit4 
        {
            get
            {
                if (WorkResume.M8.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M8);
            }
            set
            {
            }
        }
        public String MovEntry5 
        {
            get
            {
                if (WorkResume.M9.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M9);
            }
            set
            {
            }
        }
        public String MovExit5 
        {
            get
            {
                if (WorkResume.M10.Year <= 2007)
                    return string.Empty;

                return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.M10);
            }
            set
            {
            }
        }
        /// <summary>
        /// Computed totals are shown only for records that are not new; a new record yields empty
        /// text for each of these hour fields.
        /// </summary>
        public String ExpectedHours 
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.MinWorkHours); else return string.Empty; }
        }
        public String EfectiveWorkHours 
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.EfectiveWorkHours); else return string.Empty; }
        }
        public String FullEfectiveWorkHours 
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.FullEfectiveWorkHours); else return string.Empty; }
        }
        public bool EfectiveWorkHoursManual
        {
            get { return WorkResume.EfectiveWorkHoursManual; }
            set { WorkResume.EfectiveWorkHoursManual = value; }
        }
        public String EfectiveWorkHoursManualValue
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.EfectiveWorkHoursManualValue); else return string.Empty; }
            set
            {
                // Empty input or "00:00" resets the stored value to the minimum date without
                // parsing. Other text is parsed into a TimeSpan and added to that date, so "01:30"
                // gives the minimum date plus 1 h 30 min. The EfectiveWorkHoursManual flag is left
                // untouched here.
                if (string.IsNullOrEmpty(value) || value == "00:00")
                {
                    WorkResume.EfectiveWorkHoursManualValue = time.track.logic.utils.SharedUtils.GetMinimunDate();
                    return;
                }
                var timeSpan = time.track.logic.utils.SharedUtils.GetTimeSpanFromString(value);
                WorkResume.EfectiveWorkHoursManualValue = time.track.logic.utils.SharedUtils.GetMinimunDate().Add(timeSpan);
            }
        }
        public String LateTime 
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.LateTime); else return string.Empty; }
        }
        public String ExtraHoursOriginalValue 
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.ExtraHoursOriginalValue); else return string.Empty; }
        }
        public String ExtraHoursManualValue
        {
            get { if (!WorkResume.IsNew) return time.track.logic.utils.SharedUtils.DateTimeToStringOnlyHourAbbreviated(WorkResume.ExtraHoursManualValue); else return string.Empty; }
            set
            {
                // Unlike the effective-hours setter, this one also switches ExtraHoursManual: off
                // for empty or "00:00", on for any other value.
                if (string.IsNullOrEmpty(value) || value == "00:00") 
                {
                    WorkResume.ExtraHoursManual = false;
                    WorkResume.ExtraHoursManualValue = time.track.logic.utils.SharedUtils.GetMinimunDate();
                    return;
                }
              
                WorkResume.ExtraHoursManual = true;
                var timeSpan = time.track.logic.utils.SharedUtils.GetTimeSpanFromString(value);
                WorkResume.ExtraHoursManualValue = time.track.logic.utils.SharedUtils.GetMinimunDate().Add(timeSpan);
            }
        }
        public String PackageHoursBalanceDayOriginal 
        {
            // Package totals are in minutes. A missing resume shows as 0, and the value is
            // truncated to int before formatting.
            get { return time.track.logic.utils.SharedUtils.MinutesToHourFormat((int)(HourPackageResume?.Total ?? 0)); }
        }
        public String PackageHoursBalanceDayManual
        {
            get { return time.track.logic.utils.SharedUtils.MinutesToHourFormat((int)(HourPackageResume?.TotalManual ?? 0)); }
            set 
            { 
                // Edits are dropped when no package resume is attached.
                if (HourPackageResume != null)
                {
                    // Empty text or a zero value, including "-00:00", clears the manual override,
                    // zeroes it and unlocks the resume.
                    if (string.IsNullOrEmpty(value) || value == "00:00" || value == "-00:00") 
                    {
                        HourPackageResume.Manual = false;
                        HourPackageResume.TotalManual = 0;
                        HourPackageResume.Locked = false;
                        return;
                    }

                    // Parses "h:mm" by stripping minus signs from both parts, then negates the
                    // result if any minus was present. For example, "-01:30" gives 1*60+30 = 90,
                    // then -90. Input without a colon makes parts[1] throw.
                    var parts = value.Split(':');
                    int nMinutes = Convert.ToInt32(parts[0].Replace("-", "")) * 60 + Convert.ToInt32(parts[1].Replace("-", ""));
                    if (value.Contains("-"))
                        nMinutes = nMinutes * -1;

                    // A non-zero manual total sets Manual and Locked together, the counterpart of
                    // the reset branch above.
                    HourPackageResume.Manual = true;
                    HourPackageResume.TotalManual = nMinutes;
                    HourPackageResume.Locked = true;
                }
            }
        }
        public String AbsenceInfo 
        {
            // New records show no absence description.
            get { if (!WorkResume.IsNew) return WorkResume.AbsenceDescription; else return string.Empty;; }
            
        }
        public String Observations
        {
            get { if (!WorkResume.IsNew) return WorkResume.Observations; else return string.Empty; }
            // Reads are empty for new records, but writes always apply, with null stored as an
            // empty string.
            set { WorkResume.Observations = (value ?? string.Empty); }
        }
        public bool Closed
        {
            get { return WorkResume.Closed; }
            set { WorkResume.Closed = value; }
        }
        public bool ClosedToEmployees
        {
            get { return WorkResume.ClosedToEmployees; }
            set { WorkResume.ClosedToEmployees = value; }
        }
        public bool ExtraHoursAproved
        {
            get { return WorkResume.ExtraHoursAproved; }
            set { WorkResume.ExtraHoursAproved = value; }
        }
        public bool HourPackageApproved
        {
            // Reads false and ignores writes when no package resume is attached.
            get { return HourPackageResume?.Approved ?? false; }
            set { if (HourPackageResume != null) HourPackageResume.Approved = value; }
        }

        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
        /// <summary>
        /// Optional and may stay null; every member that uses it checks for null first.
        /// </summary>
        public HourPackageResumeDto HourPackageResume { get; set; }
    }
}
