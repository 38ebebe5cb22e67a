/*
 * Presents an hour-package summary as a list row: the wrapped properties read and write the DTO
 * directly, while the four display columns live only on the row, for EmployeeInfoMerger to fill
 * from the employee whose id IdEmployee returns.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// Wraps an HourPackageResumeDto for the hour-package lists; HourPackageResume must be set
    /// before any wrapped property is used. The pages change and save the wrapped object itself.
    /// </summary>
    public class PackageHoursViewModel : IHasEmployeeDisplayInfo
    {
        public HourPackageResumeDto HourPackageResume { get; set; }

        public Guid IdHoursPackageResume
        {
            get { return HourPackageResume.IdHoursPackageResume; }
            set { HourPackageResume.IdHoursPackageResume = value; }
        }
        /// <summary>
        /// EmployeeInfoMerger looks this property up by name to match rows to employees, so
        /// renaming it leaves the display columns empty.
        /// </summary>
        public Guid IdEmployee
        {
            get { return HourPackageResume.IdEmployee; }
            set { HourPackageResume.IdEmployee = value; }
        }
        public DateTime Date
        {
            get { return HourPackageResume.Date; }
            set { HourPackageResume.Date = value; }
        }
        public bool Approved
        {
            get { return HourPackageResume.Approved; }
            set { HourPackageResume.Approved = value; }
        }
        public string NotesByEmployee
        {
            get { return HourPackageResume.NotesByEmployee; }
            set { HourPackageResume.NotesByEmployee = value; }
        }
        /// <summary>
        /// These need public setters, because the merger finds them by name and skips any that are
        /// read-only.
        /// </summary>
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }
}
