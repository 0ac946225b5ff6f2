/*
 * Parses a comma-separated file into one MonthlyFlexibleDistresses record per non-empty line and
 * lists the eight ACC analysis types it accepts. Each row must have at least twelve fields: fewer
 * throw IndexOutOfRangeException, and later fields are ignored.
 */
using System.IO;
using System.Linq;

using MEDesign;

namespace MEDesignAPI.APADS
{
    public class FlexibleDistressFile : IntermediateFileSpecifier, IFlexibleDistressFile
    {
        public FlexibleDistressFile(string directory)
            : base(directory) { }

        public System.Collections.Generic.List<IMonthlyFlexibleDistress> Distresses
        {
            get;
            private set;
        }

        protected override void CreateValidAnalysisTypeList()
        {
            // The list is built locally and assigned once at the end, so ValidAnalysisTypes never
            // holds a partly filled list.
            System.Collections.Generic.List<eAnalysisType> validAnalysisTypeList = new System.Collections.Generic.List<eAnalysisType>();
            validAnalysisTypeList.Add(eAnalysisType.ACC_ACC);
            validAnalysisTypeList.Add(eAnalysisType.ACC_ACC_INTERLAYER);
            validAnalysisTypeList.Add(eAnalysisType.ACC_ACC_SEMIRIGID);
            validAnalysisTypeList.Add(eAnalysisType.ACC_ACC_SEAL);
            validAnalysisTypeList.Add(eAnalysisType.ACC_CRCP);
            validAnalysisTypeList.Add(eAnalysisType.ACC_FRAC_CRCP);
            validAnalysisTypeList.Add(eAnalysisType.ACC_FRAC_JPCP);
            validAnalysisTypeList.Add(eAnalysisType.ACC_JPCP);
            ValidAnalysisTypes = validAnalysisTypeList;
        }

        protected override void ParseSpecifiedFile()
        {
            Distresses = File
                .ReadLines(FullSourceFilePathToParse)
                .Where(line => !string.IsNullOrEmpty(line))
                .Select(row => row.Split(new[] { ',' }))
                .Select(a => new MonthlyFlexibleDistresses(
                    ParseOrDefault<int>(int.TryParse, a[0]),
                    ParseOrDefault<double>(double.TryParse, a[1]),
                    ParseOrDefault<double>(double.TryParse, a[2]),
                    ParseOrDefault<double>(double.TryParse, a[3]),
                    ParseOrDefault<double>(double.TryParse, a[4]),
                    ParseOrDefault<double>(double.TryParse, a[5]),
                    ParseOrDefault<double>(double.TryParse, a[6]),
                    ParseOrDefault<double>(double.TryParse, a[7]),
                    ParseOrDefault<double>(double.TryParse, a[8]),
                    ParseOrDefault<double>(double.TryParse, a[9]),
                    ParseOrDefault<double>(double.TryParse, a[10]),
                    ParseOrDefault<double>(double.TryParse, a[11])))
                .ToList<IMonthlyFlexibleDistress>();
        }
    }
}
