/*
 * Event data for a box position report: box ID and serial number, latitude and longitude, an
 * integer radius and a text address. All are set by the constructor but stay writable afterwards.
 */
using System;

namespace FBoxClientDriver.SignalREventArgs
{
    public class BoxLocationEventArgs : EventArgs
    {
        public BoxLocationEventArgs(long boxId, string boxNo, double latitude, double longitude, int radius, string address)
        {
            BoxId = boxId;
            BoxNo = boxNo;
            Latitude = latitude;
            Longitude = longitude;
            Radius = radius;
            Address = address;
        }

        public long BoxId { get; set; }
        public string BoxNo { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Radius { get; set; }
        public string Address { get; set; }
    }
}
