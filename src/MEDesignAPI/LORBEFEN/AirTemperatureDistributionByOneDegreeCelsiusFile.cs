/*
 * Parses a comma-separated air temperature table into one record per month, each mapping a
 * temperature bin to a count, and answers lookups by calendar month or by project date.
 * ParseSpecifiedFile must run before any lookup, since it sets the bin range, the analysis start
 * and end, and the monthly list that the getters read. Project-date lookups check that the date
 * lies in the project span, map it onto the analysis months with GetActualDateByProjectDate, then
 * search the list by month and year.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MEDesign;
using MEDesignAPI.Exceptions;
using MEDesignAPI.Utility;

namespace MEDesignAPI.LORBEFEN
{
    public class AirTemperatureDistributionByOneDegreeCelsiusFile : IntermediateFileSpecifier, IAirTemperatureDistributionFile
    {
        public AirTemperatureDistributionByOneDegreeCelsiusFile(string sourceFilePath, eAnalysisType analysisTypeRan) : base(sourceFilePath, analysisTypeRan)
        {
        }

        public DateTime AnalysisEnd { get; private set; }

        public DateTime AnalysisStart { get; private set; }

        public int MaximumTemperatureBin { get; private set; }

        public int MinimumTemperatureBin { get; private set; }

        public List<IAirTemperatureDistribution> MonthlyAirTemperatureDistribution { get; private set; }

        /// <summary>
        /// Throws rather than returning null. Out-of-range dates raise ProjectDateInvalidException,
        /// and a missing month or bin raises DataValueNotFoundException. SingleOrDefault also
        /// throws if two records share a month and year.
        /// </summary>
        public int GetAirTemperatureCountByProjectDate(DateTime projectDate, int temperatureBin)
        {
            if (IsProjectDatesEmpty(projectDate)) { throw new ProjectDateInvalidException("Project Date is empty."); }
            if (IsValidTargetProjectDate(projectDate) == false) { throw new ProjectDateInvalidException("Project date is not valid or out of range."); }

            DateTime actualDate = GetActualDateByProjectDate(projectDate);

            var foundData = MonthlyAirTemperatureDistribution.SingleOrDefault(x => x.Month == actualDate.Month && x.Year == actualDate.Year);
            if (foundData == null)
            {
                throw new DataValueNotFoundException("Project Date format is valid, but no matching data values were found.");
            }

            int temperatureCount;
            if (foundData.CountOfTemperaturesAtGivenTemperature.TryGetValue(temperatureBin, out temperatureCount) == false)
            {
                throw new DataValueNotFoundException("Project Date is valid, and matching data values found, but no matching value for the requested bin has been found.");
            }

            return temperatureCount;
        }

        /// <summary>
        /// Matches by month and year only, ignoring day and time; List.Find returns null when no
        /// month matches.
        /// </summary>
        public IAirTemperatureDistribution GetAirTemperatureDistributionByActualDate(DateTime actualDate)
        {
            return MonthlyAirTemperatureDistribution.Find(x => (x.Month == actualDate.Month && x.Year == actualDate.Year));
        }

        /// <summary>
        /// Returns null for a date outside the project span, but Single throws when the mapped
        /// month has no record or has several.
        /// </summary>
        public IAirTemperatureDistribution GetAirTemperatureDistributionByProjectDate(DateTime projectDate)
        {
            if (IsProjectDatesEmpty(projectDate) || (IsValidTargetProjectDate(projectDate) == false)) { return (null); }

            DateTime adjustedDate = GetActualDateByProjectDate(projectDate);
            return MonthlyAirTemperatureDistribution.Single(x => (x.Month == adjustedDate.Month && x.Year == adjustedDate.Year));
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = Enum.GetValues(typeof(eAnalysisType)).Cast<eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            // Starts at the extremes so the first parsed row sets both bounds; later rows only
            // widen them.
            AnalysisStart = DateTime.MaxValue;
            AnalysisEnd = DateTime.MinValue;

            // Shared by both lambdas: the Where step fills it from the header line and the Select
            // step reads it for every later row. ReadLines streams the file in order, so the
            // header must come before the data rows it describes.
            int[] headerValues = new int[] { };
            MonthlyAirTemperatureDistribution = File.ReadLines(FullSourceFilePathToParse)
                                        .Where(line =>
                                        {
                                            // A line containing '#' anywhere is dropped.
                                            if (line.Contains("#"))
                                            {
                                                return false;
                                            }

                                            if (line.Contains(GetSearchPatternValue(SearchPatternName.monthYearLabel)))
                                            {
                                                // The first column is the label and the rest are
                                                // integer bins, taken as ordered, so the first and
                                                // last give the minimum and maximum.
                                                headerValues = line.SplitTextByComma().Skip(1).Select(s => Convert.ToInt32(s)).ToArray();
                                                MinimumTemperatureBin = headerValues.First();
                                                MaximumTemperatureBin = headerValues.Last();
                                                return false;
                                            }
                                            return true;
                                        })
                                        .Select(line =>
                                        {
                                            string[] dataLine = line.SplitTextByComma();
                                            DateTime analysisDate = DateTime.Parse(dataLine[0]);

                                            if (analysisDate < AnalysisStart) AnalysisStart = analysisDate;
                                            if (analysisDate > AnalysisEnd) AnalysisEnd = analysisDate;

                                            int[] splitData = dataLine.Skip(1).Select(s => Convert.ToInt32(s)).ToArray();

                                            // A row shorter than the header is padded with zero
                                            // counts; for example, 3 counts against 5 bins gives
                                            // the 3 values plus 2 zeros.
                                            var frequenciesOfTemperatures =
                                                Enumerable.Concat(splitData, Enumerable.Repeat(0, Math.Max(0, headerValues.Length - splitData.Length)));

                                            // A row longer than the header extends the bins one
                                            // degree at a time past the last header value, and
                                            // raises MaximumTemperatureBin as a side effect while
                                            // the dictionary is built. With bins -10..30 and two
                                            // extra counts, bins 31 and 32 are added and the
                                            // maximum becomes 32. A data row read before any
                                            // header makes headerValues.Last() throw.
                                            var temperaturesToBeTested = Enumerable.Concat(headerValues,
                                                Enumerable.Range(1, Math.Max(0, splitData.Length - headerValues.Length))
                                                    .Select(delta => MaximumTemperatureBin = headerValues.Last() + delta));

                                            // Zip pairs bins with counts by position; ToDictionary
                                            // throws if the header repeats a bin.
                                            var allColumnValues = temperaturesToBeTested.Zip(
                                                frequenciesOfTemperatures, (temp, value) => new Tuple<int, int>(temp, value)).ToDictionary(kv => kv.Item1, kv => kv.Item2);

                                            return (IAirTemperatureDistribution)(new AirTemperatureDistribution(analysisDate.Month, analysisDate.Year,
                                                allColumnValues));
                                        })
                                        .ToList();
        }

        /// <summary>
        /// Counts whole months from ProjectStartDate and folds them into the analysis span, which
        /// holds analysisTotalMonths + 1 months. For example, data from Jan 2000 to Dec 2001 gives
        /// 23, so a project date 37 months after the start becomes 37 - 24 = 13 and the result
        /// falls in Feb 2001.
        /// </summary>
        private DateTime GetActualDateByProjectDate(DateTime projectDate)
        {
            int monthInterval = (projectDate.Year - ProjectStartDate.Year) * 12 + (projectDate.Month - ProjectStartDate.Month);
            int analysisTotalMonths = (AnalysisEnd.Year - AnalysisStart.Year) * 12 + (AnalysisEnd.Month - AnalysisStart.Month);
            while (monthInterval > analysisTotalMonths)
            {
                monthInterval -= analysisTotalMonths + 1;
            }

            return AnalysisStart.AddMonths(monthInterval);
        }

        #region "UTILITIES"

        private bool IsProjectDatesEmpty(DateTime projectDate)
        {
            return ((ProjectStartDate == null) || (projectDate == null));
        }

        /// <summary>
        /// Inclusive at both ends: ProjectStartDate plus ProjectTotalMonths still counts as inside.
        /// </summary>
        private bool IsValidTargetProjectDate(DateTime targetProjectDate)
        {
            return ((ProjectStartDate <= targetProjectDate) && (targetProjectDate <= ProjectStartDate.AddMonths(ProjectTotalMonths)));
        }

        #endregion "UTILITIES"
    }
}
