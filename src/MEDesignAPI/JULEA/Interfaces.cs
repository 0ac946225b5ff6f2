/*
 * IJulea lists StressStrain results and has settable Date and Quintile next to an Update call that
 * returns bool. IStressStrain holds stress and strain arrays at an x, y, z point.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.JULEA
{
    public interface IJulea
    {
        List<StressStrain> AnalysisLocations { get; }
        DateTime Date { get; set; }
        string MeDesignProjectDirectory { get; }
        int Quintile { get; set; }
        List<string> GetMonthYear();
        bool Update();
    }

    public interface IStressStrain
    {
        double[] Strain { get; }
        double[] Stress { get; }
        double XLocation { get; }
        double YLocation { get; }
        double ZLocation { get; }
    }
}
