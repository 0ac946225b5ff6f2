/*
 * Mean and standard deviation of rainfall for one month, set once in the constructor and read-only
 * outside the class.
 */
namespace MEDesignAPI.LORBEFEN
{
    class MonthRainfallStatistics : IMonthRainfallStatistics
    {
        public MonthRainfallStatistics(int month, double mean, double standardDeviation)
        {
            Month = month;
            Mean = mean;
            StandardDeviation = standardDeviation;
        }

        public double Mean { get; private set; }
        public int Month { get; private set; }
        public double StandardDeviation { get; private set; }
    }
}
