/*
 * Reads a count line followed by twice that many value lines, and stores each consecutive pair of
 * lines as a Prony series term of E and Lambda.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.Modulus
{
    public class ModulusOutFile : IntermediateFileSpecifier, IModulusOutFile
    {
        /// <summary>
        /// This initializer runs before the base constructor calls ParseSpecifiedFile, so the list
        /// exists when parsing adds to it.
        /// </summary>
        public List<IPronySeriesPair> PronySeries { get; }
            = new List<IPronySeriesPair>();

        public ModulusOutFile(DirectoryInfo sourceDirectory) : base(sourceDirectory.FullName)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            var rawLines = File.ReadLines(FullSourceFilePathToParse);

            PronySeries.AddRange(
                from numberedLine in rawLines.Skip(1).Take(2 * int.Parse(rawLines.First())).Select<String, Tuple<String, Int32>>(Tuple.Create)
                group numberedLine.Item1 by numberedLine.Item2 / 2 into linePair // each group holds two consecutive lines; the line number is Item2
                select new PronySeriesPair
                (
                    double.Parse(linePair.First()),
                    double.Parse(linePair.Last())
                )
            );
        }
    }

    class PronySeriesPair : IPronySeriesPair
    {
        public PronySeriesPair(Double e, Double lambda)
        {
            E = e;
            Lambda = lambda;
        }

        public Double E { get; }
        public Double Lambda { get; }
    }
}
