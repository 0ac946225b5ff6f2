/*
 * A point given by three fixed coordinates, with nine-element stress and strain arrays.
 */
using System;

namespace MEDesignAPI.JULEA
{
    public class StressStrain : IStressStrain
    {
        private const Int32 stressStrainDimension = 9;

        public Double XLocation { get; }
        public Double YLocation { get; }
        public Double ZLocation { get; }

        /// <summary>
        /// Each instance gets its own zero-filled arrays. The getters return the arrays themselves,
        /// so callers write components in place.
        /// </summary>
        public Double[] Strain { get; } = new Double[stressStrainDimension];
        public Double[] Stress { get; } = new Double[stressStrainDimension];

        public StressStrain(Double x, Double y, Double z)
        {
            XLocation = x;
            YLocation = y;
            ZLocation = z;
        }
    }
}
