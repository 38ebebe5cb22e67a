/*
 * Audit entry for one action on one table record: who did it, from which app, IP, browser and
 * device, and when, plus a list of field changes. ChangesSummary turns those changes into one line
 * of text, in a form chosen by Action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace time.track.logic.Dtos {
    public class AuditReport {
        public string Action { get; set; }
        public string User { get; set; }
        public string App { get; set; }
        public string IpAddress { get; set; }
        public string Browser { get; set; }
        public string Device { get; set; }
        public DateTime Date { get; set; }
        public string Table { get; set; }
        public Guid RecordId { get; set; }

        public string ChangesSummary {
            get {
                if (Changes == null || !Changes.Any() ) return string.Empty;

                // The match is exact and case-sensitive, so "update" or a null Action falls to
                // default and yields an empty string. For Update, a change of Hours from 8 to 6
                // reads "Hours: 8 -> 6", and entries are joined by "; ".
                switch (Action) {
                    case "Insert":
                        return string.Join("; ", Changes.Select(c => $"{c.FieldName}: {c.NewValue}"));
                    case "Update":
                        return string.Join("; ", Changes.Select(c => $"{c.FieldName}: {c.OldValue} -> {c.NewValue}"));
                    case "Delete":
                        return string.Join("; ", Changes.Select(c => $"{c.FieldName}: {c.OldValue}"));
                    default:
                        return string.Empty;
                }
            }
        }
        public List<AuditReportItem> Changes { get; set; } = new List<AuditReportItem>();

    }

    public class AuditReportItem {
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }

}
