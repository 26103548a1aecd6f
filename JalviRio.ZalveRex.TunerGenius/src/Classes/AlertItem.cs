/*
 * Records a device error as an alert, stamped with the local time at which it was recorded; the
 * error text is copied unchanged from the status.
 */
using System;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Classes
{
    public class AlertItem
    {
        public DateTime Time { get; set; }
        public string AlertType { get; set; }

        public static AlertItem Extract(DeviceStatus status)
        {
            return new AlertItem()
            {
                Time = DateTime.Now,
                AlertType = status.Error
            };
        }
    }
}
