/*
 * Wraps a Gps device object. The constructor subscribes to its location and state events, and
 * GetData and StopGetData open and close the device. Each location event stores the new position
 * and, when it is fully valid, copies it into GV.Longitude and GV.Latitude. The finalizer closes
 * the device if it is still open.
 */
using System;
using Microsoft.WindowsMobile.Samples.Location;

namespace GPSProject1
{    
    public class GPSMobile
    {
        EventHandler locationChangedHandler, deviceStateChangedHandler;
        Gps gps;
        GpsDeviceState deviceState;
        GpsPosition position;

        public GPSMobile()
        {
            gps = new Gps();
            locationChangedHandler = new EventHandler(locationChanged);
            deviceStateChangedHandler = new EventHandler(deviceStateChanged);
            gps.DeviceStateChanged += new DeviceStateChangedEventHandler(gps_DeviceStateChanged);
            gps.LocationChanged += new LocationChangedEventHandler(gps_LocationChanged);
        }
        public void GetData()
        {
            // Checking Opened first means repeated calls open the device at most once.
            if (!gps.Opened)
                gps.Open();
        }

        /// <summary>
        /// Has the EventHandler signature so it can be attached to an event; the arguments are
        /// ignored.
        /// </summary>
        public void StopGetData(object sender,EventArgs e)
        {
            if (gps.Opened)
                gps.Close();
        }
        protected  void gps_LocationChanged(object sender, LocationChangedEventArgs args)
        {
            position = args.Position;
            // Passes a null sender and null args; locationChanged reads the stored position field
            // instead.
            locationChangedHandler.Invoke(null, null);
        }
        void gps_DeviceStateChanged(object sender, DeviceStateChangedEventArgs args)
        {
            deviceState = args.DeviceState;
            deviceStateChangedHandler.Invoke(null, null);
        }
        void deviceStateChanged(object sender, System.EventArgs args)
        {
        }

        void locationChanged(object sender, EventArgs args)
        {
            // The coordinates are copied only when the device is open and the fix reports valid
            // latitude, longitude, satellite count and time; otherwise the previous GV values
            // stay.
            if (gps.Opened)
                if (position != null)
                    if (position.LatitudeValid)
                        if (position.LongitudeValid)
                            if (position.SatelliteCountValid)
                                if (position.TimeValid)
                                {
                                    GV.Longitude = position.Longitude;
                                    GV.Latitude = position.Latitude;
                                }
        }
        ~GPSMobile()
        {
            StopGetData(null, null);
        }
    }
}
