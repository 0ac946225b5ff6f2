/*
 * Holds one month's wet and dry day statistics and that month's daily drainage progress, all fixed
 * at construction. DrainageProgress keeps the caller's list, not a copy.
 */
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    public class MonthlyMoisture : IMonthlyMoisture
    {
        /// <summary>
        /// Most parameters share int or double types, so their order matters and the compiler does
        /// not check it. Month comes before year, wet sequences before dry, and dry before wet in
        /// both probability pairs.
        /// </summary>
        public MonthlyMoisture(int theMonth, int theYear, int precipitationDaysThisMonth,
            int wetDaySequences, int dryDaySequences, double probabilityDryDayOccurence,
            double probabilityWetDayOccurence, double dryBaseProbability,
            double wetBaseProbability, List<IDailyMoisture> drainageProgress)
        {
            TheMonth = theMonth;
            TheYear = theYear;
            PrecipitationDaysThisMonth = precipitationDaysThisMonth;
            WetDaySequences = wetDaySequences;
            DryDaySequences = dryDaySequences;
            ProbabilityDryDayOccurence = probabilityDryDayOccurence;
            ProbabilityWetDayOccurence = probabilityWetDayOccurence;
            DryBaseProbability = dryBaseProbability;
            WetBaseProbability = wetBaseProbability;
            DrainageProgress = drainageProgress;
        }

        public List<IDailyMoisture> DrainageProgress { get; }

        public double DryBaseProbability { get; }

        public int DryDaySequences { get; }

        public int PrecipitationDaysThisMonth { get; }

        public double ProbabilityDryDayOccurence { get; }

        public double ProbabilityWetDayOccurence { get; }

        public int TheMonth { get; }

        public int TheYear { get; }

        public double WetBaseProbability { get; }

        public int WetDaySequences { get; }
    }
}
