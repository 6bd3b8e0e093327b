// Stand-in for the phone's GPS device library (Microsoft.WindowsMobile.Samples.Location), which
// runs only on Windows Mobile. Once opened, the device reports a fix every second at the position
// of the program's appSettings GpsLatitude and GpsLongitude; while those are empty it reports fixes
// without a valid position, as a device still searching for satellites does.
using System;
using System.Configuration;
using System.Globalization;
using System.Threading;

namespace Microsoft.WindowsMobile.Samples.Location
{
    public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);
    public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

    public class Gps
    {
        /// <summary>The position the device reports, as text; null or empty means no fix yet.</summary>
        public static string Latitude = ConfigurationManager.AppSettings["GpsLatitude"];
        public static string Longitude = ConfigurationManager.AppSettings["GpsLongitude"];

        Timer timer;

        public event LocationChangedEventHandler LocationChanged;
        public event DeviceStateChangedEventHandler DeviceStateChanged;

        public bool Opened { get; private set; }

        public void Open()
        {
            Opened = true;
            if (DeviceStateChanged != null)
                DeviceStateChanged(this, new DeviceStateChangedEventArgs(new GpsDeviceState()));
            timer = new Timer(Report, null, 0, 1000);
        }

        public void Close()
        {
            if (timer != null)
                timer.Dispose();
            Opened = false;
        }

        void Report(object state)
        {
            var position = new GpsPosition();
            double value;
            if (double.TryParse(Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                position.Latitude = value;
                position.LatitudeValid = true;
            }
            if (double.TryParse(Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                position.Longitude = value;
                position.LongitudeValid = true;
            }
            position.SatelliteCountValid = position.TimeValid = position.LatitudeValid && position.LongitudeValid;
            if (LocationChanged != null)
                LocationChanged(this, new LocationChangedEventArgs(position));
        }
    }

    public class GpsDeviceState
    {
    }

    public class GpsPosition
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool LatitudeValid { get; set; }
        public bool LongitudeValid { get; set; }
        public bool SatelliteCountValid { get; set; }
        public bool TimeValid { get; set; }
    }

    public class LocationChangedEventArgs : EventArgs
    {
        public LocationChangedEventArgs(GpsPosition position) { Position = position; }
        public GpsPosition Position { get; private set; }
    }

    public class DeviceStateChangedEventArgs : EventArgs
    {
        public DeviceStateChangedEventArgs(GpsDeviceState deviceState) { DeviceState = deviceState; }
        public GpsDeviceState DeviceState { get; private set; }
    }
}
