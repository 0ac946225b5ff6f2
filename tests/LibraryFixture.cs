/*
 * Loads the range table and the editor resources into the libraries' static holders, and builds
 * the sample project that every test starts from. xUnit creates this fixture once for the Library
 * collection, so the constructor runs before the first test in it. ValidProject returns a new
 * project on each call, so tests may change it freely.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DarwinDataObjects;
using DarwinObjects;
using MEDesign;
using Xunit;

namespace DarwinLibraries.Tests
{
    /// <summary>
    /// What the desktop program did at start-up: load the range table into the holders that the
    /// libraries read, load the editor images and create the property-grid error list. The libraries keep it in static state, so every test shares one collection.
    /// </summary>
    public class LibraryFixture
    {
        public LibraryFixture()
        {
            // Each line of InterfaceRange.txt in the output folder becomes one range row; rows
            // that report FatalError are dropped.
            List<InterfaceRangeObject> rows = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InterfaceRange.txt"))
                .Select(line => new InterfaceRangeObject(line))
                .Where(row => !row.FatalError)
                .ToList();
            // The same list goes to all four holders, because each library reads its ranges from
            // its own holder; LoadEditorWarnings is called only after they are filled.
            DarwinDataObjectGlobal.RangeList = rows;
            ApplicationSetup.InterfaceRangeObjects = rows;
            DarwinObjectGlobal.m_listInterfaceRange = rows;
            ObjectValidation.InterfaceRange = rows;
            DarwinDataObjectGlobal.LoadEditorWarnings();

            // DefaultPath is set to the output folder before the images are loaded.
            DarwinDataObjectGlobal.DefaultPath = AppDomain.CurrentDomain.BaseDirectory;
            DarwinDataObjectGlobal.LoadEditorImages();
            // Creates a fresh message list. The empty handler only gives Change a subscriber;
            // tests that count messages attach their own handler and clear Messages first.
            DarwinDataObjectGlobal.ProjectErrors = new DarwinProjectErrors();
            DarwinDataObjectGlobal.ProjectErrors.Change += (message, action) => { };
        }

        /// <summary>
        /// A project whose every checked value lies inside its recommended range.
        /// </summary>
        public static MEDesignProject ValidProject()
        {
            MEDesignProject project = new MEDesignProject();

            DesignProject design = project.designProject;
            design.analysisLevel = 3;
            design.analysisType = (int)eAnalysisType.FLEXIBLE;
            design.initialIRI = 63;
            design.iRI = 172;
            design.reliabilityCementTreatedBase = 90;
            design.reliabilityCrackingPCC = 90;
            design.reliabilityFatigueBottom = 90;
            design.reliabilityFatigueTop = 90;
            design.reliabilityFaulting = 90;
            design.reliabilityIRI = 90;
            design.reliabilityPunchout = 90;
            design.reliabilityRuttingAC = 90;
            design.reliabilityRuttingTotal = 90;
            design.reliabilityThermalFracture = 90;

            // The CRCP and JPCP inputs are filled in even though the analysis is flexible; with
            // them, Validate on the whole project returns no errors.
            design.crcp.BarDia = 0.75;
            design.crcp.percentSteel = 0.7;
            design.crcp.steelDepth = 3.5;
            design.crcp.erodibility = (int)eErodability.RESIST;
            design.jpcp.dowelDiameter = 1.25;
            design.jpcp.dowelSpacing = 12;
            design.jpcp.jointSpacing = 15;
            design.jpcp.slabWidth = 12;
            design.jpcp.erodibility = (int)eErodability.RESIST;

            ClimateData climate = project.climateObject.climateData;
            // Sets twelve monthly humidities, all inside 0 to 100.
            climate.humidityJan = climate.humidityFeb = climate.humidityMar = climate.humidityApr = 70;
            climate.humidityMay = climate.humidityJun = climate.humidityJul = climate.humidityAug = 65;
            climate.humiditySep = climate.humidityOct = climate.humidityNov = climate.humidityDec = 72;

            Traffic traffic = project.traffic;
            // DesignDataTests relies on aadt being 1000.
            traffic.aadt = 1000;
            traffic.numberLanes = 2;
            traffic.percentTrucksDesignDirection = 50;
            traffic.percentTrucksDesignLane = 95;
            traffic.trafficSpeed = 60;
            traffic.levelAADT = 3;
            traffic.levelMAF = 3;
            traffic.meanWheelLocation = 18;
            traffic.trafficWander = 10;
            traffic.laneWidth = 12;
            traffic.axleWidth = 8.5;
            traffic.dualTireSpacing = 12;
            traffic.dualTirePressure = 120;
            traffic.singleTirePressure = 120;
            traffic.dualAxleSpacing = 51.6;
            traffic.tripleAxleSpacing = 49.2;
            traffic.quadAxleSpacing = 49.2;
            traffic.shortAxleSpacing = 12;
            traffic.mediumAxleSpacing = 15;
            traffic.longAxleSpacing = 18;
            return project;
        }
    }

    /// <summary>
    /// xUnit gives every class marked Collection("Library") the same LibraryFixture and runs those
    /// classes one after another, which the shared static state and the unit-type switching
    /// require.
    /// </summary>
    [CollectionDefinition("Library")]
    public class LibraryCollection : ICollectionFixture<LibraryFixture>
    {
    }
}
