/*
 * Parses hourly freeze and thaw depths into a flat list and tracks the earliest and latest
 * timestamps as the analysis range. Lookups by actual date return every record in the same hour.
 * Lookups by project date first fold the project month onto the analysis range, then keep the
 * project's day and hour offset. ParseSpecifiedFile must run before either lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MEDesign;
using MEDesignAPI.Utility;

namespace MEDesignAPI.LORBEFEN
{
    public class FreezeThawFile : IntermediateFileSpecifier, IFreezeThawFile
    {
        public FreezeThawFile(string sourceFilePath, eAnalysisType analysisTypeRan)
            : base(sourceFilePath, analysisTypeRan)
        {
        }

        public List<IFreezeThawOccurrence> AllFreezeThaws { get; private set; }

        public DateTime AnalysisEnd { get; private set; }

        public DateTime AnalysisStart { get; private set; }

        /// <summary>
        /// Returns null outside the analysis range. Otherwise it returns all records whose time
        /// equals the given one with minutes and seconds dropped, which may be an empty list.
        /// </summary>
        public List<IFreezeThawOccurrence> GetFreezeThawByActualDate(DateTime actualDate)
        {
            if (actualDate < AnalysisStart || actualDate > AnalysisEnd) { return (null); }

            var adjustedDate = new DateTime(actualDate.Year, actualDate.Month, actualDate.Day, actualDate.Hour, 0, 0);
            return AllFreezeThaws.FindAll(x => x.CalculatedAt == adjustedDate);
        }

        /// <summary>
        /// Returns the first record in the mapped hour, or null when the date is outside the
        /// project span or nothing matches.
        /// </summary>
        public IFreezeThawOccurrence GetFreezeThawByProjectDate(DateTime targetFreezeThawRecordDate)
        {
            if (IsProjectDatesEmpty(targetFreezeThawRecordDate) ||
                (IsValidTargetProjectDate(targetFreezeThawRecordDate) == false))
            {
                return (null);
            }

            DateTime adjustedDate = GetActualDateByProjectDate(targetFreezeThawRecordDate);
            return
                AllFreezeThaws.FirstOrDefault(
                    x => x.CalculatedAt.Year == adjustedDate.Year && x.CalculatedAt.Month == adjustedDate.Month &&
                         x.CalculatedAt.Day == adjustedDate.Day && x.CalculatedAt.Hour == adjustedDate.Hour);
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = Enum.GetValues(typeof(eAnalysisType)).Cast<eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            AnalysisStart = DateTime.MaxValue;
            AnalysisEnd = DateTime.MinValue;
            string time2400 = GetSearchPatternValue(SearchPatternName.twentyFourClock);
            string time0000 = GetSearchPatternValue(SearchPatternName.zeroClock);

            AllFreezeThaws = File.ReadLines(FullSourceFilePathToParse)
                                 .Select(line =>
                                 {
                                     // Fixed layout: the first 10 characters hold the date, and
                                     // the rest is comma-separated time, freeze depth and thaw
                                     // depth. A line shorter than 10 characters makes Substring
                                     // throw.
                                     var split = line.Substring(10).SplitTextByComma();

                                     // The twentyFourClock pattern is swapped for the zeroClock
                                     // one, spaces are removed, and a colon goes before the last
                                     // two digits; for example, 930 becomes 9:30.
                                     var time = split[0].Replace(time2400, time0000).RemoveSpaces();
                                     var date = line.Substring(0, 10).RemoveSpaces() + " " + time.Insert(time.Length - 2, ":");

                                     DateTime parsedDate;
                                     DateTime? calculatedAt = DateTime.TryParse(date, out parsedDate) ? parsedDate : (DateTime?)null;

                                     // Both depths are converted before the date check. A line is
                                     // dropped for an unparseable date only when its second and
                                     // third fields are numeric; otherwise Convert throws.
                                     return Tuple.Create(calculatedAt, Convert.ToDouble(split[1]), Convert.ToDouble(split[2]));
                                 })
                                 .Where(data => data.Item1.HasValue)
                                 .Select(data =>
                                 {
                                     var date = data.Item1.Value;
                                     if (date < AnalysisStart) AnalysisStart = date;
                                     if (date > AnalysisEnd) AnalysisEnd = date;
                                     return (IFreezeThawOccurrence)new FreezeThawOccurrence(date, data.Item2, data.Item3);
                                 })
                                 .ToList();
        }

        /// <summary>
        /// Folds whole months onto the analysis range, then adds the day and hour differences from
        /// ProjectStartDate. A project starting on the 15th at 06:00 with a target on the 20th at
        /// 09:00 gives the mapped month plus 5 days and 3 hours; negative differences move the
        /// result earlier.
        /// </summary>
        private DateTime GetActualDateByProjectDate(DateTime projectDate)
        {
            var monthInterval = (projectDate.Year - ProjectStartDate.Year) * 12 + (projectDate.Month - ProjectStartDate.Month);
            var analysisTotalMonths = (AnalysisEnd.Year - AnalysisStart.Year) * 12 + (AnalysisEnd.Month - AnalysisStart.Month);
            while (monthInterval > analysisTotalMonths)
            {
                monthInterval -= analysisTotalMonths + 1;
            }
            return AnalysisStart.AddMonths(monthInterval)
                .AddDays(Convert.ToDouble(projectDate.Day - ProjectStartDate.Day))
                .AddHours(Convert.ToDouble(projectDate.Hour - ProjectStartDate.Hour));
        }

        #region "UTILITIES"

        private bool IsProjectDatesEmpty(DateTime projectDate)
        {
            return ((ProjectStartDate == null) || (projectDate == null));
        }

        private bool IsValidTargetProjectDate(DateTime targetProjectDate)
        {
            return ((ProjectStartDate <= targetProjectDate) && (targetProjectDate <= ProjectStartDate.AddMonths(ProjectTotalMonths)));
        }

        #endregion "UTILITIES"
    }
}
