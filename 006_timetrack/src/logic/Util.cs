namespace time.track.logic
{
    /// <summary>
    /// Movement types as the movement classification compares them: the ids as they come back
    /// in the "movimentType" column (lower-case text).
    /// </summary>
    public static class Util
    {
        // Entry to work.
        public const string constMovementTypeScheduleIN = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";

        // Exit from work.
        public const string constMovementTypeScheduleOUT = "15fdeb65-f005-4af2-bce3-b65007b2044a";

        // Entry after a break.
        public const string constMovementTypeBreakIN = "e1129b5a-e175-4e50-8a4c-01a4f89d5a53";

        // Exit for a break.
        public const string constMovementTypeBreakOUT = "0570cc01-35b1-4060-a64b-dc047fcb5276";

        // Entry into extra hours.
        public const string constMovementTypeExtraHoursIN = "efbee471-0088-4938-b963-2d3ef7b63a55";

        // Exit from extra hours.
        public const string constMovementTypeExtraHoursMovementtTypeScheduleOUT = "537680e4-965b-4464-a75d-9571fca36bb5";
    }
}
