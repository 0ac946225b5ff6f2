/*
 * Shared parser for the axle files. Each comma-separated line gives a key, a month name and one
 * value per category, and the values go into a 12-row matrix for that key. A concrete subclass
 * only decides, through its type name, which file the base constructor opens.
 */
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.Traffic
{
    public abstract class AxleFile : IntermediateFileSpecifier, IAxleFile
    {
        /// <summary>
        /// Maps month names to zero-based matrix rows; lookups lower-case the month text from the
        /// file first.
        /// </summary>
        private static readonly IReadOnlyDictionary<String, Int32> MonthIndexLookup = new Dictionary<String, Int32>()
        {
            {"january", 0 },
            {"february", 1 },
            {"march", 2 },
            {"april", 3 },
            {"may", 4 },
            {"june", 5 },
            {"july", 6 },
            {"august", 7 },
            {"september", 8 },
            {"october", 9 },
            {"november", 10 },
            {"december", 11 }
        };

        public Dictionary<Int32, Double[,]> Data { get; } = new Dictionary<Int32, Double[,]>();
        /// <summary>
        /// The negative sentinel means not yet set. Its initializer runs before parsing, so the
        /// first line fixes the column count.
        /// </summary>
        public Int32 LoadCategoryCount { get; private set; } = Int32.MinValue;

        protected AxleFile(DirectoryInfo sourceDirectory) : base(sourceDirectory.FullName)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            var parsedLines =
                from line in File.ReadLines(FullSourceFilePathToParse)
                select line.Split(',');

            foreach (String[] line in parsedLines)
            {
                // The count comes from the first line only, as its cells minus the key and the
                // month. Later lines with fewer cells throw, and extra cells are ignored.
                if (LoadCategoryCount < 0)
                    LoadCategoryCount = line.Length - 2;

                Int32 loadCategory = Int32.Parse(line[0]);
                if (!Data.ContainsKey(loadCategory))
                {
                    // NaN marks the months the file never lists for this key.
                    Data[loadCategory] = new Double[12, LoadCategoryCount];

                    foreach (Int32 monthIndex in Enumerable.Range(0, 12))
                    {
                        foreach (Int32 loadCategoryIndex in Enumerable.Range(0, LoadCategoryCount))
                        {
                            Data[loadCategory][monthIndex, loadCategoryIndex] = Double.NaN;
                        }
                    }
                }

                // A month name that is not in the lookup throws KeyNotFoundException.
                Int32 currentMonthIndex = MonthIndexLookup[line[1].ToLower()];
                foreach (Int32 loadCategoryIndex in Enumerable.Range(0, LoadCategoryCount))
                {
                    // With two categories, "5,March,1.0,2.0" sets Data[5][2,0] to 1 and
                    // Data[5][2,1] to 2; a repeated month overwrites earlier values.
                    Data[loadCategory][currentMonthIndex, loadCategoryIndex] = Double.Parse(line[loadCategoryIndex + 2]);
                }
            }
        }
    }
}
