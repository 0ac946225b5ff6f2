/*
 * Temperatures for one date-hour stamp in file column order, so list position is the zero-based
 * node number used by ThermalFile lookups.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    public class TemperatureProfile : ITemperatureProfile
    {
        public TemperatureProfile(DateTime profileDate, List<double> nodaltemperatures)
        {
            ProfileDate = profileDate;
            NodalTemperatures = nodaltemperatures;
        }

        public List<double> NodalTemperatures { get; }
        public DateTime ProfileDate { get; }
    }
}
