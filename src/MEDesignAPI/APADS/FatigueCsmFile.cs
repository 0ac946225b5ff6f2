/*
 * Parses a comma-separated file into SemiRigidFatigueCracking records of month, cracking percent
 * and damage, and lists SEMI_RIGID as its only valid analysis type.
 */
using System.IO;
using System.Linq;

using MEDesign;

namespace MEDesignAPI.APADS
{
    public class FatigueCsmFile : IntermediateFileSpecifier, IFatigueCsmFile
    {
        public FatigueCsmFile(string sourceFileDirectory)
            : base(sourceFileDirectory) { }

        public System.Collections.Generic.List<ISemiRigidFatigueCracking> SemiRigidFatigueCracking
        {
            get;
            private set;
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = new System.Collections.Generic.List<eAnalysisType>();
            ValidAnalysisTypes.Add(eAnalysisType.SEMI_RIGID);
        }

        protected override void ParseSpecifiedFile()
        {
            // Empty lines are dropped but a whitespace-only line is not; any row with fewer than
            // three fields throws IndexOutOfRangeException, and extra fields are ignored.
            SemiRigidFatigueCracking = File
                .ReadLines(FullSourceFilePathToParse)
                .Where(line => !string.IsNullOrEmpty(line))
                .Select(row => row.Split(new[] { ',' }))
                .Select(a => new SemiRigidFatigueCracking(ParseOrDefault<int>(int.TryParse, a[0]), ParseOrDefault<double>(double.TryParse, a[1]), ParseOrDefault<double>(double.TryParse, a[2])))
                .ToList<ISemiRigidFatigueCracking>();
        }
    }
}
