/*
 * Keeps every line of its file and reads three values from fixed line positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MEDesignAPI.Other
{
    public class DgdFile : IntermediateFileSpecifier, IDgdFile
    {
        public DgdFile(DirectoryInfo sourceDirectory) : base(sourceDirectory.FullName)
        {
        }

        public Double DesignYears { get; private set; } = Int32.MinValue;
        public DateTime OpenTrafficDate { get; private set; } = DateTime.MinValue;
        public List<String> RawLines { get; set; }
        public UnitType Units { get; private set; } = UnitType.EXCLUSIVEMIN;

        protected override void CreateValidAnalysisTypeList()
        {
        }

        protected override void ParseSpecifiedFile()
        {
            // The three readers below use zero-based indexes 11, 12 and 21, that is, the 12th,
            // 13th and 22nd lines.
            RawLines = File.ReadLines(FullSourceFilePathToParse).ToList();

            OpenTrafficDate = ReadOpenTrafficDate(RawLines);
            Units = ReadUnits(RawLines);
            DesignYears = ReadDesignYears(RawLines);
        }

        private Double ReadDesignYears(List<String> rawLines) => Double.Parse(rawLines[21]);

        private DateTime ReadOpenTrafficDate(List<String> rawLines) => DateTime.Parse(rawLines[11]);

        /// <summary>
        /// Enum.Parse here is case-sensitive, so the line must match a UnitType name exactly or be
        /// a numeric value.
        /// </summary>
        private UnitType ReadUnits(List<String> rawLines) => (UnitType)Enum.Parse(typeof(UnitType), rawLines[12]);
    }
}
