/*
 * Contracts for material and project inputs: settable asphalt mixture properties, a temperature
 * shift factor table, a project file with raw lines and typed values, and monthly PCC strength
 * predictions.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.Other
{
    public interface IAsphaltProperties
    {
        /// <summary>
        /// All eighteen properties are read-write doubles, so an implementation can be filled or
        /// changed in place through this interface.
        /// </summary>
        double A { get; set; }
        double AirVoids { get; set; }
        double Alpha { get; set; }
        double Beta { get; set; }
        double CShift { get; set; }
        double Delta { get; set; }
        double EffBitumContent { get; set; }
        double Gamma { get; set; }
        double PercentPass200 { get; set; }
        double PercentRet3_4 { get; set; }
        double PercentRet3_8 { get; set; }
        double PercentRet4 { get; set; }
        double R2Sigmoidal { get; set; }
        double R2Vts { get; set; }
        double RefTemp { get; set; }
        double SeSigmoidal { get; set; }
        double Unitweight { get; set; }
        double Vts { get; set; }
    }

    public interface IComplyInFile
    {
        double M { get; }
        /// <summary>
        /// Elements are TempShiftFactor structs, so list[i] returns a copy; assigning list[i].TempC
        /// directly does not compile, and the whole element must be replaced.
        /// </summary>
        List<TempShiftFactor> ShiftFactors { get; }
    }

    public interface IDataInFile
    {
        double SigmaM { get; }
        double ThermalStressCoefficientOfThermalExpansion { get; }
    }

    public interface IDgdFile
    {
        /// <summary>
        /// A double, so it can hold a fraction of a year.
        /// </summary>
        double DesignYears { get; }
        DateTime OpenTrafficDate { get; }
        List<string> RawLines { get; }
        UnitType Units { get; }
    }

    public interface IPredictedPccStrength
    {
        double ElasticModulus { get; }
        double ModulusRupture { get; }
        int Month { get; }
        int Year { get; }
    }

    public interface IPredictedPccStrengthFile
    {
        List<IPredictedPccStrength> PCCStrengths { get; }
    }

    public struct TempShiftFactor
    {
        public double OneOverShiftFactor;
        public double TempC;
    }
}
