/*
 * IAnalysis ties together the LORBEFEN and JULEA result readers, and IDailyMoisture is the item
 * type of IMonthlyMoisture.DrainageProgress. The two enums give fixed integer codes for search
 * patterns and unit systems.
 */
namespace MEDesignAPI
{
    public interface IAnalysis
    {
        MEDesignAPI.LORBEFEN.ILorbefen LORBEFEN { get; }
        MEDesignAPI.JULEA.IJulea Julea { get; }
    }

    public interface IDailyMoisture
    {
        double PercentDrainageCompleted { get; }
        int TheDrainageDay { get; }
        double TodaysDryDayProbability { get; }
    }

    public interface IIntermediateFileSpecifier
    {
        bool IsValid(MEDesign.eAnalysisType toCheck);
    }

    public enum SearchPatternName
    {
        twentyFourClock = 0,
        zeroClock = 1,
        saturatedPermeability = 2,
        porosity = 3,
        precipitationDaysThisMonth = 4,
        dryDaySequences = 5,
        wetDaySequences = 6,
        probabilityDryDaysSequences = 7,
        probabilityWetDaysSequences = 8,
        probabilityByDayHeader = 9,
        dryBaseProbability = 10,
        wetBaseProbability = 11,
        monthYearLabel = 12,
        monthLabel = 13,
        yearLabel = 14,
        tmiLabel = 15
    }

    public enum UnitType
    {
        /// <summary>
        /// The values -1 and 2 sit just outside Metric (0) and Imperial (1), so a valid unit is one
        /// strictly between the two sentinels.
        /// </summary>
        EXCLUSIVEMIN = -1,
        Metric = 0,
        Imperial = 1,
        EXCLUSIVEMAX = 2
    }
}
