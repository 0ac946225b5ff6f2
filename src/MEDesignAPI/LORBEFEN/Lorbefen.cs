/*
 * Groups eleven parsed intermediate files behind ILorbefen, each taken once in the constructor and
 * exposed read-only. Nothing is parsed or checked here, so a null argument is stored as given.
 * MoistureFile and the two AirTemperatureDistributionFileBy...File properties are aliases that
 * return the same objects as MoistureFlowFile and the AirTemperatureDistributionBy...DegreeFile
 * properties.
 */
using MEDesign;

namespace MEDesignAPI.LORBEFEN
{
    public class Lorbefen : ILorbefen
    {
        /// <summary>
        /// Two IThermalFile parameters and two IAirTemperatureDistributionFile parameters share a
        /// type, so the compiler will not catch a swap. The PCC thermal file comes before the AC
        /// one, and the one-degree distribution comes before the five-degree one.
        /// </summary>
        public Lorbefen(IFreezeThawFile freezeThawFile, IDrainageFile drainageFile,
            IMoistureFlowFile moistureFlowFile, IThermalFile thermalPCCFile,
            IThermalFile thermalACFile, IAirTemperatureDistributionFile airTemperatureDistributionByOneDegreeFile,
            IAirTemperatureDistributionFile airTemperatureDistributionByFiveDegreeFile,
            IFatigueFile fatigueFile, IThornthwaiteMoistureIndexFile thornthwaiteMoistureIndexFile,
            ISpaceFile spaceFile, INodalDepthFile nodalDepthFile)
        {
            FreezeThawFile = freezeThawFile;
            DrainageFile = drainageFile;
            MoistureFlowFile = moistureFlowFile;
            ThermalACFile = thermalACFile;
            ThermalPCCFile = thermalPCCFile;
            AirTemperatureDistributionByOneDegreeFile = airTemperatureDistributionByOneDegreeFile;
            AirTemperatureDistributionByFiveDegreeFile = airTemperatureDistributionByFiveDegreeFile;
            FatigueFile = fatigueFile;
            ThornthwaiteMoistureIndexFile = thornthwaiteMoistureIndexFile;
            SpaceFile = spaceFile;
            NodalDepthFile = nodalDepthFile;
        }

        public IThermalFile ThermalACFile { get; }
        public IThermalFile ThermalPCCFile { get; }
        public IFatigueFile FatigueFile { get; }
        public IFreezeThawFile FreezeThawFile { get; }
        public IDrainageFile DrainageFile { get; }
        public IMoistureFlowFile MoistureFlowFile { get; }
        public IThornthwaiteMoistureIndexFile ThornthwaiteMoistureIndexFile { get; }
        public ISpaceFile SpaceFile { get; }
        public INodalDepthFile NodalDepthFile { get; }
        /// <summary>
        /// Same object as AirTemperatureDistributionByFiveDegreeFile, under a second name.
        /// </summary>
        public IAirTemperatureDistributionFile AirTemperatureDistributionFileByFiveDegreesFile => AirTemperatureDistributionByFiveDegreeFile;
        public IAirTemperatureDistributionFile AirTemperatureDistributionFileByOneDegreeFile => AirTemperatureDistributionByOneDegreeFile;

        public IMoistureFlowFile MoistureFile => MoistureFlowFile;

        public IAirTemperatureDistributionFile AirTemperatureDistributionByFiveDegreeFile { get; }

        public IAirTemperatureDistributionFile AirTemperatureDistributionByOneDegreeFile { get; }
    }
}
