/*
 * Reads a fatigue file laid out as a run of monthly blocks, followed by fixed summary lines and
 * twelve monthly rainfall rows. ParseSpecifiedFile resets both lists, then ParseFile reads
 * everything through one StreamReader, so each step relies on the previous one leaving the reader
 * on the right line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MEDesign;
using MEDesignAPI.Utility;

namespace MEDesignAPI.LORBEFEN
{
    public class FatigueFile : IntermediateFileSpecifier, IFatigueFile
    {
        #region "CONSTRUCTORS"

        public FatigueFile(string directory) : base(directory)
        {
        }

        #endregion "CONSTRUCTORS"

        #region "PROPERTIES"

        public double FreezingIndex { get; private set; }

        public double MeanAnnualAirTemperature { get; private set; }

        public double MeanAnnualPrecipitation { get; private set; }

        public List<IMonthFatigue> MonthlyFatigues { get; private set; }

        public List<IMonthRainfallStatistics> RainfallStatistics { get; private set; }

        #endregion "PROPERTIES"

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            MonthlyFatigues = new List<IMonthFatigue>();
            RainfallStatistics = new List<IMonthRainfallStatistics>();
            ParseFile(FullSourceFilePathToParse);
        }

        /// <summary>
        /// Lazily yields exactly count lines. Past the end of the stream ReadLine gives null, and
        /// splitting that null throws in the caller.
        /// </summary>
        private static IEnumerable<string> ReadLines(TextReader reader, int count)
        {
            while (count-- > 0)
            {
                yield return reader.ReadLine();
            }
        }

        /// <summary>
        /// After the blocks the order is fixed: air temperature, a skipped line, precipitation, a
        /// skipped line, freezing index, two skipped lines, then the rainfall rows.
        /// </summary>
        private void ParseFile(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                while (ReadMonthlyFatigues(reader))
                {
                }

                MeanAnnualAirTemperature = Convert.ToDouble(reader.ReadLine());
                reader.ReadLine();
                MeanAnnualPrecipitation = Convert.ToDouble(reader.ReadLine());
                reader.ReadLine();
                FreezingIndex = Convert.ToDouble(reader.ReadLine());
                reader.ReadLine();
                reader.ReadLine();
                ReadRainfallStatistics(reader);
            }
        }

        /// <summary>
        /// Returns false at the first line containing '#', which ends the block list and is
        /// consumed. A header has three comma fields, the third being how many quintile lines
        /// follow. ToList reads all of them before returning, which keeps the reader aligned for
        /// the next header. With no '#' line, headerLine becomes null at the end and Contains
        /// throws.
        /// </summary>
        private bool ReadMonthlyFatigues(TextReader reader)
        {
            var headerLine = reader.ReadLine();
            if (headerLine.Contains("#")) { return false; }

            var fatigueData = headerLine.Split(',');
            MonthlyFatigues.Add(new MonthFatigue(Convert.ToInt32(fatigueData[0]), Convert.ToDateTime(fatigueData[1]),
                ReadLines(reader, Convert.ToInt32(fatigueData[2]))
                    .Select(
                        quintileLine =>
                        {
                            var quintile = quintileLine.Split(',');
                            // Each quintile line gives two integers, then at most six doubles;
                            // further columns are ignored.
                            return (ISublayerQuintile)new SublayerQuintile(Convert.ToInt32(quintile[0]),
                                Convert.ToInt32(quintile[1]),
                                quintile.Skip(2).Take(6).Select(Convert.ToDouble).ToList());
                        }).ToList()));

            return true;
        }

        private void ReadRainfallStatistics(TextReader reader)
        {
            // Always reads exactly twelve rows; fewer lines make ReadLine return null and Split
            // throw.
            for (int index = 0; index < 12; ++index)
            {
                var rainfallStatisticLine = reader.ReadLine().Split(',');
                var monthOfYear = Convert.ToInt32(rainfallStatisticLine[0]);
                var averageDailyRainfall = Convert.ToDouble(rainfallStatisticLine[1]);
                var averageInchesOfRainfall = Convert.ToDouble(rainfallStatisticLine[2]);
                RainfallStatistics.Add(new MonthRainfallStatistics(monthOfYear, averageDailyRainfall,
                    averageInchesOfRainfall));
            }
        }
    }
}
