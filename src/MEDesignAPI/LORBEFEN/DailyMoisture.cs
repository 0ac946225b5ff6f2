/*
 * Immutable record of one row of a drainage day table: the day number, the percent of drainage
 * completed and the dry-day probability, filled from three-column rows.
 */
namespace MEDesignAPI.LORBEFEN
{
    public class DailyMoisture : IDailyMoisture
    {
        public DailyMoisture(int theDrainageDay, double percentDrainageCompleted, double todaysDryProbability)
        {
            TheDrainageDay = theDrainageDay;
            PercentDrainageCompleted = percentDrainageCompleted;
            TodaysDryDayProbability = todaysDryProbability;
        }

        public double PercentDrainageCompleted { get; }

        public int TheDrainageDay { get; }

        public double TodaysDryDayProbability { get; }
    }
}
