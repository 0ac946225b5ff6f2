/*
 * Holds one subseason's number and date with its per-sublayer quintile values. The quintile list
 * is stored as passed, so later changes to it show through.
 */
using System;
using System.Collections.Generic;

namespace MEDesignAPI.LORBEFEN
{
    class MonthFatigue : IMonthFatigue
    {
        public MonthFatigue(int subseason,
             DateTime date,
             List<ISublayerQuintile> quintiles)
        {
            Subseason = subseason;
            Date = date;
            Quintiles = quintiles;
        }

        public DateTime Date { get; private set; }
        public List<ISublayerQuintile> Quintiles { get; private set; }
        public int Subseason { get; private set; }
    }
}
