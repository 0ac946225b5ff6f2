/*
 * Parses a space-separated file. The second cell of the first row gives how many
 * temperature/shift-factor rows follow, and the first cell of the last non-empty row is M.
 */
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.Other
{
    public class ComplyInFile : IntermediateFileSpecifier, IComplyInFile
    {
        public ComplyInFile(DirectoryInfo sourceDirectory) : base(sourceDirectory.FullName)
        {
        }

        public Double M { get; private set; }
        public List<TempShiftFactor> ShiftFactors { get; private set; }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            var parsedLines =
                from line in File.ReadLines(FullSourceFilePathToParse)
                select StringUtility.SplitTextBySpace(line);

            var rawData = parsedLines.ToArray();

            ShiftFactors =
                (from cells in rawData.Skip(1).Take(int.Parse(rawData[0][1]))
                 select new TempShiftFactor
                 {
                     TempC = double.Parse(cells[0]),
                     OneOverShiftFactor = double.Parse(cells[1])
                 }).ToList();

            // Blank lines split into empty arrays and are filtered out, so Last finds the final
            // row that holds data.
            M = double.Parse((from cells in rawData where cells.Length > 0 select cells).Last()[0]);
        }
    }
}
