using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One change of an employee's data, as read from EmployeesDataChanged. ValueText, OldValueText
    /// and NameType are not read from the database; the report fills them for display.
    /// </summary>
    public class EmployeesDataChangedHistoricReportViewModel
    {
        public Guid IdEmployeesDataChanged { get; set; }
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string NameField { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public string OldValue { get; set; } = string.Empty;
        public bool Approved { get; set; }
        public DateTime Date { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string ValueText { get; set; } = string.Empty;
        public string OldValueText { get; set; } = string.Empty;
        public string NameType { get; set; } = string.Empty;
    }
}
