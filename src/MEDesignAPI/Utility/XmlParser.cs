/*
 * Looks up per-type entries in the configuration XML, loading the file again on every call.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace MEDesignAPI.Utility
{
    public static class XmlParser
    {
        public static String GetExecutableFilenameFromXMLDocument(String xmlFilePath, Type apiType) => GetSourceFileAttribute(xmlFilePath, apiType, "executable");
        public static String GetIntermediateFilenameFromXMLDocument(String xmlFilePath, Type apiType) => GetSourceFileAttribute(xmlFilePath, apiType, "filename");

        /// <summary>
        /// Matches a child of SearchPattern whose fileName equals the type's simple name and whose
        /// patternName equals the enum name; no match gives an empty string.
        /// </summary>
        public static String GetSearchPatternString(String xmlFilePath, Type apiType, SearchPatternName searchPattern)
        {
            return XDocument.Load(xmlFilePath)
                .Descendants("SearchPattern")
                .Elements()
                .FirstOrDefault(e => e.Attribute("fileName").Value == apiType.Name &&
                                     e.Attribute("patternName").Value == searchPattern.ToString())
                ?.Value ?? String.Empty;
        }

        /// <summary>
        /// Matches a child of SourceFiles whose id equals the type's simple name; a missing element
        /// or attribute gives null.
        /// </summary>
        private static String GetSourceFileAttribute(string xmlFilePath, Type apiType, string attributeName)
        {
            return XDocument.Load(xmlFilePath)
                .Descendants("SourceFiles")
                .Elements()
                .FirstOrDefault(e => e.Attribute("id").Value == apiType.Name)
                ?.Attribute(attributeName)?.Value;
        }
    }
}
