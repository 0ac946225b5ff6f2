using System;
using System.Drawing;
using System.IO;

using DarwinObjects;

namespace MEDesign
{
    public static class AppHelpers
    {
        /// <summary>
        /// Converts from what is stored to the value displayed on the interface
        /// </summary>
        /// <param name="dVariable">Value to Convert</param>
        /// <returns>Converted value</returns>
        public static double ConvertIn(double dVariable, double dConversion)
        {
            if (ApplicationSetup.UnitType == eUnitType.METRIC && dConversion != 0)
                return dVariable / dConversion;
            return dVariable;
        }
        /// <summary>
        /// for DLL under metric units, the model will expect T_PRIME to be input in DEGREESC, but the UI will expect to see it in DEGREEF
        /// For imperial units, the model and UI will both use DEGREEF, so this conversion only needs to be made if user is using metric.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static double ConvertIn_Temperature(double t)
        {
            double temp = t;
            if (ApplicationSetup.UnitType == eUnitType.METRIC)
                temp = Temperature_CToF(t);
            return temp;
        }
        /// <summary>
        /// Converts to what will be stored
        /// </summary>
        /// <param name="dVariable">Value to Convert</param>
        /// <returns>Converted value</returns>
        public static double ConvertOut(double dVariable, double dConversion)
        {
            if (ApplicationSetup.UnitType == eUnitType.METRIC && dConversion != 0)
                return dVariable * dConversion;
            return dVariable;
        }
        /// <summary>
        /// for DLL under metric units, the model will expect T_PRIME to be input in DEGREEC, but the UI will expect to see it in DEGREEF.
        /// For imperial units, the model and UI will both use DEGREEF, so this conversion only needs to be made if user is using metric.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static double ConvertOut_Temperature(double t)
        {
            double tempvar = t;
            if (ApplicationSetup.UnitType == eUnitType.METRIC)
                tempvar = Temperature_FToC(t);
            return tempvar;
        }
        /// <summary>
        /// An unknown name leaves month at default(eMonth) and returns that number instead of
        /// failing. Matching ignores case.
        /// </summary>
        public static int GetMonthNumber(string monthName)
        {
            eMonth month;
            Enum.TryParse<eMonth>(monthName, true, out month);
            return (int)month;
        }
        /// <summary>
        /// For example, C:\p\job.dgn gives C:\p\job.
        /// </summary>
        public static string GetProjectDirectoryFromPath(string filePath)
        {
            return Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileNameWithoutExtension(filePath));
        }
        /// <summary>
        /// Loads a PNG image.  This is required to not "hold" the image to the disc.
        /// </summary>
        /// <param name="path">Path to the image</param>
        /// <returns>Image</returns>
        public static Image LoadImage(string path)
        {
            return (Image.FromStream(new MemoryStream(File.ReadAllBytes(path))));
        }
        /// <summary>
        /// <see cref="Temperature_FToC"/>
        /// </summary>
        public static double Temperature_CToF(double t)
        {
            return t * (9.0 / 5.0) + 32.0;
        }
        /// <summary>
        /// Conversion between Degress F and Degrees C
        /// </summary>
        public static double Temperature_FToC(double t)
        {
            return (t - 32.0) * (5.0 / 9.0);
        }
    }
}
