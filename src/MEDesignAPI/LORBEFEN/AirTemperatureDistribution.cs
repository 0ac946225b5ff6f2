/*
 * One month's temperature histogram, mapping each bin temperature to a count, with the month and
 * year used to find it.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    public class AirTemperatureDistribution : IAirTemperatureDistribution
    {
        public AirTemperatureDistribution(Int32 month, Int32 year, Dictionary<Int32, Int32> countOfTemperaturesAtGivenTemperature)
        {
            Month = month;
            Year = year;
            // The dictionary is stored as passed, so later changes made by the caller show
            // through.
            CountOfTemperaturesAtGivenTemperature = countOfTemperaturesAtGivenTemperature;
        }

        public Dictionary<Int32, Int32> CountOfTemperaturesAtGivenTemperature { get; }
        public Int32 Month { get; }
        public Int32 Year { get; }
    }
}
