/*
 * Holds the stress/strain locations for one project directory, with layer-modulus and fatigue
 * files opened from that directory in the constructor. GetMonthYear lists the fatigue file's
 * months.
 */
using MEDesignAPI.APADS;
using MEDesignAPI.LORBEFEN;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MEDesignAPI.JULEA
{
    public class Julea : IJulea
    {
        private IFatigueFile FatigueFile;
        private ILayerModulusFile LayerModulusFile;

        public Julea(String directory)
        {
            MeDesignProjectDirectory = directory;

            // Starts empty; nothing here fills it.
            AnalysisLocations = new List<StressStrain>();
            LayerModulusFile = new LayerModulusFile(directory);
            FatigueFile = new FatigueFile(directory);
        }

        public List<StressStrain> AnalysisLocations { get; set; }
        public DateTime Date { get; set; }
        public String MeDesignProjectDirectory { get; }
        public Int32 Quintile { get; set; }

        /// <summary>
        /// The analysis months of the fatigue file, in file order, as "MM/yyyy".
        /// </summary>
        public List<String> GetMonthYear()
        {
            // Distinct keeps first-seen order, so several entries in the same month collapse into
            // one; for example, a date in March 2015 gives "03/2015".
            return FatigueFile.MonthlyFatigues.Select(month => month.Date.ToString("MM/yyyy", CultureInfo.InvariantCulture)).Distinct().ToList();
        }

        public Boolean Update()
        {
            return true;
        }
    }
}
