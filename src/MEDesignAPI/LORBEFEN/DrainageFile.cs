/*
 * Reads a text drainage report made of monthly blocks and keeps one summary per month that has
 * complete probability data, along with the calendar range the block headers cover.
 * ParseSpecifiedFile first loads the line patterns through SetSearchPattern, since every Parse and
 * Is helper matches against them. It then walks the lines with ParseDrainageByMonth, which reads
 * each block in a fixed order by advancing one shared index. Lookups take either a calendar month
 * directly, or a project month that is folded onto the parsed range before searching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MEDesign;
using MEDesignAPI.Utility;

namespace MEDesignAPI.LORBEFEN
{
    public class DrainageFile : IntermediateFileSpecifier, IDrainageFile
    {
        public DrainageFile(string sourceFilePath, eAnalysisType analysisTypeRan) : base(sourceFilePath, analysisTypeRan)
        {
        }

        /// <summary>
        /// Filled by SetSearchPattern; they stay null until ParseSpecifiedFile runs.
        /// </summary>
        private string PatternDryBaseProbability;
        private string PatternDryDaySequences;
        private string PatternPrecipitationDaysThisMonth;
        private string PatternProbabilityByDayHeader;
        private string PatternProbabilityDryDaysSequences;
        private string PatternProbabilityWetDaysSequences;
        private string PatternWetBaseProbability;
        private string PatternWetDaySequences;

        public List<IMonthlyMoisture> AllMonthlyDrainageSummaries { get; private set; }

        public int EndMonth { get; private set; }

        public int EndYear { get; private set; }

        public int StartMonth { get; private set; }

        public int StartYear { get; private set; }

        /// <summary>
        /// Takes a project month, rejects it if it is outside the project span, and maps it onto
        /// the parsed range. Returns null for out-of-range input or when no summary exists for the
        /// mapped month.
        /// </summary>
        public IMonthlyMoisture GetAdjustedMonthMoistureAt(int month, int year)
        {
            DateTime targetDate = new DateTime(year, month, 1);
            if (IsProjectDatesEmpty(targetDate) || (IsValidTargetProjectDate(targetDate) == false)) { return (null); }

            DateTime adjustedDate = GetActualDateByProjectDate(month, year);
            return AllMonthlyDrainageSummaries.Find(x => (x.TheMonth == adjustedDate.Month && x.TheYear == adjustedDate.Year));
        }

        /// <summary>
        /// Encodes months as year*100+month, so March 2004 is 200403 and the range test is one
        /// integer comparison. A month inside the range can still return null when its block was
        /// not stored during parsing.
        /// </summary>
        public IMonthlyMoisture GetMonthMoistureAt(int month, int year)
        {
            int yearMonth = year * 100 + month;
            if (yearMonth < (StartYear * 100 + StartMonth) || yearMonth > (EndYear * 100 + EndMonth)) { return (null); }

            return AllMonthlyDrainageSummaries.Find(x => (x.TheMonth == month && x.TheYear == year));
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = Enum.GetValues(typeof(eAnalysisType)).Cast<eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            SetSearchPattern();
            ParseDrainageByMonth();
        }

        /// <summary>
        /// Folds the project month count into the parsed span. With a range of Jan 2000 to Dec 2002
        /// (35), a month 40 after ProjectStartDate becomes 40 - 36 = 4, which gives May 2000.
        /// </summary>
        private DateTime GetActualDateByProjectDate(int month, int year)
        {
            int monthInterval = (year - ProjectStartDate.Year) * 12 + (month - ProjectStartDate.Month);
            int analysisTotalMonths = (EndYear - StartYear) * 12 + (EndMonth - StartMonth);
            while (monthInterval > analysisTotalMonths)
            {
                monthInterval -= analysisTotalMonths + 1;
            }

            return new DateTime(StartYear, StartMonth, 1).AddMonths(monthInterval);
        }

        /// <summary>
        /// Plain substring test, whereas the day-table header is matched as a regular expression.
        /// </summary>
        private bool IsDryBaseProbability(string input) => (input.IndexOf(PatternDryBaseProbability) >= 0);

        private bool IsProbabilityByDayHeader(string line) => Regex.IsMatch(line, PatternProbabilityByDayHeader);

        private bool IsProjectDatesEmpty(DateTime projectDate)
        {
            return ((ProjectStartDate == null) || (projectDate == null));
        }

        private bool IsValidTargetProjectDate(DateTime targetProjectDate)
        {
            return ((ProjectStartDate <= targetProjectDate) && (targetProjectDate <= ProjectStartDate.AddMonths(ProjectTotalMonths)));
        }

        /// <summary>
        /// Walks the file with one index for the whole loop. Each field read pre-increments it, so
        /// a block's lines must appear in the order read below, and the loop's own increment then
        /// steps past the last consumed line.
        /// </summary>
        private void ParseDrainageByMonth()
        {
            AllMonthlyDrainageSummaries = new List<IMonthlyMoisture>();
            var allLines = File.ReadLines(FullSourceFilePathToParse).ToArray();
            for (int index = 0; index < allLines.Length; ++index)
            {
                if (StringUtility.IsEmptyOrSpace(allLines[index]))
                {
                    continue;
                }

                // Any line that parses as a date starts a block; other unconsumed lines are
                // skipped.
                DateTime? monthlySummaryDate = ParseDrainageMonthlyHeader(allLines[index]);

                if (monthlySummaryDate == null)
                {
                    continue;
                }

                // The three counts sit on consecutive lines. After the pattern is removed, what is
                // left must convert to an integer or Convert throws.
                int precipitationDaysThisMonth = ParsePrecipitationDaysThisMonth(allLines[++index]);
                int dryDaySequences = ParseDryDaySequences(allLines[++index]);
                int wetDaySequences = ParseWetDaySequences(allLines[++index]);
                // -1 marks a probability that was not read; such a month fails the check further
                // down and is not stored.
                double probabilityDryDaysSequences = -1;
                double probabilityWetDaysSequences = -1;
                // A month with zero precipitation days, one dry sequence and no wet sequences is
                // taken to have no sequence-probability lines, so none are consumed. Otherwise two
                // lines are consumed even if they don't match, and a line that doesn't match
                // leaves its value at -1.
                if (!(precipitationDaysThisMonth == 0 && dryDaySequences == 1) || wetDaySequences != 0)
                {
                    if ((allLines[++index]).Contains(PatternProbabilityDryDaysSequences))
                    {
                        probabilityDryDaysSequences = ParseProbabilityDryDaysSequences(allLines[index]);
                    }
                    if ((allLines[++index]).Contains(PatternProbabilityWetDaysSequences))
                    {
                        probabilityWetDaysSequences = ParseProbabilityWetDaysSequences(allLines[index]);
                    }
                }

                List<IDailyMoisture> percentDrainageThisMonthPerDay
                    = new List<IDailyMoisture>();
                // This consumes the next line, and rows are read only when that line matches the
                // day-table header.
                if (IsProbabilityByDayHeader(allLines[++index]))
                {
                    // Skip(++index) starts at the first row under the header, and TakeWhile
                    // advances index once for each line it examines, including the blank line that
                    // ends the table. The index therefore ends just past that blank line, or at
                    // the end of the file. Rows that don't split into exactly three
                    // whitespace-separated values are dropped.
                    percentDrainageThisMonthPerDay
                        .AddRange(allLines.Skip(++index)
                                          .TakeWhile(line =>
                                          {
                                              ++index;
                                              return !StringUtility.IsEmptyOrSpace(line);
                                          })
                                          .Select(line => line.Split(default(char[]), StringSplitOptions.RemoveEmptyEntries))
                                          .Where(values => values.Length == 3)
                                          .Select(values => (IDailyMoisture)new DailyMoisture(Convert.ToInt32(values[0]),
                                                                                              Convert.ToDouble(values[1]),
                                                                                              Convert.ToDouble(values[2]))).ToList());
                }

                // Scans forward to the dry base probability line, skipping whatever lies between.
                // If none is found, parsing stops and the current block is not stored.
                for (; index < allLines.Length && (IsDryBaseProbability(allLines[index]) == false); ++index)
                {
                }

                if (index >= allLines.Length)
                {
                    return;
                }

                double dryBaseProbability = ParseDryBaseProbability(allLines[index]);
                // The wet base probability must be on the very next line.
                double wetBaseProbability = ParseWetBaseProbability(allLines[++index]);

                // A block is stored only when all four probabilities were read, so none is left at
                // -1, and it is not a single dry sequence with no wet ones.
                if (dryBaseProbability >= 0 && wetBaseProbability >= 0 && probabilityDryDaysSequences >= 0 && probabilityWetDaysSequences >= 0)
                {
                    if (dryDaySequences == 1 && wetDaySequences == 0)
                    {
                        continue;
                    }

                    var monthlyMoisture = new MonthlyMoisture(monthlySummaryDate.Value.Month, monthlySummaryDate.Value.Year,
                                                              precipitationDaysThisMonth, wetDaySequences, dryDaySequences,
                                                              probabilityDryDaysSequences, probabilityWetDaysSequences,
                                                              dryBaseProbability, wetBaseProbability,
                                                              percentDrainageThisMonthPerDay);
                    AllMonthlyDrainageSummaries.Add(monthlyMoisture);
                }
            }
        }

        /// <summary>
        /// Returns null for lines that aren't dates. Otherwise it widens the start and end months,
        /// with zero marking them as not yet set. The range therefore covers every header seen,
        /// even when that block is later dropped.
        /// </summary>
        private DateTime? ParseDrainageMonthlyHeader(string line)
        {
            DateTime parsedLineAsDate;
            if (!DateTime.TryParse(line, out parsedLineAsDate))
            {
                return (null);
            }

            if (StartMonth > 0 && StartYear > 0)
            {
                int parsedLineYearMonth = parsedLineAsDate.Year * 100 + parsedLineAsDate.Month;
                if (parsedLineYearMonth < (StartYear * 100 + StartMonth))
                {
                    StartMonth = parsedLineAsDate.Month;
                    StartYear = parsedLineAsDate.Year;
                }

                if (parsedLineYearMonth > (EndYear * 100 + EndMonth))
                {
                    EndMonth = parsedLineAsDate.Month;
                    EndYear = parsedLineAsDate.Year;
                }
            }
            else
            {
                StartMonth = parsedLineAsDate.Month;
                StartYear = parsedLineAsDate.Year;
                EndMonth = parsedLineAsDate.Month;
                EndYear = parsedLineAsDate.Year;
            }

            return (parsedLineAsDate);
        }

        private double ParseDryBaseProbability(string input) => ParseLineForDoubleValueAfterPattern(PatternDryBaseProbability, input);

        private int ParseDryDaySequences(string input) => ParseLineForIntValueAfterPattern(PatternDryDaySequences, input);

        private double ParseLineForDoubleValueAfterPattern(string pattern, string input) => Convert.ToDouble(Regex.Replace(input, pattern, ""));

        private int ParseLineForIntValueAfterPattern(string pattern, string input) => Convert.ToInt32(Regex.Replace(input, pattern, ""));

        private int ParsePrecipitationDaysThisMonth(string input) => ParseLineForIntValueAfterPattern(PatternPrecipitationDaysThisMonth, input);

        private double ParseProbabilityDryDaysSequences(string input) => ParseLineForDoubleValueAfterPattern(PatternProbabilityDryDaysSequences, input);

        private double ParseProbabilityWetDaysSequences(string input) => ParseLineForDoubleValueAfterPattern(PatternProbabilityWetDaysSequences, input);

        private double ParseWetBaseProbability(string input) => ParseLineForDoubleValueAfterPattern(PatternWetBaseProbability, input);

        private int ParseWetDaySequences(string input) => ParseLineForIntValueAfterPattern(PatternWetDaySequences, input);

        /// <summary>
        /// Must run before ParseDrainageByMonth.
        /// </summary>
        private void SetSearchPattern()
        {
            PatternPrecipitationDaysThisMonth = GetSearchPatternValue(SearchPatternName.precipitationDaysThisMonth);
            PatternDryDaySequences = GetSearchPatternValue(SearchPatternName.dryDaySequences);
            PatternWetDaySequences = GetSearchPatternValue(SearchPatternName.wetDaySequences);
            PatternProbabilityDryDaysSequences = GetSearchPatternValue(SearchPatternName.probabilityDryDaysSequences);
            PatternProbabilityWetDaysSequences = GetSearchPatternValue(SearchPatternName.probabilityWetDaysSequences);
            PatternProbabilityByDayHeader = GetSearchPatternValue(SearchPatternName.probabilityByDayHeader);
            PatternDryBaseProbability = GetSearchPatternValue(SearchPatternName.dryBaseProbability);
            PatternWetBaseProbability = GetSearchPatternValue(SearchPatternName.wetBaseProbability);
        }
    }
}
