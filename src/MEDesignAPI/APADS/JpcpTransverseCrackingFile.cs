/*
 * Reads a tab-separated file of monthly transverse cracking into TransverseCracking records,
 * accepting only the ACC_JPCP analysis type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using MEDesign;

namespace MEDesignAPI.APADS
{
    public class JpcpTransverseCrackingFile : IntermediateFileSpecifier, IJpcpTransverseCrackingFile
    {
        public JpcpTransverseCrackingFile(string directory) : base(directory)
        {
        }

        public List<ITransverseCracking> MonthlyCracking
        {
            get;
            private set;
        }

        protected override void CreateValidAnalysisTypeList()
        {
            ValidAnalysisTypes = new List<eAnalysisType>();
            ValidAnalysisTypes.Add(eAnalysisType.ACC_JPCP);
        }

        protected override void ParseSpecifiedFile()
        {
            // The first two lines are skipped as headers, empty lines are dropped, and only the
            // first two columns are read; unlike the ParseOrDefault-based files, a bad month or
            // amount stops the whole parse with an ArgumentException.
            MonthlyCracking = File
                .ReadLines(FullSourceFilePathToParse)
                .Skip(2)
                .Where(line => !string.IsNullOrEmpty(line))
                .Select(line =>
                {
                    // A line with no tab yields one field, so reading lineData[1] throws
                    // IndexOutOfRangeException.
                    var lineData = line.Split('\t');
                    int month;
                    double amount;
                    if (!int.TryParse(lineData[0], out month) || !double.TryParse(lineData[1], out amount))
                    {
                        throw new ArgumentException("Error detected in _PCC_Refl_Crack_Crack file. Could not parse month or cracking amount."); 
                    }
                    return new TransverseCracking(month, amount) as ITransverseCracking;
                })
                .ToList();
        }
    }
}
