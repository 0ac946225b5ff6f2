/*
 * One month's Thornthwaite moisture index with the year and month it belongs to, set once in the
 * constructor.
 */
namespace MEDesignAPI.LORBEFEN
{
    public class ThornthwaiteMoistureIndex : IThornthwaiteMoistureIndex
    {
        public ThornthwaiteMoistureIndex(int year, int month, double tmi)
        {
            YearCalculated = year;
            MonthCalculated = month;
            Tmi = tmi;
        }

        public int MonthCalculated { get; }

        public double Tmi { get; }

        public int YearCalculated { get; }
    }
}
