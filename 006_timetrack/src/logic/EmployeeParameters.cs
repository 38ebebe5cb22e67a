using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using time.track.logic.Dtos;

namespace time.track.logic
{
    /// <summary>
    /// Reads and saves the settings of one employee (EmployeeParameterSettings). Each setting is
    /// one row of EmployeesParameters named like the property, its value kept as text: switches
    /// as 1 or 0, numbers as digits, the night period as "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public class EmployeeParameters
    {
        private static readonly PropertyInfo[] Settings = typeof(EmployeeParameterSettings)
            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.CanWrite)
            .ToArray();

        private readonly Logic _logic;

        public EmployeeParameters(Logic logic)
        {
            _logic = logic;
        }

        public EmployeeParameterSettings EmployeeParametersDto { get; private set; } = new EmployeeParameterSettings();

        /// <summary>
        /// Loads the employee's stored settings; a setting without a row keeps its default.
        /// </summary>
        public void GetEmployeeParameters(EmployeeDto employee)
        {
            var settings = new EmployeeParameterSettings();
            List<EmployeeParameterDto> rows = _logic.Database.GetEmployeeParameterListDto(employee.IdEmployees);
            foreach (PropertyInfo property in Settings)
            {
                EmployeeParameterDto row = rows.FirstOrDefault(r => string.Equals(r.Name, property.Name, StringComparison.OrdinalIgnoreCase));
                if (row != null)
                    property.SetValue(settings, FromText(row.Value, property.PropertyType, property.GetValue(settings)));
            }
            EmployeeParametersDto = settings;
        }

        public void LoadParameters(EmployeeParameterSettings employeeParameters)
        {
            EmployeeParametersDto = employeeParameters;
        }

        /// <summary>
        /// Writes every setting of EmployeeParametersDto for the employee.
        /// </summary>
        public void SaveEmployeeParameters(EmployeeDto employee)
        {
            var entries = Settings
                .Select(p => new KeyValuePair<string, string>(p.Name, ToText(p.GetValue(EmployeeParametersDto))))
                .ToList();
            _logic.Database.UpsertEmployeeParameters(employee.IdEmployees, entries);
        }

        private static object FromText(string text, Type type, object defaultValue)
        {
            if (type == typeof(bool))
                return SharedUtils.GetBool(text, (bool)defaultValue);
            if (type == typeof(int))
                return SharedUtils.GetInt(text, (int)defaultValue);
            if (type == typeof(DateTime))
                return SharedUtils.GetDateTime(text, (DateTime)defaultValue);
            return text ?? string.Empty;
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case bool b: return b ? "1" : "0";
                case int i: return i.ToString(CultureInfo.InvariantCulture);
                case DateTime d: return SharedUtils.DateTimeToString(d);
                default: return value?.ToString() ?? string.Empty;
            }
        }
    }
}
