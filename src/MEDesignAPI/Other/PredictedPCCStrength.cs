/*
 * Holds one month's predicted PCC elastic modulus and modulus of rupture, keyed by month number
 * and year.
 */
using System;
namespace MEDesignAPI.Other
{
    public class PredictedPccStrength : IPredictedPccStrength
    {
        public PredictedPccStrength(String month, Int32 year, Double elasticModulus, Double modulusRupture)
        {
            // Expects a full month name in the current culture, so "March" gives 3; any other text
            // throws FormatException.
            Month = DateTime.ParseExact(month, "MMMM", null).Month;
            Year = year;
            ElasticModulus = elasticModulus;
            ModulusRupture = modulusRupture;
        }

        public Double ElasticModulus { get; private set; }
        public Double ModulusRupture { get; private set; }
        public Int32 Month { get; private set; }
        public Int32 Year { get; private set; }
    }
}
