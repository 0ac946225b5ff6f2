/*
 * Parses a comma-separated layout: a sublayer count N, then N sublayer lines, one skipped line,
 * and subseason blocks up to the first blank line. Each block is a header of subseason number,
 * date and sublayer count S, then S profile lines of number, modulus and moisture. It ends with
 * one summary line of four values for the top of subgrade and the position below it. Sublayers and
 * Subseasons are filled in that order in one pass.
 */
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.LORBEFEN
{
    public class SpaceFile : IntermediateFileSpecifier, ISpaceFile
    {

        public List<ISublayer> Sublayers { get; private set; }
        public List<ISubseason> Subseasons { get; private set; }

        public SpaceFile(string directory) : base(directory)
        {
        }

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            string[] lines = File.ReadAllLines(FullSourceFilePathToParse);
            // The first line holds N. Take(N) stops quietly if fewer sublayer lines exist, but the
            // later offsets still assume N.
            int numberSublayer = Convert.ToInt32(lines[0]);

            Sublayers = lines
                .Skip(1)
                .Take(numberSublayer)
                .Select((line) =>
                {
                    string[] values = line.Split(',');
                    return new Sublayer(Convert.ToInt32(values[0]),
                                        Convert.ToInt32(values[1]),
                                        Convert.ToDouble(values[2]));
                }).ToList<ISublayer>();

            // Skips the count line, the N sublayer lines and one more line, so with N = 4 the
            // subseason data starts at the seventh line.
            string[] subseasons = lines
                .Skip(1 + numberSublayer + 1)
                .TakeWhile(line => !string.IsNullOrWhiteSpace(line))
                .ToArray<string>();

            Subseasons = new List<ISubseason>();

            for (int currentIndex = 0; currentIndex < subseasons.Length;)
            {
                string[] values = subseasons[currentIndex].Split(',');
                int subseason = Convert.ToInt32(values[0]);
                // Convert.ToDateTime parses with the current culture.
                DateTime date = Convert.ToDateTime(values[1]);
                int sublayerNumber = Convert.ToInt32(values[2]);

                List<IModulusMoisture> profile = subseasons.Skip(currentIndex + 1).Take(sublayerNumber).Select((line) =>
                {
                    string[] subseasonValues = line.Split(',');

                    return new ModulusMoisture(Convert.ToInt32(subseasonValues[0]),
                                               Convert.ToDouble(subseasonValues[1]),
                                               Convert.ToDouble(subseasonValues[2]));
                }).ToList<IModulusMoisture>();

                // The summary line sits right after the S profile lines. A final block shorter
                // than S + 2 lines throws IndexOutOfRangeException here.
                string subseasonOutputLine = subseasons[currentIndex + 1 + sublayerNumber];
                string[] subseasonOutputValues = subseasonOutputLine.Split(',');

                IModulusMoisture topOfSubgrade = new ModulusMoisture(-1,
                                                                Convert.ToDouble(subseasonOutputValues[0]),
                                                                Convert.ToDouble(subseasonOutputValues[1]));

                IModulusMoisture belowTopOfSubgrade = new ModulusMoisture(-1,
                                                                     Convert.ToDouble(subseasonOutputValues[2]),
                                                                     Convert.ToDouble(subseasonOutputValues[3]));

                Subseasons.Add(new Subseason(date,
                                             subseason,
                                             sublayerNumber,
                                             profile,
                                             topOfSubgrade,
                                             belowTopOfSubgrade));
                // Advances past the header, the S profile lines and the summary; with S = 3 the
                // next header is five lines on.
                currentIndex += 1 + sublayerNumber + 1;
            }

        }
    }
}
