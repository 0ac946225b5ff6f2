/*
 * Wraps a list of at least six values per sublayer: positions 0 to 4 are the first to fifth
 * quintile and position 5 is the average. Each accessor indexes on read, so a shorter list throws
 * ArgumentOutOfRangeException only when the missing value is asked for.
 */
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    class SublayerQuintile : ISublayerQuintile
    {
        public SublayerQuintile(int sublayer, int layer,
            List<double> quintiles)
        {
            Sublayer = sublayer;
            Layer = layer;
            Quintiles = quintiles;
        }

        public double Average => Quintiles[5];
        public double FifthQuintile => Quintiles[4];
        public double FirstQuintile => Quintiles[0];
        public double FourthQuintile => Quintiles[3];
        public int Layer { get; private set; }
        public List<double> Quintiles { get; private set; }
        public double SecondQuintile => Quintiles[1];
        public int Sublayer { get; private set; }
        public double ThirdQuintile => Quintiles[2];
    }
}
