using System;
using MEDesign;
using MEDesignAPI.JULEA;
using MEDesignAPI.LORBEFEN;

namespace MEDesignAPI
{
    /// <summary>
    /// The analysis of one results folder: the climate-model files that the engines wrote there
    /// and the layered-elastic step that reads them.
    /// </summary>
    public class ProjectAnalysis : Analysis
    {
        public ProjectAnalysis(string directory, eAnalysisType analysisType)
            : base(new Lorbefen(new FreezeThawFile(directory, analysisType),
                                new DrainageFile(directory, analysisType),
                                new MoistureFlowFile(directory, analysisType),
                                ThermalFileOrNull(() => new ThermalPccFile(directory, analysisType)),
                                ThermalFileOrNull(() => new ThermalAcFile(directory, analysisType)),
                                new AirTemperatureDistributionByOneDegreeCelsiusFile(directory, analysisType),
                                new AirTemperatureDistributionByFiveDegreeCelsiusFile(directory, analysisType),
                                new FatigueFile(directory),
                                new ThornthwaiteMoistureIndexFile(directory, analysisType),
                                new SpaceFile(directory),
                                new NodalDepthFile(directory, analysisType)),
                   new Julea(directory))
        {
        }

        /// <summary>
        /// AC thermal files belong to asphalt analyses and PCC ones to concrete analyses; the kind
        /// whose constructor refuses the analysis type is left out as null.
        /// </summary>
        private static IThermalFile ThermalFileOrNull(Func<IThermalFile> create)
        {
            try
            {
                return create();
            }
            catch (ArgumentException e) when (e.ParamName == "analysisTypeRan")
            {
                return null;
            }
        }
    }
}
