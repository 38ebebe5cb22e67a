using System;
using System.Collections.Generic;

namespace time.track.utils.Dtos.Helpers
{
    /// <summary>
    /// Device types whose devices are processed: the terminal types whose events the movement
    /// classification reads (the same ids it lists).
    /// </summary>
    public static class ValidDeviceTypes
    {
        public static readonly List<Guid> ValidTypes = new List<Guid>
        {
            Guid.Parse("784a4bb1-4c4b-43e6-8207-e575c8643e46"),
            Guid.Parse("f34daccb-5441-495d-a9e5-67ad7234d0d5"),
            Guid.Parse("c0598826-2bcd-49a3-84e3-e143a55d1c3b"),
            Guid.Parse("4691422f-76b5-423b-a221-bfbc28aa8830"),
            Guid.Parse("0e0d5693-15e4-41fe-8d58-5fce70077ef5"),
            Guid.Parse("8ee29a9c-3c15-434b-a35b-41405b338530"),
            Guid.Parse("fd056a54-eed3-4ea0-97b9-da7e9734b6c9"),
            Guid.Parse("8413ca58-45f0-411b-b85b-19c57ab09faf"),
            Guid.Parse("ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a"),
            Guid.Parse("4ce6cb71-bf6e-4301-b08b-95d424592084"),
            Guid.Parse("6e18502a-e9b0-4f3d-b271-7c69b9cac668")
        };
    }
}
