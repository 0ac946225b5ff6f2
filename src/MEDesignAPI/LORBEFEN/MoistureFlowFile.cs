/*
 * Reads a two-block file: saturated permeabilities, one per layer, up to the first blank line,
 * then porosities after it. Each value is taken from the text that follows a search pattern. The
 * count of the first block becomes NumberOfLayers, and every analysis type is accepted.
 */
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.LORBEFEN
{
    public class MoistureFlowFile : IntermediateFileSpecifier, IMoistureFlowFile
    {
        public MoistureFlowFile(string sourceFilePath, MEDesign.eAnalysisType analysisTypeRan) : base(sourceFilePath, analysisTypeRan)
        {
        }

        public int NumberOfLayers { get; private set; }
        public List<double> Porosities { get; private set; }
        public List<double> SaturatedPermeabilities { get; private set; }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = Enum.GetValues(typeof(MEDesign.eAnalysisType)).Cast<MEDesign.eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            string[] lines = File.ReadAllLines(FullSourceFilePathToParse);

            SaturatedPermeabilities = lines
                .TakeWhile(line => !line.IsEmptyOrSpace())
                .Select(PatternValueParser(GetSearchPatternValue(
                    SearchPatternName.saturatedPermeability)))
                .ToList();

            // NumberOfLayers also positions the second block: skipping that many lines plus one
            // passes both the permeability lines and the blank separator.
            NumberOfLayers = SaturatedPermeabilities.Count;

            // Every non-blank line after the blank one is parsed, so a trailing blank line is
            // skipped.
            Porosities = lines
                .Skip(NumberOfLayers + 1)
                .Where(line => !line.IsEmptyOrSpace())
                .Select(PatternValueParser(GetSearchPatternValue(
                    SearchPatternName.porosity)))
                .ToList();
        }

        static Func<string, double> PatternValueParser(string pattern) =>
            (line) => Convert.ToDouble(line.Substring(line.IndexOf(pattern) + pattern.Length));
    }
}
