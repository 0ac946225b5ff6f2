/*
 * Month and cracking amount pair built by the cracking file parsers; both values are fixed after
 * construction.
 */
namespace MEDesignAPI.APADS
{
    public class FatigueCracking : IFatigueCracking
    {
        public FatigueCracking(int month, double amount)
        {
            Month = month;
            Amount = amount;
        }

        public double Amount { get; private set; }
        public int Month { get; private set; }
    }
}
