/*
 * Reads one nodal depth per non-empty line, with spaces removed, into LorbefenNodalDepths; list
 * position is the zero-based node number. Every analysis type is accepted.
 */
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.LORBEFEN
{
    public class NodalDepthFile : IntermediateFileSpecifier, INodalDepthFile
    {
        public NodalDepthFile(string sourceFilePath, MEDesign.eAnalysisType analysisTypeRan)
            : base(sourceFilePath, analysisTypeRan)
        {
        }

        public List<double> LorbefenNodalDepths { get; private set; }

        /// <summary>
        /// Indexes directly, so a node outside 0 to Count-1 throws ArgumentOutOfRangeException, and
        /// a call before parsing meets a null list.
        /// </summary>
        public double GetNodalDepth(int node) => LorbefenNodalDepths[node];

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = Enum.GetValues(typeof(MEDesign.eAnalysisType)).Cast<MEDesign.eAnalysisType>().ToList();
        }

        protected override void ParseSpecifiedFile()
        {
            LorbefenNodalDepths = File.ReadLines(FullSourceFilePathToParse)
                                .Where(line => !string.IsNullOrEmpty(line))
                                .Select(line => Convert.ToDouble(StringUtility.RemoveSpaces(line))).ToList();
        }
    }
}
