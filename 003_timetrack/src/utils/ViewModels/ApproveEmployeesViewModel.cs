/*
 * Exposes an EmployeeDto for approval screens. Directory name, approval type, id, number and name
 * are forwarded to it; photo and department are kept locally.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    public class ApproveEmployeesViewModel : IHasEmployeeDisplayInfo
    {
        public string ActiveDirName
        {
            get { return Employee.ActiveDirName; }
            set { Employee.ActiveDirName = value; }
        }
        public int TypeOfApproval
        {
            get { return Employee.TypeOfApproval; }
            set { Employee.TypeOfApproval = value; }
        }
        public Guid IdEmployee
        {
            get { return Employee.IdEmployees; }
            set { Employee.IdEmployees = value; }
        }
        public int Number
        {
            get { return Employee.Number; }
            set { Employee.Number = value; }
        }
        public string Name
        {
            get { return Employee.Name; }
            set { Employee.Name = value; }
        }
        /// <summary>
        /// Initialized to a new EmployeeDto so the forwarding properties above work right away.
        /// Replacing it changes what all of them read and write.
        /// </summary>
        public EmployeeDto Employee { get; set; } = new EmployeeDto();
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }

        
}
