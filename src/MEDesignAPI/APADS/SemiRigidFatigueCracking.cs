/*
 * Immutable record of a month number, its cracking percent and its damage, with all three set once
 * by the constructor and exposed read-only.
 */
namespace MEDesignAPI.APADS
{
    public class SemiRigidFatigueCracking : ISemiRigidFatigueCracking
    {
        public SemiRigidFatigueCracking(int month, double ctbCrackingPercent, double damage)
        {
            Month = month;
            AmountOfCtbCrackingAsPercent = ctbCrackingPercent;
            Damage = damage;
        }

        public double AmountOfCtbCrackingAsPercent
        {
            get;
        }

        public double Damage
        {
            get;
        }

        public int Month
        {
            get;
        }
    }
}
