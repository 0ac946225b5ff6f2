/*
 * Immutable pair of a month number and a cracking amount, both set only by the constructor.
 */
namespace MEDesignAPI.APADS
{
    public class TransverseCracking : ITransverseCracking
    {
        public TransverseCracking(int month, double amount)
        {
            Month = month;
            Amount = amount;
        }

        public double Amount
        {
            get;
        }

        public int Month
        {
            get;
        }
    }
}
