/*
 * Reads the sample results folder through ProjectAnalysis and through the individual MEDesignAPI
 * file readers, checking one known value from each file. A change in how a reader parses its
 * columns therefore shows up as a wrong number. ProjectAnalysis opens the readers that fit the
 * analysis type it is given, and a reader built directly can also be asked whether it fits another
 * type. Every reader takes the folder, as either a path or a DirectoryInfo, and finds its own file
 * in it.
 */
using System;
using System.IO;
using System.Linq;
using MEDesign;
using MEDesignAPI;
using MEDesignAPI.APADS;
using MEDesignAPI.LORBEFEN;
using MEDesignAPI.Modulus;
using MEDesignAPI.Other;
using MEDesignAPI.Traffic;
using Xunit;

namespace DarwinLibraries.Tests
{
    /// <summary>
    /// Reads the made-up results folder of examples/SampleResults.
    /// </summary>
    [Collection("Library")]
    public class ResultFileTests
    {
        /// <summary>
        /// The folder is looked up beside the test assembly, like InterfaceRange.txt.
        /// </summary>
        private static readonly string Results = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleResults");

        [Fact]
        public void ClimateModelFilesAreReadThroughTheAnalysis()
        {
            // With ACC_JPCP, both the AC and the PCC thermal files are opened, unlike with
            // FLEXIBLE below.
            IAnalysis analysis = new ProjectAnalysis(Results, eAnalysisType.ACC_JPCP);
            ILorbefen lorbefen = analysis.LORBEFEN;

            // Looked up by actual date, the AC temperature at node 2 on 1 February 2020 is 36.9.
            Assert.Equal(36.9, lorbefen.ThermalACFile.GetTemperatureByActualDate(new DateTime(2020, 2, 1), 2));
            Assert.Equal(46.0, lorbefen.ThermalPCCFile.GetTemperatureByProjectDate(new DateTime(2020, 3, 1), 0));
            // The time of day is part of the lookup, so 12:00 on 1 February returns its own
            // reading.
            Assert.Equal(40.1, lorbefen.ThermalPCCFile.GetTemperatureByProjectDate(new DateTime(2020, 2, 1, 12, 0, 0), 0));
            // The PCC file has four nodes, and node 3 lies at a depth of 3.0.
            Assert.Equal(4, lorbefen.ThermalPCCFile.GetNumberNodes());
            Assert.Equal(3.0, lorbefen.NodalDepthFile.GetNodalDepth(3));

            // Month 1 of 2020 lists its drainage progress by index; entry 2 is 85 percent
            // complete.
            Assert.Equal(85.0, lorbefen.DrainageFile.GetMonthMoistureAt(1, 2020).DrainageProgress[2].PercentDrainageCompleted);
            // Asking the adjusted reader for May returns the February record, with 7 precipitation
            // days, so a month beyond the data is mapped back onto the months present.
            IMonthlyMoisture wrapped = lorbefen.DrainageFile.GetAdjustedMonthMoistureAt(5, 2020);
            Assert.Equal(new[] { 2, 2020, 7 }, new[] { wrapped.TheMonth, wrapped.TheYear, wrapped.PrecipitationDaysThisMonth });
            // The plain reader has no April record and returns null instead.
            Assert.Null(lorbefen.DrainageFile.GetMonthMoistureAt(4, 2020));

            Assert.Equal(new[] { 0.12, 0.31, 0.45 }, lorbefen.MoistureFlowFile.Porosities);
            // Both properties return the same moisture flow reader.
            Assert.Same(lorbefen.MoistureFlowFile, ((Lorbefen)lorbefen).MoistureFile);
            Assert.Equal(4.0, lorbefen.FreezeThawFile.GetFreezeThawByProjectDate(new DateTime(2020, 2, 1)).FreezeDepth);
            // Only dates present in the file match, and 2 February has no freeze-thaw record.
            Assert.Null(lorbefen.FreezeThawFile.GetFreezeThawByProjectDate(new DateTime(2020, 2, 2)));
            Assert.Equal(new DateTime(2020, 3, 15), lorbefen.FreezeThawFile.AnalysisEnd);
            Assert.Equal(4.5, lorbefen.ThornthwaiteMoistureIndexFile.GetTmiByProjectDate(new DateTime(2020, 3, 1)).Tmi);
            // The moisture index can be negative, as April's -12.5 shows.
            Assert.Equal(-12.5, lorbefen.ThornthwaiteMoistureIndexFile.GetTmiByProjectDate(new DateTime(2020, 4, 1)).Tmi);

            Assert.Equal(260, lorbefen.AirTemperatureDistributionFileByOneDegreeFile.GetAirTemperatureCountByProjectDate(new DateTime(2020, 2, 1), 0));
            // The five-degree distribution is read by bin index; bin 10, the highest, holds 120
            // counts for March.
            Assert.Equal(120, lorbefen.AirTemperatureDistributionFileByFiveDegreesFile.GetAirTemperatureDistributionByActualDate(new DateTime(2020, 3, 1)).CountOfTemperaturesAtGivenTemperature[10]);
            Assert.Equal(10, lorbefen.AirTemperatureDistributionFileByFiveDegreesFile.MaximumTemperatureBin);

            IFatigueFile fatigue = lorbefen.FatigueFile;
            // The fatigue file's header values come first, followed by twelve monthly rainfall
            // statistics, of which index 11 is the last.
            Assert.Equal(new[] { 55.4, 38.2, 250 }, new[] { fatigue.MeanAnnualAirTemperature, fatigue.MeanAnnualPrecipitation, fatigue.FreezingIndex });
            Assert.Equal(0.04, fatigue.RainfallStatistics[11].StandardDeviation);
            ISublayerQuintile quintile = fatigue.MonthlyFatigues[0].Quintiles[0];
            // Quintiles are kept per month and sublayer; the first month's first sublayer gives
            // 10, 50 and an average of 30.
            Assert.Equal(new[] { 10.0, 50.0, 30.0 }, new[] { quintile.FirstQuintile, quintile.FifthQuintile, quintile.Average });

            Assert.Equal(6.0, lorbefen.SpaceFile.Sublayers[2].Thickness);
            // The top-of-subgrade and profile moduli are read per subseason.
            Assert.Equal(14500, lorbefen.SpaceFile.Subseasons[1].TopOfSubgrade.Modulus);
            Assert.Equal(360000, lorbefen.SpaceFile.Subseasons[1].Profile[1].Modulus);

            // Julea lists the analysed months as MM/yyyy strings, from January to March 2020.
            Assert.Equal(new[] { "01/2020", "02/2020", "03/2020" }, analysis.Julea.GetMonthYear());
        }

        [Fact]
        public void ReadersAcceptOnlyTheirAnalysisTypes()
        {
            // For FLEXIBLE, the analysis opens the AC thermal file and leaves the PCC one null.
            ILorbefen asphalt = new ProjectAnalysis(Results, eAnalysisType.FLEXIBLE).LORBEFEN;
            Assert.NotNull(asphalt.ThermalACFile);
            Assert.Null(asphalt.ThermalPCCFile);

            // Building a reader for a type it does not serve throws, naming the parameter
            // analysisTypeRan.
            ArgumentException refused = Assert.Throws<ArgumentException>(() => new ThermalAcFile(Results, eAnalysisType.JPCP));
            Assert.Equal("analysisTypeRan", refused.ParamName);
            // SEMI_RIGID is accepted, and the same reader counts FLEXIBLE as valid.
            Assert.True(new ThermalAcFile(Results, eAnalysisType.SEMI_RIGID).IsValid(eAnalysisType.FLEXIBLE));

            AcReflectionCrackingFile reflection = new AcReflectionCrackingFile(Results);
            // Reflection cracking fits ACC_ACC but not FLEXIBLE, and the fat file does not fit
            // FLEXIBLE either.
            Assert.True(reflection.IsValid(eAnalysisType.ACC_ACC));
            Assert.False(reflection.IsValid(eAnalysisType.FLEXIBLE));
            Assert.False(new FatFile(Results).IsValid(eAnalysisType.FLEXIBLE));
        }

        [Fact]
        public void DistressFilesAreRead()
        {
            FatFile fat = new FatFile(Results);
            // There are three wander locations, and the damage read at position 1, 1, 2 is 0.012.
            Assert.Equal(new[] { 0.0, 10.0, 20.0 }, fat.WanderLocations);
            Assert.Equal(0.012, fat.GetDamage(1, 1, 2));
            Assert.Equal(0.0043, new FatigueCsmFile(Results).SemiRigidFatigueCracking[1].Damage);
            Assert.Equal(3.0, new FlexibleDistressFile(Results).Distresses[2].BottomUpCracking);
            Assert.Equal(1.8, new AcReflectionCrackingFile(Results).MonthlyCracking[2].Amount);
            Assert.Equal(0.5, new BottomUpCrackingFile(Results).MonthlyCracking[1].Amount);
            Assert.Equal(0.1, new JpcpTransverseCrackingFile(Results).MonthlyCracking[0].Amount);
            // LayerModulusFile is internal to the library, where Julea opens it.
            ILayerModulusFile layerModulus = (ILayerModulusFile)Activator.CreateInstance(typeof(FatFile).Assembly.GetType("MEDesignAPI.APADS.LayerModulusFile"), Results);
            // Index 1 of the monthly list holds 28000 as its third modulus.
            Assert.Equal(28000, layerModulus.MonthlyModulus[1].Modulii[2]);
        }

        [Fact]
        public void AxleFilesAreRead()
        {
            DirectoryInfo results = new DirectoryInfo(Results);
            // The axle files take a DirectoryInfo. Data is indexed by 9 or 10 and then by a
            // two-dimensional position, and an empty cell reads as NaN rather than zero.
            SingleAxleFile single = new SingleAxleFile(results);
            Assert.Equal(4, single.LoadCategoryCount);
            Assert.Equal(29.8, single.Data[9][1, 1]);
            Assert.True(double.IsNaN(single.Data[10][1, 0]));
            // The tandem, tridem and quad files are read the same way.
            Assert.Equal(50.0, new TandemAxleFile(results).Data[9][1, 2]);
            Assert.Equal(3.0, new TridemAxleFile(results).Data[10][0, 0]);
            Assert.Equal(19.5, new QuadAxleFile(results).Data[10][0, 3]);
        }

        [Fact]
        public void OtherFilesAreRead()
        {
            DirectoryInfo results = new DirectoryInfo(Results);
            IPronySeriesPair term = new ModulusOutFile(results).PronySeries[1];
            // Each Prony series term pairs a modulus E with its Lambda; the second term holds
            // 800000 and 1.0.
            Assert.Equal(new[] { 800000, 1.0 }, new[] { term.E, term.Lambda });

            ComplyInFile comply = new ComplyInFile(results);
            // Shift factors are listed by Celsius temperature: -20, 0 and 20.
            Assert.Equal(new[] { -20.0, 0, 20 }, comply.ShiftFactors.Select(f => f.TempC));
            Assert.Equal(0.52, comply.M);

            Assert.Equal(0.0000125, new DataInFile(results).ThermalStressCoefficientOfThermalExpansion);

            DgdFile dgd = new DgdFile(results);
            // The dgd file supplies the open-traffic date, the unit system and 20 design years.
            Assert.Equal(new DateTime(2021, 9, 1), dgd.OpenTrafficDate);
            Assert.Equal(UnitType.Imperial, dgd.Units);
            Assert.Equal(20, dgd.DesignYears);

            IPredictedPccStrength march = new PredictedPccStrengthFile(Results).PCCStrengths[2];
            // The third strength entry is March 2020, read as month and year together with its
            // elastic modulus and modulus of rupture.
            Assert.Equal(new[] { 3, 2020 }, new[] { march.Month, march.Year });
            Assert.Equal(new[] { 4290000, 668.0 }, new[] { march.ElasticModulus, march.ModulusRupture });
        }
    }
}
