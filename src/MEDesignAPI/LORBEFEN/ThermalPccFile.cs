/*
 * ThermalFile variant that inherits all parsing and lookups and only sets its accepted analysis
 * types. There are thirteen, covering JPCP, CRCP, JPCP_RESTORE, their overlay combinations, and
 * PCC_JPCP and PCC_CRCP. Both this list and ThermalAcFile's include ACC_JPCP and ACC_CRCP.
 */
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    public class ThermalPccFile : ThermalFile
    {
        public ThermalPccFile(string sourceFilePath, MEDesign.eAnalysisType analysisTypeRan)
            : base(sourceFilePath, analysisTypeRan)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = new List<MEDesign.eAnalysisType>
            {
                MEDesign.eAnalysisType.ACC_JPCP,
                MEDesign.eAnalysisType.ACC_CRCP,
                MEDesign.eAnalysisType.CRCP,
                MEDesign.eAnalysisType.CRCP_ACC,
                MEDesign.eAnalysisType.CRCP_CRCP,
                MEDesign.eAnalysisType.CRCP_JPCP,
                MEDesign.eAnalysisType.JPCP,
                MEDesign.eAnalysisType.JPCP_ACC,
                MEDesign.eAnalysisType.JPCP_CRCP,
                MEDesign.eAnalysisType.JPCP_JPCP,
                MEDesign.eAnalysisType.JPCP_RESTORE,
                MEDesign.eAnalysisType.PCC_JPCP,
                MEDesign.eAnalysisType.PCC_CRCP
            };
        }
    }
}
