/*
 * Reads a comma-separated file of monthly layer moduli into MonthModulus records, one per row,
 * with the month first and one modulus per layer after it.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace MEDesignAPI.APADS
{
    class LayerModulusFile : IntermediateFileSpecifier, ILayerModulusFile
    {
        public LayerModulusFile(string directory) : base(directory)
        {
        }

        public List<IMonthModulus> MonthlyModulus
        {
            get;
            private set;
        }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        /// <summary>
        /// Parse the delimited file and populate the MonthlyModulus list with the good data.
        /// </summary>
        protected override void ParseSpecifiedFile()
        {
            // After two header lines, reading stops at the first blank or whitespace-only line, so
            // any rows after it are ignored; Convert throws FormatException on non-numeric text.
            MonthlyModulus = File
                .ReadLines(FullSourceFilePathToParse)
                .Skip(2)
                .TakeWhile(line => !string.IsNullOrWhiteSpace(line))
                .Select(line =>
                {
                    var modulii = line.Split(',');
                    var month = Convert.ToInt32(modulii[0]);
                    var modulusByLayer = modulii.Skip(1).Select(Convert.ToDouble).ToList();
                    return new MonthModulus(month, modulusByLayer) as IMonthModulus;

                })
                .ToList();
        }
    }
}
