/*
 * Reads a monthly air-temperature histogram file and maps project dates onto its months. The base
 * constructor calls ParseSpecifiedFile, which streams the file: comment lines are dropped, the
 * header line sets the temperature bins, and each data row becomes one month's bin-to-count map
 * while widening AnalysisStart and AnalysisEnd. After that, the base constructor loads the project
 * start and length. The lookups check a project date against that window, fold it into the
 * analysis months and find the matching month record.
 */
using MEDesignAPI.Exceptions;
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MEDesign;

namespace MEDesignAPI.LORBEFEN
{
    public class AirTemperatureDistributionByFiveDegreeCelsiusFile : IntermediateFileSpecifier, IAirTemperatureDistributionFile
    {
        public AirTemperatureDistributionByFiveDegreeCelsiusFile(string sourceFilePath, eAnalysisType analysisTypeRan)
            : base(sourceFilePath, analysisTypeRan)
        {
            
        }

        public DateTime AnalysisEnd { get; private set; }
        public DateTime AnalysisStart { get; private set; }
        public Int32 MaximumTemperatureBin { get; private set; }
        public Int32 MinimumTemperatureBin { get; private set; }

        public List<IAirTemperatureDistribution> MonthlyAirTemperatureDistribution { get; private set; }

        /// <summary>
        /// Throws ProjectDateInvalidException for a date outside the project window, and
        /// DataValueNotFoundException when the folded month or the bin is absent.
        /// </summary>
        public Int32 GetAirTemperatureCountByProjectDate(DateTime projectDate, Int32 temperatureBin)
        {
            if (IsProjectDatesEmpty(projectDate))
                throw new ProjectDateInvalidException("Project Date is empty.");

            if (!IsValidTargetProjectDate(projectDate))
                throw new ProjectDateInvalidException("Project date is not valid or out of range.");

            var actualDate = GetActualDateByProjectDate(projectDate);

            // SingleOrDefault throws if several months match, and gives null, checked below, if
            // none does.
            var distribution = MonthlyAirTemperatureDistribution
                .SingleOrDefault(x => x.Month == actualDate.Month && x.Year == actualDate.Year);

            if (distribution == null)
                throw new DataValueNotFoundException("Project Date format is valid, but no matching data values were found.");

            if (!distribution.CountOfTemperaturesAtGivenTemperature.TryGetValue(temperatureBin, out Int32 value))
                throw new DataValueNotFoundException("Project Date is valid, and matching data values found, but no matching value for the requested bin has been found.");

            return value;
        }

        public IAirTemperatureDistribution GetAirTemperatureDistributionByActualDate(DateTime actualDate)
        {
            // List.Find gives the first matching month, or null when none matches.
            return MonthlyAirTemperatureDistribution.Find(x => x.Month == actualDate.Month && x.Year == actualDate.Year);
        }

        public IAirTemperatureDistribution GetAirTemperatureDistributionByProjectDate(DateTime projectDate)
        {
            // Returns null rather than throwing for a date outside the window, but Single still
            // throws when no month or more than one month matches.
            if (IsProjectDatesEmpty(projectDate) || !IsValidTargetProjectDate(projectDate))
                return null;

            var actualDate = GetActualDateByProjectDate(projectDate);
            var distribution = MonthlyAirTemperatureDistribution.Single(x => x.Month == actualDate.Month && x.Year == actualDate.Year);

            return distribution;
        }

        protected override void CreateValidAnalysisTypeList()
        {
            // Every defined enum value is accepted, so the base constructor's analysis-type check
            // passes for any of them.
            ValidAnalysisTypes = Enum.GetValues(typeof(eAnalysisType)).Cast<eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            // These extreme starting values ensure the first parsed row replaces both bounds.
            AnalysisStart = DateTime.MaxValue;
            AnalysisEnd = DateTime.MinValue;

            Int32[] headerValues = new Int32[0];

            // The query is lazy and runs line by line during ToList. A header seen by the where
            // clause therefore updates the captured headerValues before later rows reach
            // ParseDistribution, so a header must come before the data rows it labels.
            MonthlyAirTemperatureDistribution =
                (from line in File.ReadLines(FullSourceFilePathToParse)
                 where SaveHeaderAndExcludeFromFinalEnumerableIfTrue(line, ref headerValues)
                 select ParseDistribution(StringUtility.SplitTextByComma(line), headerValues))
                 .ToList();
        }

        private DateTime GetActualDateByProjectDate(DateTime projectDate)
        {
            // Whole months from the project start to the target, with days ignored; for example,
            // Jan 2020 to Mar 2022 gives 26.
            var projectTargetDateTotalMonths = ((projectDate.Year - ProjectStartDate.Year) * 12) + (projectDate.Month - ProjectStartDate.Month);

            var analysisTotalMonths = ((AnalysisEnd.Year - AnalysisStart.Year) * 12) + (AnalysisEnd.Month - AnalysisStart.Month);

            // Wraps later project months back into the analysis span of span + 1 months.
            while (projectTargetDateTotalMonths > analysisTotalMonths)
            {
                // Each pass removes one full cycle of analysisTotalMonths + 1 months. With an
                // analysis span of Jan to Dec 2010 (11), 26 becomes 14 and then 2, so the result
                // is Mar 2010.
                projectTargetDateTotalMonths -= analysisTotalMonths + 1;
            }

            return AnalysisStart.AddMonths(projectTargetDateTotalMonths);
        }

        private bool IsProjectDatesEmpty(DateTime projectDate)
        {
            return false;
        }

        private Boolean IsValidTargetProjectDate(DateTime targetProjectDate)
        {
            // Compares full DateTime values, so a date earlier in the start month than the start
            // day fails. The end, start plus ProjectTotalMonths, is inclusive.
            return ProjectStartDate <= targetProjectDate && targetProjectDate <= ProjectStartDate.AddMonths(ProjectTotalMonths);
        }

        private bool SaveHeaderAndExcludeFromFinalEnumerableIfTrue(String lineToCheck, ref Int32[] headers)
        {
            // A '#' anywhere in the line marks the whole line as a comment.
            if (lineToCheck.Contains('#'))
                return false; // remove comments from execution list

            if (lineToCheck.Contains(GetSearchPatternValue(SearchPatternName.monthYearLabel)))
            {
                // The first cell is the label and is skipped. The remaining cells must be
                // integers, and the first and last are taken as the minimum and maximum bins.
                headers = StringUtility.SplitTextByComma(lineToCheck).Skip(1).Select(s => Convert.ToInt32(s)).ToArray();
                MinimumTemperatureBin = headers.First();
                MaximumTemperatureBin = headers.Last();
                return false; // Don't want header lines in the parsed data.
            }

            return true;
        }

        private IAirTemperatureDistribution ParseDistribution(String[] splitLine, Int32[] headerValues)
        {
            // The first cell is the row's month. Only its Month and Year are kept, so the day
            // plays no part in matching.
            DateTime targetDate = DateTime.Parse(splitLine[0]);
            if (targetDate < AnalysisStart)
                AnalysisStart = targetDate;
            if (targetDate > AnalysisEnd)
                AnalysisEnd = targetDate;

            Int32[] counts = splitLine.Skip(1).Select(s => Convert.ToInt32(s)).ToArray();
            // Pads short rows with zero counts; for example, headers -10,-5,0 with the single
            // count 3 give data 3,0,0.
            IEnumerable<Int32> data = counts.Concat(Enumerable.Repeat(0, Math.Max(0, headerValues.Length - counts.Length)));

            // Extra counts get bins 5 degrees apart past the last header, and the select assigns
            // each to MaximumTemperatureBin as ToDictionary enumerates it. For example, headers
            // -10,-5,0 with five counts add bins 5 and 10, leaving the maximum at 10.
            IEnumerable<Int32> headers = headerValues
                .Concat(
                    from delta in Enumerable.Range(1, Math.Max(0, counts.Length - headerValues.Length))
                    select MaximumTemperatureBin = headerValues.Last() + (5 * delta)
                );

            // Zip pairs bins with counts in order; a duplicate bin makes ToDictionary throw.
            return new AirTemperatureDistribution(targetDate.Month, targetDate.Year, headers.Zip(data, Tuple.Create).ToDictionary(kv => kv.Item1, kv => kv.Item2));
        }

    }


}
