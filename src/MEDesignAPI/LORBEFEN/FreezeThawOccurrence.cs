/*
 * Immutable record of one freeze-thaw reading: the time it was calculated and the freeze and thaw
 * depths, as built by FreezeThawFile's parser.
 */
using System;

namespace MEDesignAPI.LORBEFEN
{
    public class FreezeThawOccurrence : IFreezeThawOccurrence
    {
        public FreezeThawOccurrence(DateTime calculatedAt, double freezeDepth, double thawDepth)
        {
            CalculatedAt = calculatedAt;
            FreezeDepth = freezeDepth;
            ThawDepth = thawDepth;
        }

        public DateTime CalculatedAt { get; }

        public double FreezeDepth { get; }

        public double ThawDepth { get; }
    }
}
