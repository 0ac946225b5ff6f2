/*
 * ThermalFile variant that inherits all parsing and lookups and only sets its accepted analysis
 * types. There are ten, covering FLEXIBLE, SEMI_RIGID and the AC overlay combinations.
 * ThermalPccFile's list also includes ACC_JPCP and ACC_CRCP.
 */
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    public class ThermalAcFile : ThermalFile
    {
        public ThermalAcFile(string sourceFilePath, MEDesign.eAnalysisType analysisTypeRan) : base(sourceFilePath, analysisTypeRan)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = new List<MEDesign.eAnalysisType>
            {
                MEDesign.eAnalysisType.ACC_JPCP,
                MEDesign.eAnalysisType.ACC_CRCP,
                MEDesign.eAnalysisType.ACC_ACC,
                MEDesign.eAnalysisType.ACC_ACC_INTERLAYER,
                MEDesign.eAnalysisType.ACC_ACC_SEMIRIGID,
                MEDesign.eAnalysisType.ACC_ACC_SEAL,
                MEDesign.eAnalysisType.FLEXIBLE,
                MEDesign.eAnalysisType.SEMI_RIGID,
                MEDesign.eAnalysisType.ACC_FRAC_CRCP,
                MEDesign.eAnalysisType.ACC_FRAC_JPCP
            };
        }
    }
}
