/*
 * Presents one changed employee value for approval by reading through an EmployeeDataChangedDto.
 * It starts as a fresh instance, so the forwarding members work before any assignment.
 */
using System;
using time.track.logic.Dtos;

namespace time.track.utils.ViewModels
{
    public class ApproveEmployeesDataChangedViewModel : IHasEmployeeDisplayInfo
    {
        public EmployeeDataChangedDto EmployeeDataChanged { get; set; } = new EmployeeDataChangedDto();

        public Guid IdEmployeesDataChanged { get { return EmployeeDataChanged.IdEmployeesDataChanged; } }
        /// <summary>
        /// Exposes the DTO's Name as NameType so it does not clash with this class's own Name,
        /// which holds the employee display name.
        /// </summary>
        public String NameType { get { return EmployeeDataChanged.Name; } }
        public String OldValue { get { return EmployeeDataChanged.OldValue; } }
        public String Value { get { return EmployeeDataChanged.Value; } }
        /// <summary>
        /// Only IdEmployee among the forwarded members is writable; it maps to the DTO's
        /// IdEmployees.
        /// </summary>
        public Guid IdEmployee
        {
            get { return EmployeeDataChanged.IdEmployees; }
            set { EmployeeDataChanged.IdEmployees = value; }
        }

        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }
}
