using System;

namespace time.track.utils.ReportViewModel
{
    /// <summary>
    /// One employee and one notice document: whether and when it was downloaded and read. Notices
    /// without documents have an empty DocumentName and no download date.
    /// </summary>
    public class WarningDocumentEmployeeReportViewModel
    {
        public Guid IdEmployee { get; set; }
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public string DocumentName { get; set; } = string.Empty;
        public bool Download { get; set; }
        public DateTime? DateDownload { get; set; }
        public bool Readed { get; set; }
        public DateTime DateReaded { get; set; }
    }
}
