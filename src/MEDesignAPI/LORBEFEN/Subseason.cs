/*
 * One subseason parsed by SpaceFile: date, subseason number, the header's sublayer count, the
 * per-sublayer modulus and moisture profile, and the top-of-subgrade and below-top values, whose
 * Number is -1. When built by SpaceFile, Profile holds NumberSublayers entries.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    class Subseason : ISubseason
    {
        public Subseason(DateTime date, int subSeason, int numberSublayers,
            List<IModulusMoisture> profile, IModulusMoisture topOfSubgrade,
            IModulusMoisture belowTopOfSubgrade)
        {
            Date = date;
            SubSeason = subSeason;
            NumberSublayers = numberSublayers;
            Profile = profile;
            TopOfSubgrade = topOfSubgrade;
            BelowTopOfSubgrade = belowTopOfSubgrade;
        }

        public IModulusMoisture BelowTopOfSubgrade { get; private set; }
        public DateTime Date { get; private set; }
        public int NumberSublayers { get; private set; }
        public List<IModulusMoisture> Profile { get; private set; }
        public int SubSeason { get; private set; }
        public IModulusMoisture TopOfSubgrade { get; private set; }
    }
}
