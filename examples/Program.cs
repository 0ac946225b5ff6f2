/*
 * Walks through the libraries' public calls in one run, printing what each step returns. The unit
 * conversions run under a brief metric setting. The range table is then read from
 * InterfaceRange.txt beside the executable and assigned to every global holder before any
 * validation, climate check or property-grid lookup. A single project object is built, validated,
 * given a climate day, compared with an edited copy and described as a property grid would show
 * it. Finally, ProjectAnalysis opens the SampleResults folder, and its climate-model result files
 * are queried by date, by month and by vehicle class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DarwinDataObjects;
using DarwinObjects;
using MEDesign;
using MEDesignAPI;
using MEDesignAPI.LORBEFEN;
using MEDesignAPI.Traffic;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Unit helpers in metric mode.
            ApplicationSetup.UnitType = eUnitType.METRIC;
            Console.WriteLine("ConvertOut(10, IN_TO_MM) = {0}", AppHelpers.ConvertOut(10.0, ConvertConsts.IN_TO_MM));
            Console.WriteLine("ConvertIn(254, IN_TO_MM) = {0}", AppHelpers.ConvertIn(254.0, ConvertConsts.IN_TO_MM));
            Console.WriteLine("20 C = {0} F", AppHelpers.Temperature_CToF(20.0));
            Console.WriteLine("68 F = {0} C", AppHelpers.Temperature_FToC(68.0));
            // Everything after this runs in English units, so the metric mode covers only the four
            // conversion calls above.
            ApplicationSetup.UnitType = eUnitType.ENGLISH;

            // Start-up: load the range table into the holders the libraries read.
            List<InterfaceRangeObject> rows = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InterfaceRange.txt"))
                .Select(line => new InterfaceRangeObject(line)).Where(row => !row.FatalError).ToList();
            // Only rows whose constructor left FatalError unset reach the holders; a malformed
            // line is silently dropped rather than stopping start-up.
            DarwinDataObjectGlobal.RangeList = rows;
            ApplicationSetup.InterfaceRangeObjects = rows;
            DarwinObjectGlobal.m_listInterfaceRange = rows;
            ObjectValidation.InterfaceRange = rows;
            DarwinDataObjectGlobal.LoadEditorWarnings();

            // Range validation of a design project (a new project also reports the values left unset).
            MEDesignProject project = new MEDesignProject();
            project.designProject.designLifeYear = 120;
            project.traffic.aadt = 2500;
            project.traffic.laneWidth = 12;
            project.climateObject.climateStation.Add(new ClimateStation { stationId = "14732", Latitude = 40.6, Longitude = -73.8, Altitude = 30 });
            List<ErrorObject> errors = project.Validate(project);
            // Single throws unless exactly one error names designLifeYear, so this line succeeds
            // only when the 120-year life is reported.
            Console.WriteLine("{0} values out of range; design life: {1}", errors.Count, errors.Single(e => e.PropertyName == "designLifeYear").Description);

            // Daily climate check: one day with a blank wind speed at 6:00.
            string day = "7 1 2020 5.500 20.250 600.000\r\n";
            // This builds a header line followed by 24 hourly lines. Hour 6, for example, becomes
            // "6 75 0 -999 60 10 55", while every other hour carries 5 in that field.
            for (int hour = 0; hour < 24; hour++)
                day += hour + " 75 0 " + (hour == 6 ? "-999" : "5") + " 60 10 55\r\n";
            project.climateObject.climateRecord.Add(new ClimateRecord { dailyRecord = day });
            foreach (PropertyGridMessage message in ClimateObject.CheckClimateObject(project, rows, 100))
                Console.WriteLine("Climate: {0}", message.Message);

            // Compare a project with an edited copy of its design and traffic parts.
            MEDesignProject copy = new MEDesignProject(project) { designProject = new DesignProject(project.designProject), traffic = new Traffic(project.traffic) };
            copy.traffic.aadt = 3000;
            // Only aadt was edited, 2500 in project and 3000 in copy, so its row would print 2500
            // -> 3000 as the from and to values.
            foreach (DarwinComparisonResult difference in project.DarwinCompare(copy))
                Console.WriteLine("Compare: {0} {1}: {2} -> {3}", difference.ComparisonMessage, difference.darwinDataObjectName, difference.m_objFromFailedComparison, difference.m_objToFailedComparison);

            // A calibration coefficient given as an expression, compiled at run time.
            CalibrationCoef coefficient = new CalibrationCoef { calibrationName = "BF1", calibrationFactor = "0.5*POW(HAC,2)" };
            // Read as written, HAC = 3 gives 0.5 * 3 * 3 = 4.5.
            Console.WriteLine("BF1 at HAC = 3: {0}", coefficient.GetCalculatedValue("HAC", 3.0));

            // What a property grid shows for a Traffic property: label and help from the range table.
            PropertyDescriptor laneWidth = TypeDescriptor.GetProperties(project.traffic)["laneWidth"];
            // Replace puts multi-line help text on a single console line.
            Console.WriteLine("Grid label: {0}; help: {1}", laneWidth.DisplayName, laneWidth.Description.Replace("\r\n", "; "));

            // Result files of one analysis (made-up sample input in SampleResults).
            string results = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleResults");
            // A thermal file whose constructor rejects this analysis type with an
            // ArgumentException on analysisTypeRan is left null. Any other constructor failure
            // propagates out of this line.
            IAnalysis analysis = new ProjectAnalysis(results, eAnalysisType.FLEXIBLE);
            Console.WriteLine("AC temperature at node 2 on 2020-02-01: {0}", analysis.LORBEFEN.ThermalACFile.GetTemperatureByActualDate(new DateTime(2020, 2, 1), 2));
            // Indexing [0] throws if no freeze-thaw entry is returned for that moment.
            Console.WriteLine("Freeze depth on 2020-02-15 12:00: {0}", analysis.LORBEFEN.FreezeThawFile.GetFreezeThawByActualDate(new DateTime(2020, 2, 15, 12, 0, 0))[0].FreezeDepth);
            IMonthlyMoisture march = analysis.LORBEFEN.DrainageFile.GetMonthMoistureAt(3, 2020);
            Console.WriteLine("March 2020 drainage: {0} precipitation days, dry base probability {1}", march.PrecipitationDaysThisMonth, march.DryBaseProbability);
            double[,] single = new SingleAxleFile(new DirectoryInfo(results)).Data[9];
            Console.WriteLine("Single axles, class 9, January: {0}, {1}, {2}, {3}", single[0, 0], single[0, 1], single[0, 2], single[0, 3]);
        }
    }
}
