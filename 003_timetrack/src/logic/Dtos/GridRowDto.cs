using System;
using System.Collections.Generic;
using System.Linq;

namespace time.track.logic.Dtos
{
    /// <summary>
    /// One row of the assignment grids, which list employees, groups or visitors alike. Id is the
    /// grid key: the employee, group or visitor id.
    /// </summary>
    public class GridRowDto
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Groups have no number and get 0.
        /// </summary>
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;

        public static List<GridRowDto> MapEmployeesAggregate(IEnumerable<EmployeeAggregateDto> employees)
        {
            return employees.Select(x => new GridRowDto { Id = x.IdEmployees, Number = x.Number, Name = x.Name }).ToList();
        }

        public static List<GridRowDto> MapGroups(IEnumerable<GroupDto> groups)
        {
            return groups.Select(x => new GridRowDto { Id = x.IdGroups, Number = 0, Name = x.Name }).ToList();
        }

        public static List<GridRowDto> MapVisitors(IEnumerable<VisitorDto> visitors)
        {
            return visitors.Select(x => new GridRowDto { Id = x.IdVisitors, Number = x.Number, Name = x.Name }).ToList();
        }
    }
}
