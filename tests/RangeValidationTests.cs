/*
 * Checks the range validation of the data objects. Validate returns one ErrorObject per value
 * outside its range, naming the property, the kind of bound broken and the numbers involved.
 * CheckClimateObject scans hourly climate records for blanks, out-of-bound values, large hourly
 * changes and missing days. Every test starts from ValidProject, which validates clean, and breaks
 * chosen values. Day builds the daily climate text used by the climate tests here and in
 * DesignDataTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DarwinDataObjects;
using MEDesign;
using Xunit;

namespace DarwinLibraries.Tests
{
    [Collection("Library")]
    public class RangeValidationTests
    {
        [Fact]
        public void ValidateReportsEachOutOfRangeValueWithItsKind()
        {
            MEDesignProject project = LibraryFixture.ValidProject();
            // The sample project has nothing out of range, so every error below comes from a
            // change made here.
            Assert.Empty(project.Validate(project));

            project.traffic.laneWidth = 25;              // absolute 8..20
            project.designProject.designLifeYear = 0;    // absolute 1..100
            project.traffic.trafficSpeed = 80;           // recommended 15..75, absolute from 1

            List<ErrorObject> errors = project.Validate(project);

            Assert.Equal(3, errors.Count);
            // Each description gives the kind of bound, then the value and the limit it broke,
            // with the value first.
            Assert.Equal("Below absolute minimum(0<1)", errors.Single(e => e.PropertyName == "designLifeYear").Description);
            Assert.Equal("Above absolute maximum(25>20)", errors.Single(e => e.PropertyName == "laneWidth").Description);
            // Speed 80 is inside its absolute range and fails only the recommended one.
            Assert.Equal("Above recommended maximum(80>75)", errors.Single(e => e.PropertyName == "trafficSpeed").Description);
            // Each error refers back to the project passed to Validate.
            Assert.All(errors, e => Assert.Same(project, e.Project));
            // Objects outside the project can be validated too: p3_8 set to 150 breaks its
            // absolute maximum of 100.
            Assert.Equal("Above absolute maximum(150>100)", new AsphaltObject { p3_8 = 150 }.Validate(project).Single(e => e.PropertyName == "p3_8").Description);
        }

        [Fact]
        public void AxleLoadsAreCheckedAgainstTheirFixedBounds()
        {
            MEDesignProject project = LibraryFixture.ValidProject();
            project.axleLoadMain.axleLoadDistribution.Add(new AxleLoadDistribution(1, 9, 1, 12, 4.5));
            // The first row is inside its bounds, while the second breaks three: class 3 is below
            // 4, load 41 is above 40, and its month is out of range.
            project.axleLoadMain.axleLoadDistribution.Add(new AxleLoadDistribution(2, 3, 13, 41, 4.5));

            List<ErrorObject> errors = project.Validate(project);

            // The names are sorted because only the set of errors is checked, not the order they
            // come back in.
            Assert.Equal(new[] { "axleLoad", "classNumber", "month" }, errors.Select(e => e.PropertyName).OrderBy(p => p));
            Assert.Equal("Above absolute maximum(41>40)", errors.Single(e => e.PropertyName == "axleLoad").Description);
            Assert.Equal("Below absolute minimum(3<4)", errors.Single(e => e.PropertyName == "classNumber").Description);
        }

        [Fact]
        public void StationsAndDailyRecordsInsideTheirRowsPass()
        {
            MEDesignProject project = LibraryFixture.ValidProject();
            ClimateStation station = new ClimateStation { stationId = "14732", Latitude = 40.6, Longitude = -73.8, Altitude = 30 };
            ClimateRecord record = new ClimateRecord { dailyRecord = Day(new DateTime(2020, 1, 1)) };

            // The sample station and a day of mild weather raise no errors.
            Assert.Empty(station.Validate(project));
            Assert.Empty(record.Validate(project));

            station.Latitude = 95;
            // A latitude of 95 gives the single error, above its limit of 90.
            Assert.Equal("Above absolute maximum(95>90)", Assert.Single(station.Validate(project)).Description);
        }

        [Fact]
        public void CheckClimateObjectReportsBlanksOutOfBoundValuesAndMissingDays()
        {
            MEDesignProject project = LibraryFixture.ValidProject();
            DateTime first = new DateTime(2020, 1, 1);
            // Hour 5 of the first day ends with -999, hour 3 of the second day has a humidity of
            // 120, and the third day is left out.
            project.climateObject.climateRecord.Add(new ClimateRecord { dailyRecord = Day(first, 5, "5 30 0 8 40 10 -999") });
            project.climateObject.climateRecord.Add(new ClimateRecord { dailyRecord = Day(first.AddDays(1), 3, "3 30 0 8 40 10 120") });
            project.climateObject.climateRecord.Add(new ClimateRecord { dailyRecord = Day(first.AddDays(3)) });

            List<PropertyGridMessage> messages = ClimateObject.CheckClimateObject(project, DarwinDataObjectGlobal.RangeList, 100);

            // There is one message per problem, in record order: -999 counts as a blank, humidity
            // is held to 0–100, and the gap before the fourth day is reported with the second
            // day's date.
            Assert.Equal(new[]
            {
                first.AddHours(5) + " at least one record is blank or null.",
                first.AddDays(1).AddHours(3) + " percent humidity of 120 is outside of allowable range (0-100)",
                "Missing date/hour at " + first.AddDays(1).ToShortDateString(),
            }, messages.Select(m => m.Message));
            // All three messages are errors, not warnings.
            Assert.All(messages, m => Assert.True(m.IsError));

            // In metric mode a drop of 20 degrees is reported by its size.
            project.climateObject.climateRecord = new List<ClimateRecord> { new ClimateRecord { dailyRecord = Day(first, 5, "5 10 0 8 40 10 70") } };
            ApplicationSetup.UnitType = eUnitType.METRIC;
            try
            {
                Assert.Contains(first.AddHours(5) + " air temperature change from hour to hour (20) is greater than warning level (16.7)",
                    ClimateObject.CheckClimateObject(project, DarwinDataObjectGlobal.RangeList, 100).Select(m => m.Message));
                // The climate model's input keeps a blank as -999.
                Assert.Contains("\n5 -999 0 ", new ClimateRecord { dailyRecord = Day(first, 5, "5 -999 0 8 40 10 70") }.CreateLORBEFENDailyRecord());
            }
            finally
            {
                ApplicationSetup.UnitType = eUnitType.ENGLISH;
            }
        }

        /// <summary>
        /// A day's text: the date line and 24 hours of mild weather, one hour replaced if given.
        /// </summary>
        internal static string Day(DateTime date, int replacedHour = -1, string replacement = null)
        {
            // The first line holds the month, day and year without leading zeros, followed by
            // three fixed numbers copied as they are.
            StringBuilder text = new StringBuilder(date.Month + " " + date.Day + " " + date.Year + " 7.250 16.750 300.000\r\n");
            for (int hour = 0; hour < 24; hour++)
                text.Append(hour == replacedHour ? replacement : hour + " 30 0 8 40 10 70").Append("\r\n");
            return text.ToString();
        }
    }
}
