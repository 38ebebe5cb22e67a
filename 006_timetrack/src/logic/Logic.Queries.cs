using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using time.track.logic.Dtos;
using time.track.logic.Resources.Localization;
using static time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Logic
    {
        /// <summary>
        /// Doors an access controller can have; door n is bit n-1 of the door masks.
        /// </summary>
        private const int MaxDoorsInbio = 4;

        private LogPortal logPortal;

        public LogPortal LogPortal => logPortal ?? (logPortal = new LogPortal(this));

        /// <summary>
        /// True when the logged-in user's role has the function. False when no details are loaded.
        /// </summary>
        public bool FunctionExists(Guid idFunctions)
        {
            return EmployeeDetails?.FunctionList?.Any(x => x.IdFunctions == idFunctions) ?? false;
        }

        /// <summary>
        /// Same as the Guid form; text that is not a Guid gives false.
        /// </summary>
        public bool FunctionExists(string idFunctions)
        {
            return Guid.TryParse(idFunctions, out Guid id) && FunctionExists(id);
        }

        /// <summary>
        /// True when a holiday falls on the date: one of that year, or a fixed one repeated every
        /// year on that day and month.
        /// </summary>
        public bool IsHoliday(int day, int month, int year)
        {
            return AuxiliarTables?.Holidays?.Any(x => x.Day == day && x.Month == month && (x.Year == year || x.Fixed)) ?? false;
        }

        /// <summary>
        /// The device picker entries: for each enabled device the user may see (the system device
        /// aside), one entry per named door ("device - door", Id "idDevices_door"), or one entry
        /// for the whole device (Door 0, Id the device id) when it has no named door.
        /// </summary>
        public List<DeviceWithInbioDto> GetDeviceWithInbioDtos()
        {
            var list = new List<DeviceWithInbioDto>();

            foreach (DeviceDto device in EmployeeDetails?.DeviceEnabledWithoutSystemList ?? new List<DeviceDto>())
            {
                bool hasDoors = false;
                for (int door = 1; door <= MaxDoorsInbio; door++)
                {
                    DataTable dtDoor = DbMethods.GetInbioDoorName(device.IdDevices.ToString(), door);
                    if (dtDoor == null || dtDoor.Rows.Count == 0)
                        continue;

                    hasDoors = true;
                    list.Add(new DeviceWithInbioDto
                    {
                        Id = $"{device.IdDevices}_{door}",
                        IdDevices = device.IdDevices,
                        Name = device.Name + " - " + dtDoor.Rows[0]["doorName"],
                        Door = door
                    });
                }

                if (!hasDoors)
                {
                    list.Add(new DeviceWithInbioDto
                    {
                        Id = device.IdDevices.ToString(),
                        IdDevices = device.IdDevices,
                        Name = device.Name,
                        Door = 0
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Copies of the alert types with the name in the current language: the text whose resource
        /// key is the type id, or the stored name when there is none. The given list is not changed.
        /// </summary>
        public List<AlertsTypeDto> GetTranslatedAlertsTypeComboSource(List<AlertsTypeDto> alertsTypes)
        {
            return (alertsTypes ?? new List<AlertsTypeDto>())
                .Select(x =>
                {
                    string translated = Resx.ResourceManager.GetString(x.IdAlertsType.ToString(), Resx.Culture);
                    return new AlertsTypeDto
                    {
                        IdAlertsType = x.IdAlertsType,
                        Name = string.IsNullOrEmpty(translated) ? x.Name : translated,
                        CreatedAt = x.CreatedAt,
                        UpdatedAt = x.UpdatedAt,
                        DeletedAt = x.DeletedAt
                    };
                })
                .ToList();
        }

        /// <summary>
        /// Writes the exception to the application log, with the client (in the cloud), the message
        /// and the method it came from.
        /// </summary>
        public void LogExceptions(string message, Exception exception, string methodName)
        {
            Log.Error($"{(UseCloud ? ClientId + " " : "")}{methodName}: {message}", exception);
        }
    }
}
