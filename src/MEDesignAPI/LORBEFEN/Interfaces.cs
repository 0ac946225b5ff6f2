/*
 * ILorbefen is the entry point, exposing eleven file readers built from nine interfaces, because
 * the two air temperature files share one interface and the two thermal files share another. The
 * dated readers share a pattern: an AnalysisStart and AnalysisEnd pair plus lookups by actual date
 * and by project date. The drainage reader instead uses separate int month and year bounds. Nested
 * types carry the detail, such as fatigue months that hold sublayer quintiles and subseasons that
 * hold modulus and moisture profiles.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    public interface IAirTemperatureDistribution
    {
        /// <summary>
        /// Maps an int key to an int count; the file-level GetAirTemperatureCountByProjectDate
        /// takes a temperature bin as its int argument, and the file also exposes int
        /// MinimumTemperatureBin and MaximumTemperatureBin.
        /// </summary>
        Dictionary<int, int> CountOfTemperaturesAtGivenTemperature { get; }
        int Month { get; }
        int Year { get; }
    }

    public interface IAirTemperatureDistributionFile
    {
        DateTime AnalysisEnd { get; }
        DateTime AnalysisStart { get; }
        int MaximumTemperatureBin { get; }
        int MinimumTemperatureBin { get; }
        List<IAirTemperatureDistribution> MonthlyAirTemperatureDistribution { get; }
        /// <summary>
        /// Returns one int count for a date and a bin instead of a whole distribution, whereas the
        /// two lookups below return records that carry their own Month and Year.
        /// </summary>
        int GetAirTemperatureCountByProjectDate(DateTime projectDate, int temperatureBin);
        IAirTemperatureDistribution GetAirTemperatureDistributionByActualDate(DateTime actualDate);
        IAirTemperatureDistribution GetAirTemperatureDistributionByProjectDate(DateTime projectDate);
    }

    public interface IDrainageFile
    {
        List<IMonthlyMoisture> AllMonthlyDrainageSummaries { get; }
        /// <summary>
        /// Unlike the other dated readers, the range is stored as four ints rather than as
        /// AnalysisStart and AnalysisEnd DateTimes, and both lookups below take month then year as
        /// separate ints.
        /// </summary>
        int EndMonth { get; }
        int EndYear { get; }
        int StartMonth { get; }
        int StartYear { get; }
        IMonthlyMoisture GetAdjustedMonthMoistureAt(int month, int year);
        IMonthlyMoisture GetMonthMoistureAt(int month, int year);
    }

    public interface IFatigueFile
    {
        double FreezingIndex { get; }
        double MeanAnnualAirTemperature { get; }
        double MeanAnnualPrecipitation { get; }
        /// <summary>
        /// Each IMonthFatigue carries a Date, a Subseason number and a list of ISublayerQuintile
        /// records, so a value is reached first by month and then by layer and sublayer.
        /// </summary>
        List<IMonthFatigue> MonthlyFatigues { get; }
        List<IMonthRainfallStatistics> RainfallStatistics { get; }
    }

    public interface IFreezeThawFile
    {
        List<IFreezeThawOccurrence> AllFreezeThaws { get; }
        DateTime AnalysisEnd { get; }
        DateTime AnalysisStart { get; }
        /// <summary>
        /// By actual date returns a list of occurrences, while by project date returns a single
        /// one, so the list form can hold several matches for one date.
        /// </summary>
        List<IFreezeThawOccurrence> GetFreezeThawByActualDate(DateTime actualDate);
        IFreezeThawOccurrence GetFreezeThawByProjectDate(DateTime projectDate);
    }

    public interface IFreezeThawOccurrence
    {
        DateTime CalculatedAt { get; }
        double FreezeDepth { get; }
        double ThawDepth { get; }
    }

    public interface ILorbefen
    {
        IAirTemperatureDistributionFile AirTemperatureDistributionFileByFiveDegreesFile { get; }
        IAirTemperatureDistributionFile AirTemperatureDistributionFileByOneDegreeFile { get; }
        IDrainageFile DrainageFile { get; }
        IFatigueFile FatigueFile { get; }
        IFreezeThawFile FreezeThawFile { get; }
        IMoistureFlowFile MoistureFlowFile { get; }
        INodalDepthFile NodalDepthFile { get; }
        ISpaceFile SpaceFile { get; }
        IThermalFile ThermalACFile { get; }
        /// <summary>
        /// ThermalACFile and ThermalPCCFile share IThermalFile, so both offer the same node and
        /// date lookups.
        /// </summary>
        IThermalFile ThermalPCCFile { get; }
        IThornthwaiteMoistureIndexFile ThornthwaiteMoistureIndexFile { get; }
    }

    public interface IModulusMoisture
    {
        double Modulus { get; }
        double Moisture { get; }
        int Number { get; }
    }

    public interface IMoistureFlowFile
    {
        int NumberOfLayers { get; }
        List<double> Porosities { get; }
        List<double> SaturatedPermeabilities { get; }
    }

    public interface IMonthFatigue
    {
        DateTime Date { get; }
        List<ISublayerQuintile> Quintiles { get; }
        int Subseason { get; }
    }

    public interface IMonthRainfallStatistics
    {
        double Mean { get; }
        int Month { get; }
        double StandardDeviation { get; }
    }

    public interface IMonthlyMoisture
    {
        /// <summary>
        /// Items are IDailyMoisture from the root namespace, the only LORBEFEN type that refers to
        /// it. Several properties of this record share names with SearchPatternName members, such
        /// as dryDaySequences and wetBaseProbability.
        /// </summary>
        List<IDailyMoisture> DrainageProgress { get; }
        double DryBaseProbability { get; }
        int DryDaySequences { get; }
        int PrecipitationDaysThisMonth { get; }
        double ProbabilityDryDayOccurence { get; }
        double ProbabilityWetDayOccurence { get; }
        int TheMonth { get; }
        int TheYear { get; }
        double WetBaseProbability { get; }
        int WetDaySequences { get; }
    }

    public interface INodalDepthFile
    {
        List<double> LorbefenNodalDepths { get; }
        /// <summary>
        /// Takes an int node number and returns a single depth, next to LorbefenNodalDepths, which
        /// exposes the whole list.
        /// </summary>
        double GetNodalDepth(int node);
    }

    public interface ISpaceFile
    {
        List<ISublayer> Sublayers { get; }
        List<ISubseason> Subseasons { get; }
    }

    public interface ISublayer
    {
        int Layer { get; }
        /// <summary>
        /// Modulus and ThermalModulus are the only settable members, so code holding this interface
        /// can overwrite moduli but cannot change layer, number or thickness through it.
        /// </summary>
        double Modulus { get; set; }
        int Number { get; }
        double ThermalModulus { get; set; }
        double Thickness { get; }
    }

    public interface ISublayerQuintile
    {
        double Average { get; }
        double FifthQuintile { get; }
        double FirstQuintile { get; }
        double FourthQuintile { get; }
        int Layer { get; }
        /// <summary>
        /// The five named quintile properties sit beside this list and an Average, and the
        /// interface does not tie them together, so check the implementing class before assuming
        /// one is derived from the other.
        /// </summary>
        List<double> Quintiles { get; }
        double SecondQuintile { get; }
        int Sublayer { get; }
        double ThirdQuintile { get; }
    }

    public interface ISubseason
    {
        IModulusMoisture BelowTopOfSubgrade { get; }
        DateTime Date { get; }
        int NumberSublayers { get; }
        /// <summary>
        /// Holds IModulusMoisture entries, with NumberSublayers as a separate int count beside the
        /// list and two single records for the top of subgrade and the point below it.
        /// </summary>
        List<IModulusMoisture> Profile { get; }
        int SubSeason { get; }
        IModulusMoisture TopOfSubgrade { get; }
    }

    public interface ITemperatureProfile
    {
        List<double> NodalTemperatures { get; }
        DateTime ProfileDate { get; }
    }

    public interface IThermalFile
    {
        DateTime AnalysisEnd { get; }
        DateTime AnalysisStart { get; }
        /// <summary>
        /// Profiles use the concrete TemperatureProfile class rather than ITemperatureProfile, and
        /// the two profile lookups below return that class too.
        /// </summary>
        List<TemperatureProfile> NodalTempsAtOneInchIncrements { get; }
        int GetNumberNodes();
        double GetTemperatureByActualDate(DateTime actualDate, int nodeNumber);
        double GetTemperatureByProjectDate(DateTime projectDate, int nodeNumber);
        TemperatureProfile GetTemperatureProfileByActualDate(DateTime actualDate);
        TemperatureProfile GetTemperatureProfileByProjectDate(DateTime projectDate);
    }

    public interface IThornthwaiteMoistureIndex
    {
        int YearCalculated { get; }
        int MonthCalculated { get; }
        double Tmi { get; }
    }

    public interface IThornthwaiteMoistureIndexFile
    {
        IThornthwaiteMoistureIndex GetTmiByActualDate(DateTime actualDate);
        /// <summary>
        /// The project-date parameter has a different name from the actual-date one but the same
        /// DateTime type; each lookup returns one record, with its year and month as ints.
        /// </summary>
        IThornthwaiteMoistureIndex GetTmiByProjectDate(DateTime targetTmiMonthRecordDate);
        DateTime AnalysisStart { get; }
        DateTime AnalysisEnd { get; }
        List<IThornthwaiteMoistureIndex> MonthlyTmis { get; }
    }
}
