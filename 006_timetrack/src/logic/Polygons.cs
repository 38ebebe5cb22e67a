using System;
using System.Collections.Generic;

namespace time.track.logic
{
    /// <summary>
    /// One shape of a zone as the zone search builds it from the geofence rows: a circle (type
    /// "circle", centre in the first coordinate, radius in metres) or a polygon (its points in
    /// order).
    /// </summary>
    public class Polygons
    {
        public Guid idPolygons { get; set; }

        public Guid idZones { get; set; }

        public string type { get; set; }

        public List<Coordinates> coordinates { get; set; }

        public string radius { get; set; }
    }
}
