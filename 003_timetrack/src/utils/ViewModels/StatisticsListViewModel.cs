/*
 * Holds only the employee id and the display fields required by IHasEmployeeDisplayInfo, with
 * strings defaulting to empty, for a statistics list row.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    public class StatisticsListViewModel : IHasEmployeeDisplayInfo
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }


}
