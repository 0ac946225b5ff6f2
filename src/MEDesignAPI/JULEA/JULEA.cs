using MEDesignAPI.APADS;
using MEDesignAPI.LORBEFEN;
using System;
using System.Collections.Generic;

namespace MEDesignAPI.JULEA
{
    /// <summary>
    /// Opens the layer modulus and fatigue files at construction.
    /// </summary>
    public class Julea : IJulea
    {
        private IFatigueFile FatigueFile;
        private ILayerModulusFile LayerModulusFile;

        public Julea(String directory)
        {
            MeDesignProjectDirectory = directory;

            AnalysisLocations = new List<StressStrain>();
            LayerModulusFile = new LayerModulusFile(directory);
            FatigueFile = new FatigueFile(directory);
        }

        public List<StressStrain> AnalysisLocations { get; set; }
        public DateTime Date { get; set; }
        public String MeDesignProjectDirectory { get; }
        public Int32 Quintile { get; set; }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public List<String> GetMonthYear()
        {
            return null;
        }

        public Boolean Update()
        {
            return true;
        }
    }
}
