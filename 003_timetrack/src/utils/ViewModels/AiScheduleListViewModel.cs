/*
 * Wraps an AiScheduleDto for a list row. Reads and writes of identity, employee, schedule, date
 * and the manual flag pass straight through to that DTO. Number, name, photo and department are
 * stored on the view model itself to satisfy IHasEmployeeDisplayInfo.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    public class AiScheduleListViewModel : IHasEmployeeDisplayInfo
    {
        /// <summary>
        /// Starts as null, so it must be assigned before any forwarding property is read or
        /// written; otherwise those accessors throw NullReferenceException.
        /// </summary>
        public AiScheduleDto AiSchedule { get; set; }

        public Guid Id
        {
            get { return AiSchedule.Id; }
            set { AiSchedule.Id = value; }
        }
        public Guid IdEmployee
        {
            get { return AiSchedule.IdEmployee; }
            set { AiSchedule.IdEmployee = value; }
        }
        public Guid IdSchedule
        {
            get { return AiSchedule.IdSchedule; }
            set { AiSchedule.IdSchedule = value; }
        }
        public DateTime Date
        {
            get { return AiSchedule.Date; }
            set { AiSchedule.Date = value; }
        }
        public bool IsManual
        {
            get { return AiSchedule.IsManual; }
            set { AiSchedule.IsManual = value; }
        }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }


}
