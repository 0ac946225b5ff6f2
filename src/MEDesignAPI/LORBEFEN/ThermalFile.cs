/*
 * Parses a space-separated thermal file in which each non-blank line is a yyyyMMddHH stamp
 * followed by one temperature per node. It builds NodalTempsAtOneInchIncrements and widens
 * AnalysisStart and AnalysisEnd to the earliest and latest stamps as it goes. Actual-date lookups
 * match a stamp exactly. Project-date lookups check the date against ProjectStartDate and
 * ProjectTotalMonths, wrap its month offset into the analysis period, and use the wrap count to
 * pick among profiles that share a stamp. Subclasses only choose the accepted analysis types, and
 * every lookup needs ParseSpecifiedFile to have run first.
 */
using MEDesign;
using MEDesignAPI.Exceptions;
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MEDesignAPI.LORBEFEN
{
    public abstract class ThermalFile : IntermediateFileSpecifier, IThermalFile
    {
        public ThermalFile(string sourceFilePath, eAnalysisType analysisTypeRan) :
            base(sourceFilePath, analysisTypeRan)
        {
        }

        public DateTime AnalysisEnd { get; protected set; }
        public DateTime AnalysisStart { get; protected set; }

        public List<TemperatureProfile> NodalTempsAtOneInchIncrements { get; protected set; }

        /// <summary>
        /// Running maximum of temperature values per line, updated during parsing and never reset,
        /// so lines of unequal length leave it at the longest.
        /// </summary>
        protected int NumberNodes = 0;

        public int GetNumberNodes()
        {
            return NumberNodes;
        }

        public double GetTemperatureByActualDate(DateTime actualDate, int nodeNumber)
        {
            // Takes the first profile whose stamp equals actualDate exactly, hour included.
            // nodeNumber is a zero-based index into its temperatures and throws
            // ArgumentOutOfRangeException when out of range.
            List<TemperatureProfile> returnValue =
                NodalTempsAtOneInchIncrements.FindAll(delegate (TemperatureProfile x)
                {
                    return x.ProfileDate == actualDate;
                });

            if (returnValue != null && returnValue.Count != 0)
            {
                return returnValue[0].NodalTemperatures[nodeNumber];
            }
            else
            {
                throw new DataValueNotFoundException("No TemperatureProfile data found by this date.");
            }
        }

        public double GetTemperatureByProjectDate(DateTime projectDate, int nodeNumber)
        {
            // Checks run in this order: an unset date first, then the inclusive project range.
            // Each raises ProjectDateInvalidException with its own message.
            if (IsProjectDatesEmpty(projectDate))
            {
                throw new ProjectDateInvalidException("ProjectDate is empty or ProjectStartDate is empty.");
            }

            if (!IsValidTargetProjectDate(projectDate))
            {
                throw new ProjectDateInvalidException("ProjectDate entered is not valid.");
            }

            // Item1 is AnalysisStart shifted by whole months; the day and hour offset of
            // projectDate from ProjectStartDate is carried over to it.
            Tuple<DateTime, int> dateAndDuplicates = GetActualDateByProjectDate(projectDate);
            List<TemperatureProfile> returnValue =
                NodalTempsAtOneInchIncrements.FindAll(delegate (TemperatureProfile x)
                {
                    // The target is Item1 plus the day and hour differences, which may be
                    // negative. With ProjectStartDate on the 15th at hour 0 and projectDate two
                    // months later on the 20th at hour 6, the target is AnalysisStart plus 2
                    // months, 5 days and 6 hours.
                    return x.ProfileDate == dateAndDuplicates.Item1.AddDays(projectDate.Day - ProjectStartDate.Day).AddHours(projectDate.Hour - ProjectStartDate.Hour);
                });

            if (returnValue != null && returnValue.Count > 0)
            {
                // Item2, the number of wraps, picks among profiles sharing the target stamp, so a
                // second pass through the analysis period reads the second match. Fewer matches
                // than Item2 + 1 throws ArgumentOutOfRangeException.
                return returnValue[dateAndDuplicates.Item2].NodalTemperatures[nodeNumber];
            }
            else
            {
                throw new DataValueNotFoundException("No TemperatureProfile data found by this date.");
            }
        }

        public TemperatureProfile GetTemperatureProfileByActualDate(DateTime actualDate)
        {
            List<TemperatureProfile> returnValue =
                NodalTempsAtOneInchIncrements.FindAll(delegate (TemperatureProfile x)
                {
                    return x.ProfileDate == actualDate;
                });

            if (returnValue.Count != 0)
            {
                return returnValue[0];
            }
            else
            {
                throw new DataValueNotFoundException("No TemperatureProfile data found by this date.");
            }
        }

        /// <summary>
        /// Like GetTemperatureByProjectDate, this carries over the day and hour offset of
        /// projectDate from ProjectStartDate.
        /// </summary>
        public TemperatureProfile GetTemperatureProfileByProjectDate(DateTime projectDate)
        {
            if (IsProjectDatesEmpty(projectDate))
            {
                throw new ProjectDateInvalidException("ProjectDate is empty or ProjectStartDate is empty.");
            }

            if (!IsValidTargetProjectDate(projectDate))
            {
                throw new ProjectDateInvalidException("ProjectDate entered is not valid.");
            }

            Tuple<DateTime, int> dateAndDuplicates = GetActualDateByProjectDate(projectDate);
            List<TemperatureProfile> returnValue = NodalTempsAtOneInchIncrements.
                FindAll(delegate (TemperatureProfile x)
                {
                    return x.ProfileDate == (dateAndDuplicates.Item1.
                                                AddDays(projectDate.Day - ProjectStartDate.Day)).
                                                AddHours(projectDate.Hour - ProjectStartDate.Hour);
                });

            if (returnValue.Count > 0)
            {
                // Uses the wrap count as GetTemperatureByProjectDate does, but returns the whole
                // profile instead of one node.
                return returnValue[dateAndDuplicates.Item2];
            }
            else
            {
                throw new DataValueNotFoundException("No TemperatureProfile data found by this date.");
            }
        }

        protected override void ParseSpecifiedFile()
        {
            // The sentinels make the first parsed stamp replace both bounds. ParseDateHourString
            // widens them per line as ToList runs; with no data lines they remain at the
            // sentinels.
            AnalysisStart = DateTime.MaxValue;
            AnalysisEnd = DateTime.MinValue;

            NodalTempsAtOneInchIncrements =
                File.ReadLines(FullSourceFilePathToParse)
                .Where(line => !line.IsEmptyOrSpace())
                .Select(line =>
                {
                    string[] values = line.SplitTextBySpace();

                    // Every token after the stamp becomes a temperature in column order, so list
                    // position is the node number.
                    List<double> temperatures =
                        values
                        .Skip(1)
                        .Select(value => ParseOrDefault<double>(double.TryParse, value))
                        .ToList();

                    NumberNodes = Math.Max(NumberNodes, temperatures.Count);

                    return new TemperatureProfile(
                        ParseDateHourString(values[0]),
                        temperatures);
                }).ToList();
        }

        /// <summary>
        /// Maps a project date onto a month of the analysis period. For example, an analysis period
        /// from January to December of one year holds 12 months, so a project offset of 25 months
        /// becomes 13, then 1, with a count of 2.
        /// </summary>
        private Tuple<DateTime, int> GetActualDateByProjectDate(DateTime projectDate)
        {
            int projectMonthOffset = (projectDate.Year - ProjectStartDate.Year) * 12 +
                (projectDate.Month - ProjectStartDate.Month);

            // This is the span between the first and last months, one less than the number of
            // months held, which is why each wrap subtracts analysisTotalMonths + 1.
            int analysisTotalMonths = (AnalysisEnd.Year - AnalysisStart.Year) * 12
                + (AnalysisEnd.Month - AnalysisStart.Month);

            int counter = 0;
            // The offset is never negative here, because the caller has already required
            // projectDate >= ProjectStartDate.
            while (projectMonthOffset > analysisTotalMonths)
            {
                projectMonthOffset -= analysisTotalMonths + 1;
                counter++;
            }

            return Tuple.Create(AnalysisStart.AddMonths(projectMonthOffset), counter);
        }

        private bool IsProjectDatesEmpty(DateTime projectDate)
        {
            // default(DateTime), which equals DateTime.MinValue, counts as unset.
            return ProjectStartDate == default(DateTime) || projectDate == default(DateTime);
        }

        private bool IsValidTargetProjectDate(DateTime targetProjectDate)
        {
            return ProjectStartDate <= targetProjectDate &&
                targetProjectDate <= ProjectStartDate.AddMonths(ProjectTotalMonths);
        }

        private DateTime ParseDateHourString(string toConvert)
        {
            DateTime date;
            // The stamp must be exactly ten digits in yyyyMMddHH form, with hour 00 to 23, read
            // with the current culture. Anything else raises InvalidDateTimeFormatException.
            if (!DateTime.TryParseExact(toConvert, "yyyyMMddHH", null, DateTimeStyles.None, out date))
            {
                throw new InvalidDateTimeFormatException(string.Format("Date Time cannot be parsed: {0}", toConvert));
            }

            // Widening the bounds here makes AnalysisStart and AnalysisEnd follow the earliest and
            // latest stamps whatever the line order.
            if (date < AnalysisStart)
                AnalysisStart = date;

            if (date > AnalysisEnd)
                AnalysisEnd = date;

            return date;
        }
    }
}
