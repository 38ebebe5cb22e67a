using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    /// <summary>
    /// Fills the employee display columns of list rows (Number, Name, PhotoUrl,
    /// DepartmentName) from the loaded employees, matched by the row's IdEmployee. The rows
    /// declare these as plain properties (IHasEmployeeDisplayInfo has no members), so they are
    /// found by name; read-only ones are left as they are.
    /// </summary>
    public static class EmployeeInfoMerger
    {
        public static void MergeEmployeeDisplayInfo<T>(this List<T> rows, List<EmployeeAggregateDto> employees) where T : IHasEmployeeDisplayInfo
        {
            if (rows == null || employees == null)
                return;

            PropertyInfo idProperty = typeof(T).GetProperty("IdEmployee");
            if (idProperty == null)
                return;
            PropertyInfo number = Writable<T>("Number");
            PropertyInfo name = Writable<T>("Name");
            PropertyInfo photoUrl = Writable<T>("PhotoUrl");
            PropertyInfo departmentName = Writable<T>("DepartmentName");

            // The first employee with an id wins if the list repeats one.
            Dictionary<Guid, EmployeeAggregateDto> byId = employees
                .Where(e => e?.Employee != null)
                .GroupBy(e => e.IdEmployees)
                .ToDictionary(g => g.Key, g => g.First());

            foreach (T row in rows)
            {
                if (row == null || !(idProperty.GetValue(row) is Guid id) || !byId.TryGetValue(id, out EmployeeAggregateDto employee))
                    continue;

                number?.SetValue(row, employee.Number);
                name?.SetValue(row, employee.Name);
                photoUrl?.SetValue(row, employee.PhotoUrl);
                departmentName?.SetValue(row, employee.Department?.Name ?? string.Empty);
            }
        }

        private static PropertyInfo Writable<T>(string name)
        {
            PropertyInfo property = typeof(T).GetProperty(name);
            return property != null && property.CanWrite ? property : null;
        }
    }
}
