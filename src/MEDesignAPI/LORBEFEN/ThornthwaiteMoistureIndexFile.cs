/*
 * Parses monthly Thornthwaite moisture index lines into MonthlyTmis, dating each record on the
 * first of its month. It tracks the earliest and latest records as AnalysisStart and AnalysisEnd.
 * GetTmiByActualDate looks up a calendar month directly, while GetTmiByProjectDate first maps a
 * design-life date onto the analysis period by wrapping months. Every analysis type is accepted.
 * Lookups need ParseSpecifiedFile to have run and, for project dates, ProjectStartDate and
 * ProjectTotalMonths set.
 */
using MEDesign;
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.LORBEFEN
{
    public class ThornthwaiteMoistureIndexFile : IntermediateFileSpecifier, IThornthwaiteMoistureIndexFile
    {
        public ThornthwaiteMoistureIndexFile(string sourceFilePath, eAnalysisType analysisTypeRan) : base(sourceFilePath, analysisTypeRan)
        {
        }

        public DateTime AnalysisEnd { get; private set; }

        public DateTime AnalysisStart { get; private set; }

        public List<IThornthwaiteMoistureIndex> MonthlyTmis { get; private set; }

        public IThornthwaiteMoistureIndex GetTmiByActualDate(DateTime actualDate)
        {
            // Matches on year and month only, ignoring the day. First throws
            // InvalidOperationException when no record exists, unlike the project-date lookup,
            // which returns null.
            return MonthlyTmis.First((x) => x.YearCalculated == actualDate.Year && x.MonthCalculated == actualDate.Month);
        }

        public IThornthwaiteMoistureIndex GetTmiByProjectDate(DateTime targetTmiMonthRecordDate)
        {
            // Returns null rather than throwing for an unset date, an unset ProjectStartDate, or a
            // date outside the inclusive project range.
            if (IsProjectDatesEmpty(targetTmiMonthRecordDate) || !IsValidTargetProjectDate(targetTmiMonthRecordDate))
            {
                return null;
            }

            DateTime adjustedDate = GetActualDateByProjectDate(targetTmiMonthRecordDate);
            return MonthlyTmis.Find((x) => x.MonthCalculated == adjustedDate.Month
                && x.YearCalculated == adjustedDate.Year);
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = Enum.GetValues(typeof(eAnalysisType)).Cast<eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            // The sentinels make the first parsed record replace both bounds; with no data lines
            // they stay at DateTime.MaxValue and DateTime.MinValue.
            AnalysisStart = DateTime.MaxValue;
            AnalysisEnd = DateTime.MinValue;

            MonthlyTmis = File.ReadLines(FullSourceFilePathToParse)
                              .Where(line => !string.IsNullOrEmpty(line))
                              .Select((line) =>
                              {
                                  // After spaces are removed, the three labels act as separators
                                  // and empty pieces are dropped. The remaining fields are
                                  // therefore in line order: the month must come first, then the
                                  // year, then the index.
                                  string[] values = line.RemoveSpaces().Split(new[]
                                                    { GetSearchPatternValue(SearchPatternName.monthLabel),
                                                      GetSearchPatternValue(SearchPatternName.yearLabel),
                                                      GetSearchPatternValue(SearchPatternName.tmiLabel) }, StringSplitOptions.RemoveEmptyEntries);
                                  // A month outside 1 to 12 or an invalid year makes the DateTime
                                  // constructor throw ArgumentOutOfRangeException.
                                  DateTime thisDate = new DateTime(Convert.ToInt32(values[1]),
                                                                    Convert.ToInt32(values[0]), 1);

                                  if (AnalysisStart > thisDate)
                                    AnalysisStart = thisDate;

                                  if (AnalysisEnd < thisDate)
                                    AnalysisEnd = thisDate;

                                  return (IThornthwaiteMoistureIndex)new ThornthwaiteMoistureIndex(thisDate.Year,
                                                                                        thisDate.Month,
                                                                                        Convert.ToDouble(values[2]));
                              }).ToList();
        }

        /// <summary>
        /// Same month wrapping as in ThermalFile, without a wrap count. For example, with 12
        /// analysis months a project offset of 14 maps to month 2 after the start.
        /// </summary>
        private DateTime GetActualDateByProjectDate(DateTime projectDate)
        {
            int projectMonthOffset = (projectDate.Year - ProjectStartDate.Year) * 12 +
                (projectDate.Month - ProjectStartDate.Month);

            int analysisTotalMonths = (AnalysisEnd.Year - AnalysisStart.Year) * 12
                + (AnalysisEnd.Month - AnalysisStart.Month);

            while (projectMonthOffset > analysisTotalMonths)
            {
                projectMonthOffset -= analysisTotalMonths + 1;
            }

            // Because AnalysisStart falls on the first of a month, the result does too, and the
            // caller then matches on month and year.
            return AnalysisStart.AddMonths(projectMonthOffset);
        }

        private bool IsProjectDatesEmpty(DateTime projectDate)
        {
            return ProjectStartDate == default(DateTime) || projectDate == default(DateTime);
        }

        private bool IsValidTargetProjectDate(DateTime targetProjectDate)
        {
            // Both ends are inclusive: with ProjectTotalMonths of 240, a date exactly 240 months
            // after ProjectStartDate still passes.
            return ProjectStartDate <= targetProjectDate &&
                targetProjectDate <= ProjectStartDate.AddMonths(ProjectTotalMonths);
        }
    }
}
