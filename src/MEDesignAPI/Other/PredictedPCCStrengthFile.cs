/*
 * Turns each comma-separated line of its file, with no header skipped, into a
 * PredictedPccStrength.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace MEDesignAPI.Other
{
    public class PredictedPccStrengthFile : IntermediateFileSpecifier, IPredictedPccStrengthFile
    {
        public List<IPredictedPccStrength> PCCStrengths { get; private set; }

        public PredictedPccStrengthFile(String sourceDirectory) : base(sourceDirectory)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            var queryLines = File.ReadLines(FullSourceFilePathToParse);
            PCCStrengths = (from line in queryLines
                            let parsedLines = line.Split(',')
                            select (IPredictedPccStrength)new PredictedPccStrength(parsedLines[1], Convert.ToInt32(parsedLines[0]), Convert.ToDouble(parsedLines[3]), Convert.ToDouble(parsedLines[2]))).ToList();
        }
    }
}
