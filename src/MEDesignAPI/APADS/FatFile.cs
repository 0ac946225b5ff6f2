/*
 * Reads a tab-separated damage file into sublayer thicknesses, wander locations and per-month
 * damage rows, and answers damage lookups by month, sublayer and wander location.
 * ParseSpecifiedFile must run before GetDamage, because it is the only code here that assigns the
 * properties.
 */
using System;
using System.IO;
using System.Linq;

namespace MEDesignAPI.APADS
{
    public class FatFile : IntermediateFileSpecifier, IFatFile
    {
        public FatFile(string directory) : base(directory)
        {
        }

        public System.Collections.Generic.List<System.Collections.Generic.List<double>> MonthDamages
        {
            get;
            private set;
        }

        public int NumberOfSublayers
        {
            get;
            private set;
        }

        public int NumberWanderLocations
        {
            get;
            private set;
        }

        public System.Collections.Generic.List<double> ThicknessSublayer
        {
            get;
            private set;
        }

        public System.Collections.Generic.List<double> WanderLocations
        {
            get;
            private set;
        }

        /// <summary>
        /// Each month row is flat and ordered by wander location first: with 3 sublayers,
        /// wanderLocation 2 and sublayer 1 read index 2*3+1 = 7.
        /// </summary>
        public double GetDamage(int month, int sublayer, int wanderLocation) => MonthDamages[month][wanderLocation * NumberOfSublayers + sublayer];

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            var fileLines = File.ReadAllLines(FullSourceFilePathToParse);
            NumberOfSublayers = Convert.ToInt32(fileLines[0]);
            ThicknessSublayer = fileLines[1].Split('\t').Select(Convert.ToDouble).ToList();
            NumberWanderLocations = Convert.ToInt32(fileLines[2]);
            WanderLocations = fileLines.Skip(3).Take(NumberWanderLocations).Select(line => Convert.ToDouble(line.Split('\t')[0])).ToList();
            MonthDamages = fileLines.Skip(3 + NumberWanderLocations + 1).TakeWhile(line => !string.IsNullOrWhiteSpace(line)).Select(line => line.Split('\t').Select(Convert.ToDouble).ToList()).ToList();
        }
    }
}
