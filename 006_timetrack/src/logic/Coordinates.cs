namespace time.track.logic
{
    /// <summary>
    /// One point of a zone shape, as stored: "latitude,longitude".
    /// </summary>
    public class Coordinates
    {
        public string coordinates { get; set; }
    }
}
