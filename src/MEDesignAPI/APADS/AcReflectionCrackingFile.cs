/*
 * Reads a tab-separated monthly cracking output into MonthlyCracking, one FatigueCracking per data
 * row, and accepts only the ACC_ACC analysis type. CreateValidAnalysisTypeList and
 * ParseSpecifiedFile override IntermediateFileSpecifier members, and MonthlyCracking stays null
 * until ParseSpecifiedFile has run.
 */
using MEDesign;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.APADS
{
    public class AcReflectionCrackingFile : IntermediateFileSpecifier, IAcReflectionCrackingFile
    {
        public AcReflectionCrackingFile(string directory) : base(directory)
        {
        }

        public List<IFatigueCracking> MonthlyCracking { get; private set; }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = new List<eAnalysisType>();
            ValidAnalysisTypes.Add(eAnalysisType.ACC_ACC);
        }

        protected override void ParseSpecifiedFile()
        {
            // The first two lines are skipped as headers and empty lines are dropped. A row
            // "3<tab>0.25" becomes month 3, amount 0.25, with the amount read in the current
            // culture. One unparsable field aborts the whole list with ArgumentException, and a
            // row with no tab throws IndexOutOfRangeException at values[1].
            MonthlyCracking = File.ReadLines(FullSourceFilePathToParse)
                                .Skip(2)
                                .Where((line) => !string.IsNullOrEmpty(line))
                                .Select((line) =>
                                {
                                    string[] values = line.Split('\t');
                                    if (!int.TryParse(values[0], out int month) || !double.TryParse(values[1], out double amount))
                                    {
                                        throw new ArgumentException("Error detected in _AC_Refl_Crack_Crack file. Could not parse month or cracking amount.");
                                    }

                                    return (IFatigueCracking)new FatigueCracking(month, amount);
                                }).ToList();
        }
    }
}
