/*
 * Exercises the data objects' copy constructors, the DarwinCompare field-by-field comparison, XML
 * export through a save dialog, the compiled calibration and rule expressions, the modulus
 * formulas and the error log. Most tests start from LibraryFixture.ValidProject, a fresh project
 * whose values are known, and then change one thing so that exactly the expected difference or
 * value appears. Tests that switch ApplicationSetup.UnitType to metric put it back to English in a
 * finally block, because that setting is static and shared by every test in the collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DarwinDataObjects;
using MEDesign;
using Xunit;

namespace DarwinLibraries.Tests
{
    /// <summary>
    /// Joins the collection that shares one LibraryFixture, so the range table and the other static
    /// holders are loaded before any test here runs.
    /// </summary>
    [Collection("Library")]
    public class DesignDataTests
    {
        [Fact]
        public void CompareReportsOnlyTheChangedValue()
        {
            MEDesignProject project = LibraryFixture.ValidProject();
            // The nested designProject and traffic are replaced by their own copies, so the edits
            // below change only the copy while the original keeps the values it is compared
            // against.
            MEDesignProject copy = new MEDesignProject(project)
            {
                designProject = new DesignProject(project.designProject),
                traffic = new Traffic(project.traffic),
            };
            // Freshly copied objects compare equal and give no results at all.
            Assert.Empty(project.DarwinCompare(copy));

            copy.traffic.aadt = 1500;
            // Changing one field yields exactly one result, which names the field and the type
            // that owns it.
            DarwinComparisonResult result = Assert.Single(project.DarwinCompare(copy));
            Assert.Equal("The values are not equal", result.ComparisonMessage);
            Assert.Equal("aadt", result.darwinDataObjectName);
            Assert.Equal(typeof(Traffic), result.DarwinDataObjectType);
            // The from side is the object DarwinCompare is called on and the to side is its
            // argument; ValidProject set aadt to 1000, and both values come back as doubles.
            Assert.Equal(1000.0, result.m_objFromFailedComparison);
            Assert.Equal(1500.0, result.m_objToFailedComparison);

            copy.designProject.designLayer = new List<DesignLayer> { new DesignLayer() };
            // When two lists differ in length, the result reports the length difference.
            Assert.Contains(project.DarwinCompare(copy), r => r.ComparisonMessage == "The lists differ in length");

            PCCObject layer = new PCCObject();
            Assert.Empty(layer.DarwinCompare(new PCCObject(layer)));

            // As read back from its XML file, with an empty locked-property list, against a new project.
            project.designProject.propertyLocked = new List<PropertyLocked>();
            // DarwinCompare does not treat an empty list and what a new project holds as the same,
            // so the comparison names propertyLocked.
            Assert.Contains(project.DarwinCompare(new MEDesignProject()), r => r.darwinDataObjectName == "propertyLocked");

            // Table rows, daily climate records and coefficients, one of them unnamed, are compared one by one.
            project.traffic.axlesPerTruckMain.axlesPerTruck.Add(new AxlesPerTruck(9, 2, 1.5));
            AxlesPerTruckMain axles = new AxlesPerTruckMain(project.traffic.axlesPerTruckMain);
            axles.axlesPerTruck[0].truckAxleConfig = 2.5;
            // The row is changed only in the copy; if the copy shared the row objects, both sides
            // would read 2.5 and no result would appear.
            Assert.Contains(project.traffic.axlesPerTruckMain.DarwinCompare(axles), r => r.darwinDataObjectName == "truckAxleConfig");
            // Two ValidProject calls give two independent climate objects.
            ClimateObject climate = LibraryFixture.ValidProject().climateObject, otherClimate = LibraryFixture.ValidProject().climateObject;
            climate.climateRecord.Add(new ClimateRecord { dailyRecord = RangeValidationTests.Day(new DateTime(2020, 1, 1)) });
            // Only hour 0 differs: its second field is 35 instead of the 30 that Day writes. The
            // result names airTemp, so the daily text is parsed and compared field by field.
            otherClimate.climateRecord.Add(new ClimateRecord { dailyRecord = RangeValidationTests.Day(new DateTime(2020, 1, 1), 0, "0 35 0 8 40 10 70") });
            Assert.Contains(climate.DarwinCompare(otherClimate), r => r.darwinDataObjectName == "airTemp");
            CalibrationMain calibration = new CalibrationMain(), otherCalibration = new CalibrationMain();
            calibration.calibrationCoef.AddRange(new[] { new CalibrationCoef { calibrationFactor = "2" }, new CalibrationCoef { calibrationName = "BF1", calibrationFactor = "1" } });
            otherCalibration.calibrationCoef.AddRange(new[] { new CalibrationCoef { calibrationFactor = "2" }, new CalibrationCoef { calibrationName = "BF1", calibrationFactor = "3" } });
            // The unnamed coefficients both hold 2 and add nothing; the BF1 pair, 1 against 3,
            // gives the single result.
            Assert.Equal("calibrationFactor", Assert.Single(calibration.DarwinCompare(otherCalibration)).darwinDataObjectName);
        }

        [Fact]
        public void DesignProjectCopyKeepsItsValuesAndOptimizationRules()
        {
            DesignProject design = LibraryFixture.ValidProject().designProject;
            design.designLifeYear = 30;
            design.optimizationRules.Add(new OptimizationRules { used = true, property = "thickness", ruleinfo = "[thickness] + 1", criteria = "[thickness] >= 5" });

            // The copy constructor carries over both simple values and the optimization-rule list.
            DesignProject copy = new DesignProject(design);

            Assert.Equal(30, copy.designLifeYear);
            Assert.Equal("thickness", Assert.Single(copy.optimizationRules).property);

            PCCRehab rehab = new PCCRehab { transverseLTE = 70, existingFatigueCracking = 5 };
            // A rehab copy compares equal to its source.
            Assert.Empty(rehab.DarwinCompare(new PCCRehab(rehab)));
            FWD fwd = new FWD { location = "MP 12", frequency = 30, surfaceTemperature = 80, airTemperature = 70, useTest = false, isAverage = true, subgradeK = 150 };
            fwd.fwdTest.Add(new FWDTest { modulus = 30000 });
            FWD fwdCopy = new FWD(fwd);
            // The copy starts out equal. Its FWD test row is then edited while the source's
            // modulus stays at 30000, which shows the rows are copied rather than shared.
            Assert.Empty(fwd.DarwinCompare(fwdCopy));
            fwdCopy.fwdTest[0].modulus = 45000;
            Assert.Equal(30000, fwd.fwdTest[0].modulus);

            // A layer copy edits its own rows, and one made in metric mode stays metric.
            ApplicationSetup.UnitType = eUnitType.METRIC;
            try
            {
                // The stochastic list is set here so that the copy has a list to add to and the
                // source's list can be checked for emptiness afterwards.
                AsphaltObject asphalt = new AsphaltObject { stochastic = new List<Stochastic>() };
                asphalt.asphaltNDT.Add(new AsphaltNDT { modulus = 500000 });
                AsphaltObject asphaltCopy = new AsphaltObject(asphalt);
                // A copy made while UnitType is metric reports isUSCustomary as false.
                Assert.False(asphaltCopy.isUSCustomary);
                asphaltCopy.asphaltNDT[0].modulus = 600000;
                asphaltCopy.thermalCracking.tensileStrength = 400;
                asphaltCopy.stochastic.Add(new Stochastic());
                Assert.Equal(500000, asphalt.asphaltNDT[0].modulus);
                // The source's thermalCracking keeps 0 after the copy's is set to 400, so that
                // nested object is copied as well.
                Assert.Equal(0, asphalt.thermalCracking.tensileStrength);
                Assert.Empty(asphalt.stochastic);
            }
            finally
            {
                // Restores the static unit setting for the other tests, whether or not the asserts
                // passed.
                ApplicationSetup.UnitType = eUnitType.ENGLISH;
            }
            JPCPObject jpcp = new JPCPObject();
            // Adding to the copy's list leaves the source's list empty, which shows the
            // constructor makes a new list.
            new JPCPObject(jpcp).jointlengths.Add(15);
            Assert.Empty(jpcp.jointlengths);
            UnboundObject unbound = new UnboundObject();
            new UnboundObject(unbound).k1.Add(0.6);
            Assert.Empty(unbound.k1);

            // So do a traffic copy with each of its tables, an axle-load copy and a special-axle copy.
            Traffic traffic = LibraryFixture.ValidProject().traffic;
            // A row is added before copying, so the change to the copy's row below can be checked
            // against the original's 60.
            traffic.vehicleClassDistributionMain.vehicleClassDistribution.Add(new VehicleClassDistribution(9, 60));
            Traffic trafficCopy = new Traffic(traffic);
            trafficCopy.vehicleClassDistributionMain.vehicleClassDistribution[0].percentTrucksPerClass = 70;
            trafficCopy.axlesPerTruckMain.axlesPerTruck.Add(new AxlesPerTruck());
            trafficCopy.vehicleHourlyDistributionMain.vehicleHourlyDistribution.Add(new VehicleHourlyDistribution());
            trafficCopy.trafficGrowthByClassMain.trafficGrowthByClass.Add(new TrafficGrowthByClass());
            trafficCopy.trafficMonthlyAdjustmentMain.trafficMonthlyAdjustment.Add(new TrafficMonthlyAdjustment());
            Assert.Equal(60, traffic.vehicleClassDistributionMain.vehicleClassDistribution[0].percentTrucksPerClass);
            // The original's four other tables stay empty after rows are added to the copy's
            // tables.
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { traffic.axlesPerTruckMain.axlesPerTruck.Count, traffic.vehicleHourlyDistributionMain.vehicleHourlyDistribution.Count,
                traffic.trafficGrowthByClassMain.trafficGrowthByClass.Count, traffic.trafficMonthlyAdjustmentMain.trafficMonthlyAdjustment.Count });
            AxleLoadMain axleLoads = new AxleLoadMain();
            // The same check is made for the axle-load list and, below, for the special-axle tire
            // locations.
            new AxleLoadMain(axleLoads).axleLoadDistribution.Add(new AxleLoadDistribution());
            Assert.Empty(axleLoads.axleLoadDistribution);
            TrafficSpecialAxle special = new TrafficSpecialAxle();
            new TrafficSpecialAxle(special).trafficSpecialAxleTireLocations.Add(new TrafficSpecialAxleTireLocations());
            Assert.Empty(special.trafficSpecialAxleTireLocations);
        }

        [Fact]
        public void ExportToXmlWritesTheObjectChosenInTheSaveDialog()
        {
            Traffic traffic = LibraryFixture.ValidProject().traffic;
            // Set to empty lists to match what an object read back from XML holds, so the final
            // DarwinCompare finds no difference.
            traffic.stochastic = new List<Stochastic>();
            traffic.propertyLocked = new List<PropertyLocked>();
            // Uses a unique name in the temp folder, which is removed in the finally block.
            string path = Path.Combine(Path.GetTempPath(), "traffic-" + Guid.NewGuid().ToString("N") + ".xml");

            // The user's part: type the file name into the open dialog and press Save.
            Timer timer = new Timer { Interval = 100 };
            // ExportToXML waits in the modal dialog, and this Windows Forms timer ticks on the
            // same message loop while the dialog runs. Each tick looks for an open form titled
            // Save As; until one appears, the tick returns and the next one comes 100 ms later.
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Save As");
                if (dialog == null) return;
                // The timer is stopped first so that no later tick acts on the dialog again.
                timer.Stop();
                // The path goes into the editable combo box, the one whose style is not
                // DropDownList. Clicking Save then closes the dialog and lets ExportToXML write
                // the file.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
            timer.Start();
            try
            {
                // The reads below rely on this call returning only after the dialog has closed and
                // the file has been written.
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    traffic.ExportToXML(Path.GetTempPath(), saveFileDialog);

                Traffic read;
                using (StreamReader reader = new StreamReader(path))
                    read = (Traffic)new XmlSerializer(typeof(Traffic)).Deserialize(reader);
                // The file holds the aadt value set by ValidProject.
                Assert.Equal(1000.0, read.aadt);
                Assert.Empty(traffic.DarwinCompare(read));
            }
            finally
            {
                // The timer is disposed even if the dialog never appeared, and File.Delete does
                // nothing when the file is missing.
                timer.Dispose();
                File.Delete(path);
            }
        }

        [Fact]
        public void CalibrationExpressionsAreCompiledAndRun()
        {
            // With HAC set to 3, 0.5*POW(HAC,2) gives 0.5 × 9 = 4.5, and with HAC set to 4 it
            // gives 8. The final 9 means equal to nine decimal places.
            CalibrationCoef coefficient = new CalibrationCoef { calibrationName = "BF1", calibrationFactor = "0.5*POW(HAC,2)" };
            Assert.Equal(4.5, coefficient.GetCalculatedValue("HAC", 3.0), 9);
            Assert.Equal(8.0, coefficient.GetCalculatedValue("HAC", 4.0), 9);

            CalculateEvaluate.CalculateEvaluate limit = new CalculateEvaluate.CalculateEvaluate();
            // Bracketed names become parameters, [@type] becomes one that takes a string, and
            // |JPCP| becomes a string literal. The text is built into a class, which must be
            // compiled before it can run.
            limit.BuildClass("[thickness] >= 5 AND [@type] = |JPCP|", false);
            limit.CompileAssembly();
            // Parameter names come back upper-cased in order of first appearance, and RunMethod
            // takes its arguments in that order.
            Assert.Equal(new[] { "THICKNESS", "TYPE" }, limit.Parameters);
            // Thickness 6 with JPCP is true; 4 fails the thickness test and CRCP fails the type
            // test.
            Assert.Equal(true, limit.RunMethod(new object[] { 6.0, "JPCP" }));
            Assert.Equal(false, limit.RunMethod(new object[] { 4.0, "JPCP" }));
            Assert.Equal(false, limit.RunMethod(new object[] { 6.0, "CRCP" }));

            // Built again on the same instance: the literal keeps its case and true stays a keyword.
            limit.BuildClass("[@type] = |Jpcp| AND ([thickness] >= 5) = true", false);
            limit.CompileAssembly();
            // The parameters now follow the new text, with type first, so the arguments below swap
            // order.
            Assert.Equal(new[] { "TYPE", "THICKNESS" }, limit.Parameters);
            // The literal Jpcp keeps its case and matches the argument Jpcp, and comparing the
            // grouped test with true still evaluates.
            Assert.Equal(true, limit.RunMethod(new object[] { "Jpcp", 6.0 }));

            CalculateEvaluate.CalculateEvaluate absolute = new CalculateEvaluate.CalculateEvaluate();
            absolute.BuildClass("ABS([absorptivity]) <= 2", false);
            absolute.CompileAssembly();
            // ABS of -1.5 is 1.5, which is at most 2.
            Assert.Equal(true, absolute.RunMethod(new object[] { -1.5 }));

            CalibrationCoef broken = new CalibrationCoef { calibrationFactor = "0.5*HAC)" };
            // The unbalanced parenthesis makes compilation fail, and the exception message starts
            // with Error compiling code.
            Exception error = Assert.ThrowsAny<Exception>(() => broken.GetCalculatedValue("HAC", 3.0));
            Assert.StartsWith("Error compiling code", error.Message);
        }

        [Fact]
        public void CalculateModulusFollowsTheFormulaOfEachType()
        {
            // The MODULUS type returns its input unchanged.
            Assert.Equal(12.5, UnboundObject.CalculateModulus(12.5, (int)eModulusType.MODULUS));
            // For RVALUE the expected value is 1155 + 555 × R, so R = 10 gives 6705.
            Assert.Equal(1155.0 + 10 * 555.0, UnboundObject.CalculateModulus(10, (int)eModulusType.RVALUE), 6);
            // For LAYER_AI, a coefficient of 0.28 is expected to give 240000, written here as
            // 30000 × 8.
            Assert.Equal(30000.0 * 8, UnboundObject.CalculateModulus(0.28, (int)eModulusType.LAYER_AI), 6);

            // DCP: 0.5 in/blow and 12.7 mm/blow are the same penetration.
            Assert.Equal(15632.5, UnboundObject.CalculateModulus(0.5, (int)eModulusType.DCP), 1);
            ApplicationSetup.UnitType = eUnitType.METRIC;
            try
            {
                // Metric input gives a metric result: 15632.5 psi × 0.006895 MPa per psi ≈ 107.8
                // MPa, the same modulus as in the English case.
                Assert.Equal(107.8, UnboundObject.CalculateModulus(12.7, (int)eModulusType.DCP), 1);
            }
            finally
            {
                ApplicationSetup.UnitType = eUnitType.ENGLISH;
            }
        }

        [Fact]
        public void OutputExceptionAppendsOneLineToTheErrorLog()
        {
            // ErrorLog.txt is read from the ME Design folder under the user's application data.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ME Design");
            // Records whether the folder is created here, so that only a folder this test made is
            // removed afterwards.
            bool created = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            try
            {
                // A unique message lets the last line of the log be identified as this call's
                // entry.
                string message = "probe " + Guid.NewGuid();
                DarwinTrace.ExceptionLog.OutputException(4242, new InvalidOperationException(message));

                // Each entry is one tab-separated line: the second field holds Error: followed by
                // the code, and the third holds the exception message.
                string[] fields = File.ReadAllLines(Path.Combine(folder, "ErrorLog.txt")).Last().Split('\t');
                Assert.Equal("Error:4242", fields[1]);
                Assert.Equal(message, fields[2]);
            }
            finally
            {
                if (created) Directory.Delete(folder, true);
            }
        }
    }
}
