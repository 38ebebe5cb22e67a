/*
 * Pairs a schedule with its list of breaks; neither member has a default.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos {
    public class ScheduleWithBreaksDto {

        public ScheduleDto Schedule { get;set; }
        public List<BreakDto> ListBreaks { get; set; }
    }
}
