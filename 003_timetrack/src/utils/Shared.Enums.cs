namespace time.track.utils
{
    public partial class Shared
    {
        public static class Enums
        {
            /// <summary>
            /// Values of the list selector on the statistics page.
            /// </summary>
            public enum EnumStatisticsList
            {
                InCompany,
                LateArrivals,
                ImperfectDays,
                Onbreak,
                Vacation,
                Absences,
                ExtraHours,
                Others
            }

            /// <summary>
            /// Arrow shown for a people count row; 0 (no member) when entries and exits are
            /// equal.
            /// </summary>
            public enum EnumMovementTypeImg
            {
                Entry = 1,
                Exit = 2
            }
        }
    }
}
