namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Location of one box as GetBoxLocations returns it.
    /// </summary>
    public class BoxLocation
    {
        public long BoxId { get; set; }

        public string BoxNo { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int Radius { get; set; }

        public string Address { get; set; }
    }
}
