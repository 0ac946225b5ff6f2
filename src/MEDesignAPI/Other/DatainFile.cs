/*
 * Reads two comma-separated numbers from the third line of its file.
 */
using MEDesignAPI.Utility;
using System;
using System.IO;
using System.Linq;

namespace MEDesignAPI.Other
{
    public class DataInFile : IntermediateFileSpecifier, IDataInFile
    {
        /// <summary>
        /// These NaN initializers run before the base constructor parses, so a parse that succeeds
        /// overwrites them.
        /// </summary>
        public Double SigmaM { get; private set; } = Double.NaN;
        public Double ThermalStressCoefficientOfThermalExpansion { get; private set; } = Double.NaN;

        public DataInFile(DirectoryInfo sourceDirectory) : base(sourceDirectory.FullName)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            var queryLines = File.ReadLines(FullSourceFilePathToParse);

            // ElementAt(2) is the third line; a file with fewer lines throws.
            var parsedLine = StringUtility.SplitTextByComma(queryLines.ElementAt(2));
            SigmaM = double.Parse(parsedLine[0]);
            ThermalStressCoefficientOfThermalExpansion = double.Parse(parsedLine[1]);
        }
    }
}
