/*
 * Immutable record of one month's flexible distress values: top-down damage, cracking and position
 * at the surface and at half an inch, bottom-up damage, cracking and position, and top-down and
 * bottom-up reliability. All properties are get-only and set once in the constructor, so values
 * cannot change after creation.
 */
namespace MEDesignAPI.APADS
{
    public class MonthlyFlexibleDistresses : IMonthlyFlexibleDistress
    {
        /// <summary>
        /// Twelve parameters, eleven of them doubles; because they share a type the compiler cannot
        /// catch swapped arguments, so callers must pass them in exactly this order, as
        /// FlexibleDistressFile does from columns 0 to 11.
        /// </summary>
        public MonthlyFlexibleDistresses(int month, double topDownDamageSurface, double topDownCrackingSurface, double topDownPositionSurface, double topDownDamageHalfInch, double topDownCrackingHalfInch, double topDownPositionHalfInch, double bottomUpDamage, double bottomUpCracking, double bottomUpCrackingPosition, double topDownReliability, double bottomUpReliability)
        {
            Month = month;
            TopDownDamageSurface = topDownDamageSurface;
            TopDownCrackingSurface = topDownCrackingSurface;
            TopDownPositionSurface = topDownPositionSurface;
            TopDownDamageHalfInch = topDownDamageHalfInch;
            TopDownCrackingHalfInch = topDownCrackingHalfInch;
            TopDownPositionHalfInch = topDownPositionHalfInch;
            BottomUpDamage = bottomUpDamage;
            BottomUpCracking = bottomUpCracking;
            BottomUpCrackingPosition = bottomUpCrackingPosition;
            TopDownReliability = topDownReliability;
            BottomUpReliability = bottomUpReliability;
        }

        public double BottomUpCracking
        {
            get;
        }

        public double BottomUpCrackingPosition
        {
            get;
        }

        public double BottomUpDamage
        {
            get;
        }

        public double BottomUpReliability
        {
            get;
        }

        public int Month
        {
            get;
        }

        public double TopDownCrackingHalfInch
        {
            get;
        }

        public double TopDownCrackingSurface
        {
            get;
        }

        public double TopDownDamageHalfInch
        {
            get;
        }

        public double TopDownDamageSurface
        {
            get;
        }

        public double TopDownPositionHalfInch
        {
            get;
        }

        public double TopDownPositionSurface
        {
            get;
        }

        public double TopDownReliability
        {
            get;
        }
    }
}
