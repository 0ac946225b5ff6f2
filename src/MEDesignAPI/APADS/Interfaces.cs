/*
 * Read-only shapes for monthly distress results: crack amount lists keyed by an int month, a
 * damage grid by month, sublayer and wander location, semi-rigid cracking with damage, and
 * flexible distress records with bottom-up and top-down fields. No member here has a setter, so
 * code holding these interfaces can only read what an implementation supplies.
 */
using System.Collections.Generic;

namespace MEDesignAPI.APADS
{
    public interface IAcReflectionCrackingFile
    {
        List<IFatigueCracking> MonthlyCracking { get; }
    }

    /// <summary>
    /// Same single list of IFatigueCracking as IAcReflectionCrackingFile, but internal, so only
    /// code in this assembly can name it.
    /// </summary>
    internal interface IBottomUpCrackingFile
    {
        List<IFatigueCracking> MonthlyCracking { get; }
    }

    public interface IFatFile
    {
        List<List<double>> MonthDamages { get; }
        int NumberOfSublayers { get; }
        int NumberWanderLocations { get; }
        List<double> ThicknessSublayer { get; }
        List<double> WanderLocations { get; }
        /// <summary>
        /// Reads one damage value through three int indices, while MonthDamages exposes only a
        /// two-level nested list; how the indices map onto that nesting is up to the implementing
        /// class.
        /// </summary>
        double GetDamage(int month, int sublayer, int wanderLocation);
    }

    public interface IFatigueCracking
    {
        double Amount { get; }
        int Month { get; }
    }

    public interface IFatigueCsmFile
    {
        List<ISemiRigidFatigueCracking> SemiRigidFatigueCracking { get; }
    }

    public interface IFlexibleDistressFile
    {
        List<IMonthlyFlexibleDistress> Distresses { get; }
    }

    public interface IJpcpTransverseCrackingFile
    {
        List<ITransverseCracking> MonthlyCracking { get; }
    }

    public interface ILayerModulusFile
    {
        List<IMonthModulus> MonthlyModulus { get; }
    }

    public interface IMonthModulus
    {
        List<double> Modulii { get; }
        int Month { get; }
    }

    /// <summary>
    /// Top-down cracking, damage and position each come as a surface and a half-inch pair, while
    /// bottom-up has a single set of the three; each side has its own reliability value.
    /// </summary>
    public interface IMonthlyFlexibleDistress
    {
        double BottomUpCracking { get; }
        double BottomUpCrackingPosition { get; }
        double BottomUpDamage { get; }
        double BottomUpReliability { get; }
        int Month { get; }
        double TopDownCrackingHalfInch { get; }
        double TopDownCrackingSurface { get; }
        double TopDownDamageHalfInch { get; }
        double TopDownDamageSurface { get; }
        double TopDownPositionHalfInch { get; }
        double TopDownPositionSurface { get; }
        double TopDownReliability { get; }
    }

    public interface ISemiRigidFatigueCracking
    {
        double AmountOfCtbCrackingAsPercent { get; }
        double Damage { get; }
        int Month { get; }
    }

    public interface ITransverseCracking
    {
        double Amount { get; }
        int Month { get; }
    }
}
