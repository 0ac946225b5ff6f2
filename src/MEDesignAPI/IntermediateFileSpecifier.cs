/*
 * Base class for readers of intermediate files. A constructor looks up the file name registered
 * for the concrete type in an XML configuration beside the application and joins it to the given
 * directory. It then asks the subclass for its accepted analysis types and has the subclass parse
 * the file, all before the subclass constructor body runs. The second constructor also rejects an
 * unlisted analysis type and afterwards reads projectStartDate.txt from the same directory. So
 * ProjectStartDate and ProjectTotalMonths are still unset while ParseSpecifiedFile runs, and only
 * that constructor fills them.
 */
using MEDesignAPI.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DarwinDataObjects;

namespace MEDesignAPI
{
    public abstract class IntermediateFileSpecifier : IIntermediateFileSpecifier
    {
        /// <summary>
        /// The path is built from the application base directory, not the working directory, so the
        /// XML must sit next to the binaries.
        /// </summary>
        private static readonly String ConfigXMLFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MEDesignAPIConfiguration.xml");

        protected MEDesignProject AssociatedProject { get; set; }
        protected String ExecutableFileName { get; set; }
        protected String FullSourceFilePathToParse { get; set; }
        protected DateTime ProjectStartDate { get; set; }
        protected Int32 ProjectTotalMonths { get; set; }
        protected String SourceFileName { get; set; }
        protected List<MEDesign.eAnalysisType> ValidAnalysisTypes { get; set; } = new List<MEDesign.eAnalysisType>();
        protected delegate bool TryParser<T>(string s, out T value);

        protected IntermediateFileSpecifier(String sourceFileDirectory)
        {
            if (sourceFileDirectory == null)
                throw new ArgumentNullException(nameof(sourceFileDirectory));

            // GetType() makes the lookup use the concrete subclass name. If the configuration has
            // no entry for it, the name is null and Path.Combine throws.
            SourceFileName = GetAssociatedIntermediateFileName();
            FullSourceFilePathToParse = Path.Combine(sourceFileDirectory, SourceFileName);

            // These virtual calls reach subclass overrides before the subclass constructor body
            // runs; by then only subclass field initializers have executed.
            CreateValidAnalysisTypeList();
            ParseSpecifiedFile();
        }

        protected IntermediateFileSpecifier(String sourceFileDirectory, MEDesign.eAnalysisType analysisTypeRan)
        {
            if (sourceFileDirectory == null)
                throw new ArgumentNullException(nameof(sourceFileDirectory));

            SourceFileName = GetAssociatedIntermediateFileName();
            ExecutableFileName = GetAssociatedExecutableFileName();
            FullSourceFilePathToParse = Path.Combine(sourceFileDirectory, SourceFileName);

            CreateValidAnalysisTypeList();

            // The list must be built first, since IsValid only consults ValidAnalysisTypes.
            if (IsValid(analysisTypeRan))
                ParseSpecifiedFile();
            else
                throw new ArgumentException("Invalid analysis type", nameof(analysisTypeRan));

            SetProjectStartDate(sourceFileDirectory);
        }

        protected abstract void CreateValidAnalysisTypeList();

        protected abstract void ParseSpecifiedFile();



        public Boolean IsValid(MEDesign.eAnalysisType toCheck) => ValidAnalysisTypes.Contains(toCheck);

        /// <summary>
        /// Reloads the configuration file on each call and gives an empty string when no pattern
        /// matches.
        /// </summary>
        protected String GetSearchPatternValue(SearchPatternName patternName) => XmlParser.GetSearchPatternString(ConfigXMLFilePath, GetType(), patternName);
        /// <summary>
        /// Ignores the parser's success flag and returns whatever it wrote to the out value; for
        /// the framework TryParse methods that is the type's default on failure.
        /// </summary>
        protected static T ParseOrDefault<T>(TryParser<T> tryParser, String s)
        {
            T ret;
            tryParser(s, out ret);
            return ret;
        }

        private String GetAssociatedExecutableFileName() => XmlParser.GetExecutableFilenameFromXMLDocument(ConfigXMLFilePath, GetType());
        private String GetAssociatedIntermediateFileName() => XmlParser.GetIntermediateFilenameFromXMLDocument(ConfigXMLFilePath, GetType());

        private void SetProjectStartDate(string sourceFileDirectory)
        {
            // Blank lines are skipped. A line containing "DateTime:" sets the start date from the
            // text after the marker; otherwise a line containing "Month:" sets the month count,
            // for example "Month: 240" gives 240. Later lines overwrite earlier ones.
            var query = from line in File.ReadLines(Path.Combine(sourceFileDirectory, "projectStartDate.txt"))
                        where !string.IsNullOrEmpty(line)
                        select line;
            foreach (var item in query)
            {
                var index = item.IndexOf("DateTime:"); // check for the variable in the string.
                if (index >= 0)
                {
                    // A date that does not parse throws a FormatException.
                    ProjectStartDate = DateTime.Parse(item.Substring(index + "DateTime:".Length)); // store the value of the variable.
                }
                else
                {
                    index = item.IndexOf("Month:"); // check for the variable in the string.
                    if (index >= 0)
                        ProjectTotalMonths = Convert.ToInt32(item.Substring(index + "Month:".Length)); // store the value of the variable.
                }
            }
        }
    }
}
