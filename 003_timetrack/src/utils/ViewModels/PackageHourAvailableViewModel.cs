/*
 * Wraps an HourPackageDto for listing available package hours, forwarding its identity, employee,
 * date and balance. It also adds a read-only signed hours-and-minutes rendering of the balance.
 */
using System;
using time.track.logic.Dtos;
using time.track.logic.utils;

namespace time.track.utils.ViewModels
{
    public class PackageHourAvailableViewModel : IHasEmployeeDisplayInfo
    {
        public HourPackageDto HourPackage { get; set; }

        public Guid IdEmployee
        {
            get { return HourPackage.IdEmployee; }
            set { HourPackage.IdEmployee = value; }
        }
        public Guid IdHoursPackage
        {
            get { return HourPackage.IdHoursPackage; }
            set { HourPackage.IdHoursPackage = value; }
        }

        public DateTime Date
        {
            get { return HourPackage.Date; }
            set { HourPackage.Date = value; }
        }
        public float Balance
        {
            get { return HourPackage.Balance; }
            set { HourPackage.Balance = value; }
        }
        public string BalanceHoursFormat
        {
            get
            {
                // Balance is treated as minutes, and the cast truncates toward zero, so 90.9
                // becomes 90.
                int totalMinutes = (int)this.Balance;
                // The sign is taken separately and the magnitude is split into hours and minutes,
                // so -135 gives "-02:15". Hours above 99 print with more than two digits.
                string sign = totalMinutes < 0 ? "-" : "";
                int absMinutes = Math.Abs(totalMinutes);

                int hours = absMinutes / 60;
                int minutes = absMinutes % 60;

                return $"{sign}{hours:D2}:{minutes:D2}";                
            }
        }

        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string PhotoUrl { get; set; } = string.Empty;
        public string DepartmentName { get; set; } = string.Empty;
    }

}
