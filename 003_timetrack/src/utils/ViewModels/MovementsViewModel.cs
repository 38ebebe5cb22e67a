/*
 * Wraps a MovementDto for a movements list. Reads and writes of employee, date, device, user,
 * movement type, direction and justification are forwarded directly to it. The employee display
 * fields required by IHasEmployeeDisplayInfo live on the view model itself.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    public class MovementsViewModel : IHasEmployeeDisplayInfo
    {
        /// <summary>
        /// Starts as null, so it must be set before any forwarding property is touched; otherwise
        /// those accessors throw NullReferenceException.
        /// </summary>
        public MovementDto Movement { get; set; }

        public Guid IdEmployee
        {
            get { return Movement.IdEmployee; }
            set { Movement.IdEmployee = value; }
        }
        public DateTime Date
        {
            get { return Movement.Date; }
            set { Movement.Date = value; }
        }
        /// <summary>
        /// Device and MovimentType are Guid identifiers passed through unchanged, not descriptive
        /// text.
        /// </summary>
        public Guid Device
        {
            get { return Movement.Device; }
            set { Movement.Device = value; }
        }
        public Guid IdUser
        {
            get { return Movement.IdUser; }
            set { Movement.IdUser = value; }
        }
        public Guid MovimentType
        {
            get { return Movement.MovimentType; }
            set { Movement.MovimentType = value; }
        }
        public Guid IdMovimentsDirection
        {
            get { return Movement.IdMovimentsDirection; }
            set { Movement.IdMovimentsDirection = value; }
        }
        public String Justification
        {
            get { return Movement.Justification; }
            set { Movement.Justification = value; }
        }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;


    }


}
