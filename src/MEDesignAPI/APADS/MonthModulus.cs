/*
 * Pairs a month number with its per-layer moduli; the list is stored as passed, not copied.
 */
using System.Collections.Generic;

namespace MEDesignAPI.APADS
{
    class MonthModulus : IMonthModulus
    {
        public MonthModulus(int month, List<double> modulii)
        {
            Month = month;
            Modulii = modulii;
        }

        public List<double> Modulii { get; private set; }
        public int Month { get; private set; }
    }
}
