/*
 * Flat report row pairing one employee with a related employee over a span from StartDate to an
 * optional EndDate, labelled by a Type string.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class EmployeeChangeHistory {
        public int Number { get; set; }
        public string? Name { get; set; }
        public string? Department { get; set; }
        public int RelatedNumber { get; set; }
        public string? RelatedName { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public string Type { get; set; }
    }
}
