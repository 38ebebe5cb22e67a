/*
 * Joins one movement with its employee, device and movement type records.
 */
namespace time.track.logic.Dtos {
    public class MovementAggregateDto {
        public EmployeeDto Employee { get; set; }
        public MovementDto Movement { get; set; }
        public DeviceDto Device { get; set; }
        public MovimentTypeDto MovimentType { get; set; }
    }
}
