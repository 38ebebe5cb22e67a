/*
 * Each overload turns a DTO list into a new list of rows with the same length and order, one row
 * per DTO. Each row holds the DTO object itself, so edits made through a row reach that DTO. An
 * empty list gives an empty list, and a null list makes Select throw ArgumentNullException.
 */
using System.Collections.Generic;
using System.Linq;
using time.track.logic.Dtos;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// Wraps DTO lists in the list rows the pages show; the employee display columns are
    /// filled afterwards by EmployeeInfoMerger.
    /// </summary>
    public static class ViewModelFactory
    {
        public static List<MovementsViewModel> CreateMany(List<MovementDto> movements)
        {
            return movements.Select(x => new MovementsViewModel { Movement = x }).ToList();
        }

        public static List<MaterialRequestViewModel> CreateMany(List<MaterialRequestDto> materialRequests)
        {
            return materialRequests.Select(x => new MaterialRequestViewModel { MaterialRequest = x }).ToList();
        }

        /// <summary>
        /// The row only stores the UserWithRoleDto and does not check whether its User and Role are
        /// present. A missing one shows up on the first wrapped property read.
        /// </summary>
        public static List<UserListViewModel> CreateMany(List<UserWithRoleDto> users)
        {
            return users.Select(x => new UserListViewModel { UserWithRole = x }).ToList();
        }

        public static List<AiScheduleListViewModel> CreateMany(List<AiScheduleDto> aiSchedules)
        {
            return aiSchedules.Select(x => new AiScheduleListViewModel { AiSchedule = x }).ToList();
        }

        public static List<PackageHoursViewModel> CreateMany(List<HourPackageResumeDto> hourPackageResumes)
        {
            return hourPackageResumes.Select(x => new PackageHoursViewModel { HourPackageResume = x }).ToList();
        }

        public static List<PackageHourAvailableViewModel> CreateMany(List<HourPackageDto> hourPackages)
        {
            return hourPackages.Select(x => new PackageHourAvailableViewModel { HourPackage = x }).ToList();
        }
    }
}
