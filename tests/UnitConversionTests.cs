/*
 * Checks that AppHelpers conversions follow the static ApplicationSetup.UnitType: metric mode
 * applies the factors, English mode returns input unchanged.
 */
using MEDesign;
using Xunit;

namespace DarwinLibraries.Tests
{
    /// <summary>
    /// Sharing this collection keeps other tests that change the shared unit setting from running
    /// in parallel.
    /// </summary>
    [Collection("Library")]
    public class UnitConversionTests
    {
        [Fact]
        public void MetricModeConvertsLengthsAndTemperatures()
        {
            eUnitType saved = ApplicationSetup.UnitType;
            try
            {
                ApplicationSetup.UnitType = eUnitType.METRIC;
                // Metric input divides by the factor, so 254 / 25.4 gives 10, and ConvertOut
                // multiplies it back.
                Assert.Equal(10.0, AppHelpers.ConvertIn(254.0, ConvertConsts.IN_TO_MM), 9);
                Assert.Equal(254.0, AppHelpers.ConvertOut(10.0, ConvertConsts.IN_TO_MM), 9);
                Assert.Equal(212.0, AppHelpers.Temperature_CToF(100.0), 9);
                Assert.Equal(-40.0, AppHelpers.Temperature_FToC(-40.0), 9);
                Assert.Equal(1.0, AppHelpers.ConvertOut(10.0, ConvertConsts.POISE_TO_PASEC), 9);

                ApplicationSetup.UnitType = eUnitType.ENGLISH;
                Assert.Equal(254.0, AppHelpers.ConvertIn(254.0, ConvertConsts.IN_TO_MM), 9);
            }
            finally
            {
                // Restores the setting so later tests see the original unit type.
                ApplicationSetup.UnitType = saved;
            }
        }
    }
}
