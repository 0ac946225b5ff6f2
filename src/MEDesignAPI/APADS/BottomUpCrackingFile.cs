/*
 * Reads the bottom-up cracking output into MonthlyCracking with the same row layout and rules as
 * AcReflectionCrackingFile. It accepts eight analysis types: ACC_ACC with its interlayer,
 * semi-rigid and seal variants, and the ACC_CRCP, ACC_JPCP, ACC_FRAC_CRCP and ACC_FRAC_JPCP
 * combinations. MonthlyCracking stays null until ParseSpecifiedFile has run.
 */
using MEDesign;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.APADS
{
    public class BottomUpCrackingFile : IntermediateFileSpecifier, IBottomUpCrackingFile
    {
        public BottomUpCrackingFile(string directory) : base(directory)
        {
        }

        public List<IFatigueCracking> MonthlyCracking { get; private set; }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = new List<eAnalysisType>
            {
                eAnalysisType.ACC_ACC,
                eAnalysisType.ACC_ACC_INTERLAYER,
                eAnalysisType.ACC_ACC_SEMIRIGID,
                eAnalysisType.ACC_ACC_SEAL,
                eAnalysisType.ACC_CRCP,
                eAnalysisType.ACC_FRAC_CRCP,
                eAnalysisType.ACC_FRAC_JPCP,
                eAnalysisType.ACC_JPCP
            };
        }

        protected override void ParseSpecifiedFile()
        {
            // Skips two header lines and any empty lines, then splits each row on tabs. Field 0 is
            // an int month and field 1 a double amount in the current culture; further fields are
            // ignored. A bad field throws ArgumentException before the assignment, so no partial
            // list replaces the old value.
            MonthlyCracking = File.ReadLines(FullSourceFilePathToParse)
                                .Skip(2)
                                .Where((line) => !string.IsNullOrEmpty(line))
                                .Select((line) =>
                                {
                                    string[] values = line.Split('\t');
                                    if (!int.TryParse(values[0], out int month) || !double.TryParse(values[1], out double amount))
                                    {
                                        throw new ArgumentException("Error detected in _Bottom_Up_Refl_Crack_Crack file. Could not parse month or cracking amount.");
                                    }

                                    return (IFatigueCracking)new FatigueCracking(month, amount);
                                }).ToList();
        }
    }
}
